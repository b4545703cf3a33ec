// Creates a manifest (DIM) through the factory (002), stores, validates and loads it again, and gets one
// constant through the COM constant factory (004), as a COM client would.
// Usage: mono DimExample.exe [output.xml]
using System;
using System.IO;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.cominterop;

/// <summary>
/// Main builds one manifest in memory by chaining create calls off the factory's DIM and writes it
/// with storeDim. It then reads that same path back twice: validateDim reports on it, and loadDim
/// walks its file sets, registry data, environment variables and condition sets. Validation and
/// loading both read the file that storeDim wrote, so they have to come after it.
/// </summary>
class Program
{
	static void Main(string[] args)
	{
		// With no argument the default example.dim.xml is used, and a relative name resolves
		// against the current directory, so the path that is printed is the same absolute file
		// that every later call reads.
		string path = Path.GetFullPath(args.Length > 0 ? args[0] : "example.dim.xml");
		IDimFactory factory = new DimFactory();

		IDeveloperInstallationManifest dim = factory.createDim("0123456789abcdef0123456789abcdef", "Example");
		IDimFileSet fileSet = dim.getFileSystem().createFileSet("11111111111111111111111111111111");
		fileSet.setTargetLocation("[INSTALLDIR]");
		fileSet.createFile("22222222222222222222222222222222", "$(SOURCE)/example.exe");
		dim.getWindowsRegistry().createWindowsRegistryDataSet("33333333333333333333333333333333", "example.reg");
		dim.getEnvironment().createEnvironmentVariableSet("44444444444444444444444444444444").createEnvironmentVariable("EXAMPLE_HOME", "[INSTALLDIR]");
		dim.createConditionSet("exampleConditions", ConditionOperatorType.AND).createTargetPathExistsCondition("installDirExists", "[INSTALLDIR]");
		factory.storeDim(dim, path);
		Console.WriteLine("stored {0}", path);

		IDimValidationResult result = factory.validateDim(path);
		Console.WriteLine("valid: {0}", result.isValid());
		// The messages are listed whether isValid is true or false, so a valid result can still
		// print lines here.
		foreach (string message in result.getValidationMessages())
			Console.WriteLine("  {0}", message);

		IDeveloperInstallationManifest loaded = factory.loadDim(path, true);
		Console.WriteLine("loaded DIM {0} \"{1}\"", loaded.getUuid(), loaded.getInfo().getName());
		foreach (IDimFileSet set in loaded.getFileSystem().getFileSets())
			foreach (IDimFile file in set.getFiles())
				Console.WriteLine("  file {0} -> {1}", file.getSourcePath(), set.getTargetLocation());
		foreach (IDimWindowsRegistryDataSet set in loaded.getWindowsRegistry().getWindowsRegistryDataSets())
			Console.WriteLine("  registry data {0}", set.getSourceRegFile());
		foreach (IDimEnvironmentVariableSet set in loaded.getEnvironment().getEnvironmentVariableSets())
			foreach (IDimEnvironmentVariable variable in set.getEnvironmentVariables())
				Console.WriteLine("  environment variable {0}={1}", variable.getName(), variable.getValue());
		foreach (IDimConditionSet set in loaded.getConditionSets())
			Console.WriteLine("  condition set {0} with {1} condition(s)", set.getId(), set.getConditions().Length);

		IDimConstantFactory constants = new DimConstantFactory();
		Console.WriteLine("FileType ASCII through DimConstantFactory: {0}", constants.getFileTypeFactory().getASCIIType().getXmlString());
	}
}
