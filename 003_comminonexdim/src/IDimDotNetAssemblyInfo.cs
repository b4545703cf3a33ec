namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDotNetAssemblyInfo
	{
		DotNetScanAtBuildType getScanAtBuildType();

		void  setScanAtBuildType(DotNetScanAtBuildType scanAtBuildType);

		string getName();

		void  setName(string name);

		void  setVersion(string major, string minor);

		void  setVersion(string major, string minor, string build);

		void  setVersion(string major, string minor, string build, string revision);

		IDimVersion getVersion();

		void  removeVersion();

		bool isEnableCOMInterop();

		void  setEnableCOMInterop(bool enableCOMInterop);

		bool isPrecompileAssembly();

		void  setPrecompileAssembly(bool precompileAssembly);

		string getPublicKeyToken();

		void  setPublicKeyToken(string publicKeyToken);
	}
}
