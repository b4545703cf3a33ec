// Stand-in for the Windows Installer service (the installed-product calls of the maker's wrapper), a host
// this machine lacks. Product registrations are read from the registry key
// HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{ProductCode} (Mono's registry here):
// ProductName from DisplayName, other properties from values of the same name. What nothing registers here
// (feature states, component paths, qualifiers, features, patches, source lists) answers as on a machine
// where nothing registered it.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace MinoNex.Interop.Msi
{
	public static partial class Msi
	{
		const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

		static InstallUiLevel UiLevel = InstallUiLevel.Basic;

		public static string[] EnumProducts()
		{
			List<string> products = new List<string>();
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKey))
			{
				if (key != null)
				{
					foreach (string name in key.GetSubKeyNames())
					{
						if (name.StartsWith("{"))
						{
							products.Add(name);
						}
					}
				}
			}
			return products.ToArray();
		}

		// Throws UnknownProduct for a product that is not registered, UnknownProperty for a value it lacks.
		public static string GetProductInfo(string productCode, string property)
		{
			using (RegistryKey key = ProductKey(productCode))
			{
				object value = key.GetValue(property == "ProductName" ? "DisplayName" : property);
				if (value == null)
				{
					throw new MsiException(Error.UnknownProperty, "Unknown property " + property + " of " + productCode);
				}
				return value.ToString();
			}
		}

		static RegistryKey ProductKey(string productCode)
		{
			RegistryKey key = string.IsNullOrEmpty(productCode) ? null : Registry.LocalMachine.OpenSubKey(UninstallKey + "\\" + productCode);
			if (key == null)
			{
				throw new MsiException(Error.UnknownProduct, "Unknown product " + productCode);
			}
			return key;
		}

		// The registered products whose local package has the component; UnknownComponent when none has.
		public static string[] EnumClients(string componentCode)
		{
			List<string> clients = new List<string>();
			foreach (string product in EnumProducts())
			{
				try
				{
					using (Database database = OpenDatabase(GetProductInfo(product, "LocalPackage"), PersistMode.ReadOnly))
					using (View view = database.OpenView("SELECT `Component` FROM `Component` WHERE `ComponentId`=?").Execute(componentCode))
					using (Record record = view.Fetch())
					{
						if (record != null)
						{
							clients.Add(product);
						}
					}
				}
				catch (MsiException)
				{
				}
			}
			if (clients.Count == 0)
			{
				throw new MsiException(Error.UnknownComponent, "Unknown component " + componentCode);
			}
			return clients.ToArray();
		}

		public static string[] ListClients(string componentCode)
		{
			return EnumClients(componentCode);
		}

		public static string GetProductCode(string componentCode)
		{
			return EnumClients(componentCode)[0];
		}

		public static InstallState QueryProductState(string productCode)
		{
			try
			{
				ProductKey(productCode).Close();
				return InstallState.Default;
			}
			catch (MsiException)
			{
				return InstallState.Unknown;
			}
		}

		public static InstallState QueryFeatureState(string productCode, string feature)
		{
			return InstallState.Unknown;
		}

		public static ComponentInformation GetComponentPath(string productCode, string componentCode)
		{
			return new ComponentInformation();
		}

		public static ComponentQualifier[] ListComponentQualifiers(string componentCode)
		{
			return new ComponentQualifier[0];
		}

		public static FeatureParent[] ListFeatures(string productCode)
		{
			return new FeatureParent[0];
		}

		public static PatchTransforms[] ListPatches(string productCode)
		{
			return new PatchTransforms[0];
		}

		// Changes nothing here: there is no installer UI to set. Gives the level of the previous call.
		public static InstallUiLevel SetInternalUI(InstallUiLevel level, ref IntPtr window)
		{
			InstallUiLevel previous = UiLevel;
			UiLevel = level;
			return previous;
		}
	}

	public static class SourceList
	{
		public static string[] ListSources(string productCode, string userSid, InstallContext context, SourceListOption options)
		{
			return new string[0];
		}

		public static MediaDisk[] ListMediaDisks(string productCode, string userSid, InstallContext context, SourceListOption options)
		{
			return new MediaDisk[0];
		}

		public static string GetInfo(string productCode, string userSid, InstallContext context, SourceListOption options, string property)
		{
			throw new MsiException(Error.UnknownProduct, "No source list registered for " + productCode);
		}
	}

	public class ComponentInformation
	{
		public string ComponentPath = "";
		public InstallState InstallState = InstallState.Unknown;
	}

	// Element types of the lists above, which nothing registers here.
	public class FeatureParent
	{
	}

	public class PatchTransforms
	{
	}

	public class MediaDisk
	{
	}

	public class ComponentQualifier
	{
	}
}
