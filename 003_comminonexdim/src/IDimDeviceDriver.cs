/*
 * A file set for a device driver that points at one IDimFile as its INF file. It has flags for
 * always overwriting existing files and for reinstalling when the driver is already installed.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimFileSetBase;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDeviceDriver : IDimFileSetBase
	{
		void  setInfFile(IDimFile file);
		
		IDimFile getInfFile();
		
		bool isAlwaysOverwriteExisting();

		void  setAlwaysOverwriteExisting(bool alwaysOverwriteExisting);

		bool isReinstallIfInstalled();

		void  setReinstallIfInstalled(bool reinstallIfInstalled);
	}
}
