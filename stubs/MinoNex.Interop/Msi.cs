// Stand-in for the maker's managed wrapper over Windows Installer: opening databases (through libmsi),
// file versions and package signatures. The installed-product calls are in InstallerService.cs.
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace MinoNex.Interop.Msi
{
	public static partial class Msi
	{
		// The Windows Installer version that this stand-in provides.
		const string InstallerVersion = "4.5";
		const int TRUST_E_NOSIGNATURE = unchecked((int)0x800B0100);
		const int TRUST_E_BAD_DIGEST = unchecked((int)0x80096010);

		public class FileVersion
		{
			public string Version;
		}

		public static Database OpenDatabase(string path, PersistMode mode)
		{
			uint flags = mode == PersistMode.Transact ? 4u : mode == PersistMode.PatchFile ? 1u | 8u : 1u;
			IntPtr error;
			IntPtr database = Native.libmsi_database_new(Native.Utf8(path), flags, mode == PersistMode.Transact ? Native.Utf8(path) : null, out error);
			if (database == IntPtr.Zero)
			{
				throw Native.Exception(error, Error.OpenFailed, path, true);
			}
			return new Database(database);
		}

		// The file's version, "" when it has none; for the installer's own msi.dll, the installer's version.
		public static FileVersion GetFileVersion(string path)
		{
			FileVersion version = new FileVersion();
			string msiDll = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msi.dll");
			if (string.Equals(path, msiDll, StringComparison.OrdinalIgnoreCase))
			{
				version.Version = InstallerVersion;
			}
			else
			{
				version.Version = File.Exists(path) ? FileVersionInfo.GetVersionInfo(path).FileVersion ?? "" : "";
			}
			return version;
		}

		// The signer's certificate from the package's \005DigitalSignature stream. The status is
		// TRUST_E_NOSIGNATURE without one, TRUST_E_BAD_DIGEST when its signature does not verify, else 0.
		public static CertificateInformation GetFileSignatureInformation(string path, SignatureOption option)
		{
			CertificateInformation info = new CertificateInformation();
			info.Status = (TrustStatus)TRUST_E_NOSIGNATURE;
			byte[] signature;
			using (Database database = OpenDatabase(path, PersistMode.ReadOnly))
			using (View view = database.OpenView("SELECT `Data` FROM `_Streams` WHERE `Name`=?").Execute("\u0005DigitalSignature"))
			using (Record record = view.Fetch())
			{
				if (record == null)
				{
					return info;
				}
				signature = record.ReadStream(1);
			}
			SignedCms cms = new SignedCms();
			cms.Decode(signature);
			info.Certificate = cms.SignerInfos[0].Certificate;
			try
			{
				cms.CheckSignature(true);
				info.Status = 0;
			}
			catch (CryptographicException)
			{
				info.Status = (TrustStatus)TRUST_E_BAD_DIGEST;
				if (option == SignatureOption.MSI_INVALID_HASH_IS_FATAL)
				{
					info.Certificate = null;
				}
			}
			return info;
		}
	}

	public static class MsiDll
	{
		public static Database OpenDatabase(string path, PersistMode mode)
		{
			return Msi.OpenDatabase(path, mode);
		}
	}

	public class CertificateInformation
	{
		public TrustStatus Status;
		public X509Certificate Certificate;
	}
}
