/*
 * Exercises DimFactory through its IDimFactory interface: it builds manifests in memory, stores
 * them as XML files in folders from MsiTestData.NewFolder, and loads or validates those files
 * again. Most tests store the one-file example from StoreExample or a minimal manifest, then edit
 * the written text in one spot and check what loading, validating or storing does with it. Most
 * failure tests also check that getLastError afterwards returns the very exception that was
 * thrown.
 */
using System.IO;
using com.minonex.dim;
using com.minonex.dim.cominterop;
using com.minonex.dim.factory;
using Xunit;

namespace MinoNex.Tests
{
	public class DimFactoryTests
	{
		const string Uuid = "0123456789abcdef0123456789abcdef";

		static string TempPath(string name)
		{
			return Path.Combine(MsiTestData.NewFolder(), name);
		}

		// a manifest with a file set holding one file, stored to a temporary file
		static string StoreExample(IDimFactory factory)
		{
			IDeveloperInstallationManifest dim = factory.createDim(Uuid, "Example");
			IDimFileSet fileSet = dim.getFileSystem().createFileSet("11111111111111111111111111111111");
			fileSet.setTargetLocation("[INSTALLDIR]");
			fileSet.createFile("22222222222222222222222222222222", "$(SRC)/bin/app.exe");
			string path = TempPath("example.xml");
			factory.storeDim(dim, path);
			return path;
		}

		[Fact]
		public void LoadingSkipsComments()
		{
			IDimFactory factory = new DimFactory();
			string path = StoreExample(factory);
			// Puts one comment before DIMInfo and one as its first child, so the load has to skip
			// comment nodes both between elements and inside DIMInfo before it reaches the name.
			File.WriteAllText(path, File.ReadAllText(path).Replace("<DIMInfo>", "<!-- info --><DIMInfo><!-- name -->"));
			Assert.Equal("Example", factory.loadDim(path, true).getInfo().getName());
		}

		[Fact]
		public void ValidateDimTellsSchemaErrorsWithLineAndColumn()
		{
			IDimFactory factory = new DimFactory();
			string path = StoreExample(factory);
			IDimValidationResult valid = factory.validateDim(path);
			Assert.True(valid.isValid());
			Assert.Equal(0, valid.getValidationMessageCount());

			string[] lines = File.ReadAllLines(path);
			Assert.Contains("<name>Example</name>", lines[3]);
			lines[3] = lines[3].Replace("<name>Example</name>", "<title>Example</title>");
			File.WriteAllLines(path, lines);
			IDimValidationResult invalid = factory.validateDim(path);
			Assert.False(invalid.isValid());
			Assert.StartsWith("Error at line 4, column 6: ", invalid.getValidationMessages()[0]);
			Assert.Contains("title", invalid.getValidationMessages()[0]);

			// Loading the same broken file with true as the second argument fails with a
			// validation error, and the factory keeps that same exception as its last error.
			DimValidationException ex = Assert.Throws<DimValidationException>(() => factory.loadDim(path, true));
			Assert.Equal("The DIM is not valid.", ex.getMessage());
			Assert.Same(ex, factory.getLastError());
		}

		[Fact]
		public void ValidateDimRequiresTheConditionSetOperator()
		{
			IDimFactory factory = new DimFactory();
			IDeveloperInstallationManifest dim = factory.createDim(Uuid, "Example");
			dim.createConditionSet("cs", ConditionOperatorType.AND);
			string path = TempPath("conditions.xml");
			factory.storeDim(dim, path);
			// Relies on storeDim writing AND as operator="and"; if it wrote anything else, the
			// Replace would change nothing and the still-valid file would fail the assertion.
			File.WriteAllText(path, File.ReadAllText(path).Replace(" operator=\"and\"", ""));
			Assert.False(factory.validateDim(path).isValid());
		}

		[Fact]
		public void LoadingAnotherRootGivesParseException()
		{
			string path = TempPath("other.xml");
			File.WriteAllText(path, "<Other/>");
			IDimFactory factory = new DimFactory();
			DimParseException ex = Assert.Throws<DimParseException>(() => factory.loadDim(path, false));
			Assert.Equal("The root element <Other> is not a DIM root element <DIM>.", ex.getMessage());
			Assert.Same(ex, factory.getLastError());
		}

		[Fact]
		public void LoadingMissingFileGivesParseException()
		{
			// The random folder is never created, so the file cannot exist, and the message must
			// quote the path exactly as passed.
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "missing.xml");
			IDimFactory factory = new DimFactory();
			DimParseException ex = Assert.Throws<DimParseException>(() => factory.loadDim(path, false));
			Assert.Equal("The file \"" + path + "\" does not exist.", ex.getMessage());
			Assert.Same(ex, factory.getLastError());
		}

		[Fact]
		public void LoadingMalformedXmlGivesParseExceptionNamingTheXmlError()
		{
			string path = TempPath("bad.xml");
			// An unterminated start tag: the XmlException's type name starts the message, and its
			// own text reaches the last error.
			File.WriteAllText(path, "<DIM uuid=\"x\"");
			IDimFactory factory = new DimFactory();
			DimParseException ex = Assert.Throws<DimParseException>(() => factory.loadDim(path, false));
			Assert.StartsWith("Unexpected error System.Xml.XmlException: ", ex.getMessage());
			Assert.Contains("Unexpected end of file", factory.getLastError().getMessage());
		}

		[Fact]
		public void StoringWithoutUuidGivesWriteException()
		{
			IDimFactory factory = new DimFactory();
			// Created with a name only, so the manifest has no uuid to write.
			IDeveloperInstallationManifest dim = factory.createDim("Nameless");
			DimWriteException ex = Assert.Throws<DimWriteException>(() => factory.storeDim(dim, TempPath("nameless.xml")));
			Assert.Equal("The required attribute \"uuid\" has no value.", ex.getMessage());
			Assert.Same(ex, factory.getLastError());
		}

		[Fact]
		public void ResolveRelativePathOfLoadedDim()
		{
			IDimFactory factory = new DimFactory();
			string path = StoreExample(factory);
			IDeveloperInstallationManifest loaded = factory.loadDim(path, false);
			string sourcePath = loaded.getFileSystem().getFileSets()[0].getFiles()[0].getSourcePath();

			// With SRC mapped to build, the stored "$(SRC)/bin/app.exe" becomes build, bin and
			// app.exe joined under the loaded file's folder, so a file in folder D resolves to
			// D/build/bin/app.exe.
			string resolved = loaded.resolveRelativePath(sourcePath, new string[] { "SRC" }, new string[] { "build" });
			Assert.Equal(Path.Combine(Path.GetDirectoryName(path), "build", "bin", "app.exe"), resolved);
		}

		[Fact]
		public void ConstantFactoryGivesModelConstant()
		{
			IDimConstantFactory constants = new DimConstantFactory();
			// Checked first so that Assert.Same below cannot pass by comparing two nulls.
			Assert.NotNull(FileType.ASCII);
			Assert.Same(FileType.ASCII, constants.getFileTypeFactory().getASCIIType());
		}
	}
}
