/*
 * Builds a developer installation manifest through the factory, with at least one of each kind of
 * object the factory model offers, and checks the lookups and path helpers on it. It then stores
 * the manifest, loads it back, stores it again and requires the two texts to match. The second
 * test covers the id rules, meaning duplicates, renames onto a taken id and malformed ids, and the
 * refusal to delete a language that a file set still references.
 */
using System.IO;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using Xunit;

namespace MinoNex.Tests
{
	// The DIM object model (003) as the factory drives it: create, store, load.
	public class DimModelTests
	{
		/// <summary>
		/// Manifest id of 32 hex digits; the dependency below uses another value of the same
		/// length.
		/// </summary>
		const string Uuid = "0123456789ABCDEF0123456789ABCDEF";

		/// <summary>
		/// Returns the stored text so that two stores, before and after a load, can be compared as
		/// plain strings.
		/// </summary>
		static string Store(IDimFactory factory, IDeveloperInstallationManifest dim, string path)
		{
			factory.storeDim(dim, path);
			return File.ReadAllText(path);
		}

		[Fact]
		public void EveryKindOfObjectIsCreatedStoredAndLoadedBackEqual()
		{
			IDimFactory factory = new DimFactory();
			IDeveloperInstallationManifest dim = factory.createDim(Uuid, "Example");
			dim.getInfo().setVersion("1", "2", "3");
			dim.getInfo().createMetaInfo("owner", "team", "who");
			IDimLanguage en = dim.createLanguage("en", "English", "US", null);
			IDimPlatform win = dim.createPlatform("win", PlatformOSType.WINDOWS, "6", "1", null, null, PlatformArchitectureType.X86, "Windows", null);
			// The four conditions added next are counted at the first group of asserts, so adding
			// or removing one here changes that expected count.
			IDimConditionSet cs = dim.createConditionSet("cs", ConditionOperatorType.AND, "note");
			cs.createTargetPathExistsCondition("c1", "C:/x");
			cs.createTargetLanguageCondition("c2", en);
			cs.createTargetPlatformComparisonCondition("c3", win);
			cs.createStringComparisonCondition("c4", "a", "b");
			// The returned dependency object is used at once to set a minimum version, so the
			// setter's effect is only seen in the stored XML.
			dim.createDimDependency("dep", "FEDCBA9876543210FEDCBA9876543210").setMinimumDimVersion("1", "0");
			// ROOT is what $(ROOT) in every source path below resolves to; the resolve and
			// generate checks after the build-up depend on the value /src.
			dim.createBuildVariable("ROOT", "/src");
			dim.createRuntimeVariable("RT", "1");
			// GONE exists only to be deleted before storing; the stored text must then not contain
			// it.
			dim.createRuntimeVariable("GONE", "2");

			IDimFileSystem fs = dim.getFileSystem();
			// An explicit 32-digit file set id; the second test calls the overload without one.
			IDimFileSet set = fs.createFileSet("11111111111111111111111111111111");
			set.setTargetLocation("[INSTALLDIR]");
			set.setConditionSet(cs);
			set.addSupportedLanguage(en);
			set.addSupportedPlatform(win);
			// The source path keeps the $(ROOT) token; resolveRelativePath later turns it into
			// /src/a.txt.
			IDimFile file = set.createFile("$(ROOT)/a.txt");
			// Ref id "a" is what getFileByRefID looks up further down.
			file.setRefId("a");
			file.setVersion("1", "0");
			file.addRegistryFreeCOMInfo();
			file.getFileAttributes().setFileType(FileType.ASCII);
			// 420 decimal is octal 644.
			file.getFileAttributes().setUnixPermissions(420);
			file.getFileAttributes().setWindowsPermissions(true, false, false, true, false);
			set.createEmptyDirectory("logs");
			set.createDynamicFileSource("$(ROOT)/lib").addInclusionFilterExpression("*.dll");
			set.createUnixSymbolicLink("link", "a.txt", true);
			fs.createDeviceDriver("$(ROOT)/d.inf");
			fs.createDotNetAssembly("$(ROOT)/n.dll").getInstallerClassInfo().getInstallerClassArguments().createInstallArgument("arg", "1");
			fs.createWindowsService("svc", "$(ROOT)/s.exe").addServiceDependency("other");
			IDimFileTypeAssociation fta = fs.createFileTypeAssociationSet().createFileTypeAssociation("txt");
			fta.setMIMEType("text/plain");
			fta.setProgId("Example.Text", "{00000000-0000-0000-0000-000000000000}");
			fta.createVerb("open", "Open", "1", "%1");
			// The update set is built for the file object created above, and its install sequence
			// receives one action of each kind.
			IDimASCIIFileUpdateSequence seq = fs.createASCIIFileUpdateSet(file).getInstallSequence();
			seq.createSearchTextAction().addToken("key");
			seq.createAddTextAction().addTextItem("line");
			seq.createDeleteTextAction("old");
			seq.createReplaceTextAction("from").addNewTextItem("to");
			fs.createXmlFileUpdateSet("web.config").createXmlElementUpdate("/configuration").createXmlAttributeUpdate("a", "b");
			dim.getWindowsRegistry().createWindowsRegistryDataSet("$(ROOT)/r.reg");
			dim.getEnvironment().createEnvironmentVariableSet().createEnvironmentVariable("PATH", "/bin", EnvironmentVariableType.SYSTEM, EnvironmentVariableOperationType.APPEND);
			IDimSecurityUpdateSet sec = dim.getSecurity().createSecurityUpdateSet();
			IDimGroupAccount group = sec.createGroupAccount("staff");
			group.setAuthority(".");
			group.addMember("bob");
			IDimUserAccount user = sec.createUserAccount("bob");
			user.setAuthority(".");
			user.addWindowsLSAPrivilege(WindowsLSAPrivilegeType.SERVICE_LOGON_RIGHT);
			sec.createWindowsLSAPrivilegeUpdate("upd", WindowsLSAPrivilegeUpdateOperationType.ADD_PRIVILEGES).setAuthority(".");
			dim.getDatabaseServers().createSQLScriptSet().createSQLScript("$(ROOT)/s.sql").createReplaceTextOperation("r1", "x", "y");
			IDimIISVirtualDirectory vdir = dim.getWebServers().createIISVirtualDirectorySet().createIISVirtualDirectory("app", "[INSTALLDIR]");
			vdir.addDefaultDocument("index.html");
			vdir.getApplicationInfo().createApplicationMapping(".x", "x.exe");
			vdir.getSecurityInfo().setAccountForAnonymousAccess("guest", "pw");

			// Assert.Same checks identity: lookups must hand back the object that was created, not
			// a copy.
			Assert.Same(en, dim.getLanguage("en"));
			Assert.Same(file, fs.getFileByRefID("a"));
			Assert.Equal(4, dim.getConditionSet("cs").getConditions().Length);
			// ConvertAll maps the returned language objects to their ids so that the array
			// compares by value.
			Assert.Equal(new[] { "en" }, System.Array.ConvertAll(set.getSupportedLanguages(), l => l.getId()));
			// Backslashes are turned into slashes so the expected path holds whichever separator
			// the resolver joins with.
			Assert.Equal("/src/a.txt", dim.resolveRelativePath(file.getSourcePath()).Replace('\\', '/'));
			// The inverse of resolving: the /src prefix of an absolute path is replaced by
			// $(ROOT).
			Assert.Equal("$(ROOT)/sub/b.txt", dim.generateRelativePath("/src/sub/b.txt", false, null));
			dim.deleteRuntimeVariable(dim.getRuntimeVariable("GONE"));
			Assert.Null(dim.getRuntimeVariable("GONE"));

			// The folder is deleted in the finally block even when an assert fails.
			string dir = MsiTestData.NewFolder();
			try
			{
				string xml = Store(factory, dim, Path.Combine(dir, "a.xml"));
				Assert.DoesNotContain("GONE", xml);
				// The loaded manifest is stored to a second file; identical text shows that load
				// and store keep every object created above.
				IDeveloperInstallationManifest loaded = factory.loadDim(Path.Combine(dir, "a.xml"), true);
				Assert.Equal(xml, Store(factory, loaded, Path.Combine(dir, "b.xml")));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void IdsAreCheckedAndReferencedObjectsAreNotDeleted()
		{
			IDeveloperInstallationManifest dim = new DimFactory().createDim(Uuid, "Example");
			IDimLanguage en = dim.createLanguage("en", "English", null, null);
			// The duplicate is rejected by an exception, and the same exception is also kept as
			// the manifest's last error.
			Assert.Throws<DuplicateKeyException>(() => dim.createLanguage("en", "Again", null, null));
			Assert.IsType<DuplicateKeyException>(dim.getLastError());
			IDimLanguage de = dim.createLanguage("de", "German", null, null);
			// Renaming onto a taken id also throws, and the next assert shows the old owner of
			// "en" is left in place.
			Assert.Throws<DuplicateKeyException>(() => de.setId("en"));
			Assert.Same(en, dim.getLanguage("en"));
			// An id that starts with a digit is rejected with the Java-style
			// IllegalArgumentException the library throws.
			Assert.Throws<java.lang.IllegalArgumentException>(() => dim.createPlatform("1win", PlatformOSType.WINDOWS));
			// This file set now references en, so deleting en must fail, while de is unreferenced
			// and goes.
			dim.getFileSystem().createFileSet().addSupportedLanguage(en);
			Assert.Throws<OpenReferenceException>(() => dim.deleteLanguage(en));
			Assert.Same(en, dim.getLanguage("en"));
			dim.deleteLanguage(de);
			Assert.Null(dim.getLanguage("de"));
		}
	}
}
