/*
 * Builds and holds an installation manifest: its uuid, an info block, six configurable entities,
 * and keyed collections of condition sets, languages, platforms, build and runtime variables and
 * dependencies. Each collection lives in a cache object that the manifest owns. A manifest comes
 * either from the static parse, or from the public constructor, which starts an empty one. parse
 * reads the attributes, then a leading DIMInfo child, then any named sections, and checks the
 * queued references only after every section is read. write emits the same structure back,
 * skipping empty sections. Public mutators catch their failures and pass them to one ErrorManager,
 * and the path helpers turn absolute paths into variable-based or file-relative forms and resolve
 * them back.
 */
namespace com.minonex.dim.impl {
   
   
   
   using System;
   using com.ms.vjsharp.lang;
   using com.ms.vjsharp.cor;
   using System.Runtime.InteropServices;
   using System.ComponentModel;
   
    using java.util;
   
   using com.minonex.dim.factory;
    
    [JavaInterfaces("1;com/minonex/dim/IDeveloperInstallationManifest;")]
    [ComVisible(false)]
    public partial class DeveloperInstallationManifestImpl : IDeveloperInstallationManifest {

        /// <summary>
        /// Returns a shallow copy through base.MemberwiseClone after the ObjectImpl.clone call. The
        /// copy therefore shares every cache, entity object and the error manager with the source
        /// manifest, so a change made through one shows in the other.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(32772)]
        public virtual /* synthetic */ Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Checks run in a fixed order: schemaVersion first, then the first child is parsed as
        /// DIMInfo, then uuid and the presence of DIMInfo. As a result, a malformed DIMInfo raises
        /// its own error before a missing uuid is reported. The remaining children are then
        /// dispatched by name, and the queued cross references are validated last.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public static DeveloperInstallationManifestImpl parse(IDimXmlNode node) {
            string uuid = null;
            string sv = null;
            IDimInfo info = null;
            // Created before anything is read because DimInfoImpl and the section objects take the
            // manifest in their constructors before its fields are filled.
            DeveloperInstallationManifestImpl manifest = new DeveloperInstallationManifestImpl();
            Enumeration enAttr = node.attributes();
            while (enAttr.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlAttribute attr = (com.minonex.dim.factory.IDimXmlAttribute) enAttr.nextElement();
                // Attributes with other names are ignored; if the node reports the same attribute
                // twice, the later value wins.
                if (StringImpl.equals(attr.getLocalName(), "uuid")) uuid = attr.getValue();
                if (StringImpl.equals(attr.getLocalName(), "schemaVersion")) sv = attr.getValue();
            }
            // A whitespace-only value counts as missing. The version comparison below is exact and
            // untrimmed, so " 1.0.0" passes this blank test but fails the match and is reported as
            // incompatible.
            if (sv == null || StringImpl.length(StringImpl.trim(sv)) == 0) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "schemaVersion" }));
            }
            else if (!StringImpl.equals(sv, "1.0.0")) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "incompatibleSchemaVersion", new string[] { sv, "1.0.0" }));
            }
            Enumeration en = node.children();
            com.minonex.dim.factory.IDimXmlNode n = null;
            // Only the first child is tested for DIMInfo. If any other element comes first, info
            // stays null and parse fails with the missing-child error further down.
            if (en.hasMoreElements()) {
                n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                if (StringImpl.equals(n.getLocalName(), "DIMInfo")) {
                    info = new DimInfoImpl(manifest);
                    ((DimInfoImpl) info).parse(n);
                }
            }
            // Uses the same blank rule as schemaVersion. A non-blank uuid must also pass
            // DimUtils.isValidUuid, and only then is a missing DIMInfo reported.
            if (uuid == null || StringImpl.length(StringImpl.trim(uuid)) == 0) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "uuid" }));
            }
            else if (!DimUtils.isValidUuid(uuid)) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new string[] { "uuid", uuid }));
            }
            else if (info == null) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { node.getLocalName(), "DIMInfo" }));
            }
            // Fields are assigned only after every check has passed; because manifest is local, a
            // failing parse never hands back a partly built object.
            manifest.uuid = uuid;
            manifest.schemaVersion = sv;
            // A duplicate-key failure while registering the manifest's own uuid under the label
            // "uuid" is swallowed, and parsing continues.
            try {
                manifest.uuidCache.addUuid(uuid, "uuid");
            }
            catch (DuplicateKeyException dke) {
            }
            manifest.info = info;
            // Continues the same enumeration, so the DIMInfo child consumed above is not visited
            // again. Sections may come in any order and may repeat, and a child with a null or
            // unknown name is skipped.
            while (en.hasMoreElements()) {
                n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null) if (StringImpl.equals(name, "configurableEntities")) parseConfigurableEntities(n, manifest); 
                else if (StringImpl.equals(name, "conditionSets")) parseConditionSets(n, manifest); 
                else if (StringImpl.equals(name, "dependencies")) parseDependencies(n, manifest); 
                else if (StringImpl.equals(name, "languages")) parseLanguages(n, manifest); 
                else if (StringImpl.equals(name, "platforms")) parsePlatforms(n, manifest); 
                else if (StringImpl.equals(name, "buildVariables")) parseBuildVariables(n, manifest); 
                else if (StringImpl.equals(name, "runtimeVariables")) parseRuntimeVariables(n, manifest); 
            }
            ((ReferenceableDimObjectCache) manifest.fileCache).validateQueuedReferences();
            ((ReferenceableDimObjectCache) manifest.conditionSetCache).validateQueuedReferences();
            ((ReferenceableDimObjectCache) manifest.languageCache).validateQueuedReferences();
            ((ReferenceableDimObjectCache) manifest.platformCache).validateQueuedReferences();
            return manifest;
        }
        
        /// <summary>
        /// Each child becomes an entity through DimConfigurableEntityFactory and replaces the
        /// default instance created in initialize. Entities absent from the document keep their
        /// defaults, a repeated element of the same kind overwrites the earlier one, and a null
        /// result or one of another type is dropped.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseConfigurableEntities(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                IDimConfigurableEntity ent = DimConfigurableEntityFactory.parseConfigurableEntity(n, dim);
                if (ent is DimFileSystemImpl) dim.fileSystem = (DimFileSystemImpl) ent; 
                else if (ent is DimEnvironmentImpl) dim.environment = (DimEnvironmentImpl) ent; 
                else if (ent is DimWindowsRegistryImpl) dim.windowsRegistry = (DimWindowsRegistryImpl) ent; 
                else if (ent is DimSecurityImpl) dim.security = (DimSecurityImpl) ent; 
                else if (ent is DimDatabaseServersImpl) dim.dbServers = (DimDatabaseServersImpl) ent; 
                else if (ent is DimWebServersImpl) dim.webServers = (DimWebServersImpl) ent; 
            }
        }
        
        /// <summary>
        /// Each conditionSet child is parsed into a new object bound to this manifest and queued in
        /// the condition set cache; children with other names are ignored. A duplicate key in the
        /// cache becomes a DimParseException, which aborts the whole parse.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseConditionSets(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null && StringImpl.equals(name, "conditionSet")) {
                    IDimConditionSet cond = new DimConditionSetImpl(dim);
                    ((DimConditionSetImpl) cond).parse(n);
                    try {
                        dim.conditionSetCache.queueConditionSet(cond);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// DimDependencyFactory picks the dependency type from the element, and a null result is
        /// skipped rather than treated as an error. Dependencies are stored at once rather than
        /// queued, so an id already present fails immediately as a DimParseException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseDependencies(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                IDimDependency dependency = DimDependencyFactory.parseDependency(n, dim);
                if (dependency != null) {
                    try {
                        dim.dependencyCache.store(dependency);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as parseConditionSets for language children: parse, queue in the
        /// language cache, and turn a duplicate into a DimParseException. The queued references are
        /// checked at the end of parse.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseLanguages(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null && StringImpl.equals(name, "language")) {
                    IDimLanguage lang = new DimLanguageImpl(dim);
                    ((DimLanguageImpl) lang).parse(n);
                    try {
                        dim.languageCache.queueLanguage(lang);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as parseConditionSets for platform children, queuing them in the
        /// platform cache, whose references are checked at the end of parse.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parsePlatforms(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null && StringImpl.equals(name, "platform")) {
                    IDimPlatform plat = new DimPlatformImpl(dim);
                    ((DimPlatformImpl) plat).parse(n);
                    try {
                        dim.platformCache.queuePlatform(plat);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// Each buildVariable child is parsed and stored by name. Nothing in this cache is
        /// validated afterwards, and a repeated name fails at once as a DimParseException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseBuildVariables(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null && StringImpl.equals(name, "buildVariable")) {
                    IDimBuildVariable bvar = new DimBuildVariableImpl(dim);
                    ((DimBuildVariableImpl) bvar).parse(n);
                    try {
                        dim.buildVariables.store(bvar);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// Each runtimeVariable child is parsed and stored by name, and a repeated name fails as a
        /// DimParseException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private static void parseRuntimeVariables(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim) {
            Enumeration en = node.children();
            while (en.hasMoreElements()) {
                com.minonex.dim.factory.IDimXmlNode n = (com.minonex.dim.factory.IDimXmlNode) en.nextElement();
                String name = n.getLocalName();
                if (name != null && StringImpl.equals(name, "runtimeVariable")) {
                    IDimRuntimeVariable rvar = new DimRuntimeVariableImpl(dim);
                    ((DimRuntimeVariableImpl) rvar).parse(n);
                    try {
                        dim.runtimeVariables.store(rvar);
                    }
                    catch (DuplicateKeyException dke) {
                        throw new DimParseException(dke);
                    }
                }
            }
        }
        
        /// <summary>
        /// Used only by parse. initDeveloperInstallationManifestImpl must run before initialize.
        /// The first sets up the variable and dependency caches and the error manager. The second
        /// creates the uuid cache, the default entities and the four referenceable caches, each
        /// bound to this manifest.
        /// </summary>
        private DeveloperInstallationManifestImpl() : 
                base() {
            this.initDeveloperInstallationManifestImpl();
            this.initialize();
        }
        
        /// <summary>
        /// Starts an empty manifest at schema version 1.0.0 whose info block carries the given
        /// name. A null uuid is accepted and left unregistered. A non-null uuid is registered under
        /// "uuid", and nothing here catches a failure from that call.
        /// </summary>
        public DeveloperInstallationManifestImpl(String uuid, String name) : 
                base() {
            this.initDeveloperInstallationManifestImpl();
            this.initialize();
            this.uuid = uuid;
            this.schemaVersion = "1.0.0";
            if (uuid != null) this.uuidCache.addUuid(uuid, "uuid");
            this.info = new DimInfoImpl(name, this);
        }
        
        /// <summary>
        /// Gives every entity a default instance, so the entity getters return objects even when a
        /// parsed document has no configurableEntities section.
        /// </summary>
        private void initialize() {
            this.uuidCache = new DimUuidCache(this);
            this.fileSystem = new DimFileSystemImpl(this);
            this.environment = new DimEnvironmentImpl(this);
            this.windowsRegistry = new DimWindowsRegistryImpl(this);
            this.security = new DimSecurityImpl(this);
            this.dbServers = new DimDatabaseServersImpl(this);
            this.webServers = new DimWebServersImpl(this);
            this.fileCache = new DimFileCache(this);
            this.conditionSetCache = new DimConditionSetCache(this);
            this.languageCache = new DimLanguageCache(this);
            this.platformCache = new DimPlatformCache(this);
        }
        
        /// <summary>
        /// Returns what the shared ErrorManager last recorded; the catch blocks of the create,
        /// delete, setUuid and resolve methods all feed it.
        /// </summary>
        public virtual IDimException getLastError() {
            return this.errorManager.getLastError();
        }
        
        /// <summary>
        /// The three handle methods only delegate to the ErrorManager. Callers invoke them from
        /// their catch blocks and return null afterwards in case the handler returns instead of
        /// throwing.
        /// </summary>
        [JavaFlags(4)]
        public virtual void handleAsThrowable(java.lang.Throwable th) {
            this.errorManager.handleAsThrowable(th);
        }
        
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void handleAsDimException(java.lang.Throwable th) {
            this.errorManager.handleAsDimException(th);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        [JavaFlags(4)]
        public virtual void handleAsDuplicateKeyException(java.lang.Throwable th) {
            this.errorManager.handleAsDuplicateKeyException(th);
        }
        
        /// <summary>
        /// parse does not set the file name. Callers must set it for the folder-based fallback in
        /// generateRelativePathInternal and the base folder in resolveRelativePathInternal to take
        /// effect.
        /// </summary>
        public virtual void setFileName(String fileName) {
            this.fileName = fileName;
        }
        
        public virtual string getFileName() {
            return this.fileName;
        }
        
        public virtual String getUuid() {
            return this.uuid;
        }
        
        public virtual IDimInfo getInfo() {
            return this.info;
        }
        
        public virtual IDimFileSystem getFileSystem() {
            return this.fileSystem;
        }
        
        public virtual IDimEnvironment getEnvironment() {
            return this.environment;
        }
        
        public virtual IDimWindowsRegistry getWindowsRegistry() {
            return this.windowsRegistry;
        }
        
        public virtual IDimSecurity getSecurity() {
            return this.security;
        }
        
        public virtual IDimDatabaseServers getDatabaseServers() {
            return this.dbServers;
        }
        
        public virtual IDimWebServers getWebServers() {
            return this.webServers;
        }
        
        /// <summary>
        /// These cache getters return the live instances held in the fields, so changes made
        /// through them alter this manifest directly.
        /// </summary>
        [JavaFlags(4)]
        public virtual DimUuidCache getUuidCache() {
            return this.uuidCache;
        }
        
        [JavaFlags(4)]
        public virtual DimFileCache getFileCache() {
            return this.fileCache;
        }
        
        [JavaFlags(4)]
        public virtual DimConditionSetCache getConditionSetCache() {
            return this.conditionSetCache;
        }
        
        [JavaFlags(4)]
        public virtual DimLanguageCache getLanguageCache() {
            return this.languageCache;
        }
        
        [JavaFlags(4)]
        public virtual DimPlatformCache getPlatformCache() {
            return this.platformCache;
        }
        
        /// <summary>
        /// Defaults enforceCaseSensitivity to true, so folder prefixes must match letter case
        /// exactly.
        /// </summary>
        public virtual String generateRelativePath(String path, bool allowVariableCreation, String suggestedBaseName) {
            return this.generateRelativePath(path, allowVariableCreation, suggestedBaseName, true);
        }
        
        public virtual String generateRelativePath(String path, bool allowVariableCreation, String suggestedBaseName, bool enforceCaseSensitivity) {
            return this.generateRelativePathInternal(path, allowVariableCreation, suggestedBaseName, enforceCaseSensitivity);
        }
        
        /// <summary>
        /// Reverses generateRelativePath. Variables are expanded by SourcePathStringResolver using
        /// the manifest and the optional caller table. A result that is still not absolute is
        /// placed under the folder of fileName when one is set, and the outcome is canonized. A
        /// null relativePath comes back null without the resolver being used.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        private String resolveRelativePathInternal(String relativePath, String[] variableNames, String[] variableValues) {
            Hashtable vars = this.convertToHashtable(variableNames, variableValues);
            String result = relativePath;
            if (relativePath != null) {
                string basePath = null;
                com.minonex.dim.util.SourcePathStringResolver resolver = new com.minonex.dim.util.SourcePathStringResolver(this, vars);
                result = resolver.resolveString(relativePath);
                // With no usable fileName, a relative result stays relative and is only canonized.
                if (!com.minonex.dim.util.DimFileUtils.isAbsolute(result) && (fileName != null && StringImpl.length(StringImpl.trim(fileName)) > 0)) {
                    basePath = com.minonex.dim.util.DimFileUtils.getParent(fileName);
                }
                if (basePath != null && StringImpl.length(basePath) > 0) result = com.minonex.dim.util.DimFileUtils.createFileName(basePath, result);
                result = com.minonex.dim.util.DimFileUtils.canonizePath(result);
            }
            return result;
        }
        
        /// <summary>
        /// Returns null rather than an empty table when either array is null or their lengths
        /// differ, which drops all caller variables. Blank keys and null values are skipped, and a
        /// repeated key keeps the later value because Hashtable.put replaces it. For keys {"A", "
        /// ", "B"} and values {"1", "2", null}, the table holds only A=1.
        /// </summary>
        private Hashtable convertToHashtable(String[] keys, String[] values) {
            Hashtable vars = null;
            if (keys != null && (values != null && keys.Length == values.Length)) {
                vars = new Hashtable();
                for (int count = 0; count < keys.Length; ++count) {
                    String key = keys[count];
                    String val = values[count];
                    if (key != null && StringImpl.length(StringImpl.trim(key)) > 0 && val != null) vars.put(key, val);
                }
            }
            return vars;
        }
        
        // Tries the build variables first (the one giving the shortest path wins), then a new
        // variable for the path's folder when allowed, then the folder of this DIM's file.
        private String generateRelativePathInternal(String path, bool allowVariableCreation, String suggestedBaseName, bool enforceCaseSensitivity) {
            // A blank path, or one that already begins with a variable reference such as
            // "$(SRC)/a", comes back unchanged, so calling this again on its own result does not
            // prefix it a second time.
            if (path == null || StringImpl.length(StringImpl.trim(path)) == 0 || this.startsWithBuildVariable(path)) return path;
            String result = null;
            // Each build variable's test value serves as a base. For path C:/w/src/a.c with
            // SRC=C:/w/src and ROOT=C:/w, the candidates are $(SRC)/a.c and $(ROOT)/src/a.c, and
            // the shorter first one wins. A variable OTHER=C:/x yields $(OTHER)/../w/src/a.c,
            // which is longer and loses. A variable sharing no ancestor gives back the bare path,
            // which fails startsWithBuildVariable and is never chosen.
            Enumeration en = this.buildVariables.elements();
            while (en.hasMoreElements()) {
                IDimBuildVariable variable = (IDimBuildVariable) en.nextElement();
                String candidate = this.determineRelativePath(path, variable.getTestValue(), variable.getName(), enforceCaseSensitivity);
                if (this.startsWithBuildVariable(candidate) && (result == null || StringImpl.length(candidate) < StringImpl.length(result))) result = candidate;
            }
            // Runs only when no variable fits. The new name is the suggestion, or PATH when that
            // is blank, with a counter appended until the name is free: PATH, PATH1, PATH2 and so
            // on. The variable's test value is the path's parent folder, so the result is $(NAME)
            // followed by the file name. This adds a build variable to the manifest as a side
            // effect.
            if (result == null && allowVariableCreation) {
                String parent = com.minonex.dim.util.DimFileUtils.getParent(path);
                if (parent != null) {
                    String baseName = (suggestedBaseName == null || StringImpl.length(StringImpl.trim(suggestedBaseName)) == 0) ? "PATH" : suggestedBaseName;
                    String name = baseName;
                    for (int count = 1; this.buildVariables.containsKey(name); ++count) name = baseName + count;
                    this.createBuildVariable(name, parent);
                    result = this.determineRelativePath(path, parent, name, enforceCaseSensitivity);
                }
            }
            // The last fallback is relative to the folder of this manifest's file and starts with
            // "." instead of a variable. When even the roots differ, determineRelativePath returns
            // the path unchanged, and so does this method.
            if (result == null && this.fileName != null && StringImpl.length(StringImpl.trim(this.fileName)) > 0) {
                result = this.determineRelativePath(path, com.minonex.dim.util.DimFileUtils.getParent(this.fileName), null, enforceCaseSensitivity);
            }
            return (result == null) ? path : result;
        }
        
        /// <summary>
        /// Climbs basePath one folder at a time until it is a folder prefix of path, counting the
        /// steps in up. It then builds the variable reference, or "." when no name is given,
        /// followed by one /.. per step and the rest of path. Example: path C:/a/b/c.txt, base
        /// C:/a/x and variable V. C:/a/x is no prefix, so up becomes 1 and the base becomes C:/a,
        /// which matches, giving $(V)/../b/c.txt. With a blank input, or when no ancestor matches,
        /// path is returned as given.
        /// </summary>
        private String determineRelativePath(String path, String basePath, String buildVariableName, bool enforceCaseSensitivity) {
            String relativePath = path;
            if (relativePath != null && StringImpl.length(StringImpl.trim(relativePath)) > 0 && (basePath != null && StringImpl.length(StringImpl.trim(basePath)) > 0)) {
                bool match = false;
                int up = 0;
                // Both sides go through the same normalization with '/' and lose any trailing
                // separator, so the prefix and boundary tests below compare strings of the same
                // form.
                String canonicalPath = com.minonex.dim.util.DimFileUtils.removeTerminalSeparator(com.minonex.dim.util.DimFileUtils.normalizeFileName(path, '/'));
                String canonicalBase = com.minonex.dim.util.DimFileUtils.removeTerminalSeparator(com.minonex.dim.util.DimFileUtils.normalizeFileName(basePath, '/'));
                int pathLength = StringImpl.length(canonicalPath);
                while (canonicalBase != null && !match) {
                    int baseLength = StringImpl.length(canonicalBase);
                    // In the case-insensitive branch only the comparison is lowercased; the
                    // remainder appended below is taken from canonicalPath and keeps its original
                    // case.
                    if (enforceCaseSensitivity && StringImpl.startsWith(canonicalPath, canonicalBase) 
                            || !enforceCaseSensitivity && StringImpl.startsWith(StringImpl.toLowerCase(canonicalPath), StringImpl.toLowerCase(canonicalBase))) {
                        // Guards against partial folder names. C:/a/b is a string prefix of
                        // C:/a/bc, but the next character is 'c', not a separator, so the loop
                        // climbs instead. Equal lengths mean path is the base folder itself,
                        // giving just $(V) or ".".
                        if (pathLength == baseLength || this.isPathSeparator(StringImpl.charAt(canonicalPath, baseLength))) {
                            relativePath = (buildVariableName == null) ? "." : "$(" + buildVariableName + ")";
                            for (int count = 0; count < up; ++count) relativePath = relativePath + "/..";
                            // The remainder starts with the separator that followed the base, or
                            // is empty when the lengths were equal.
                            relativePath = relativePath + StringImpl.substring(canonicalPath, StringImpl.length(canonicalBase));
                            match = true;
                            // continue re-tests the loop condition, which ends the loop now that
                            // match is true.
                            continue;
                        }
                    }
                    // When getParent returns null the loop ends without a match, and relativePath
                    // keeps the original path.
                    ++up;
                    canonicalBase = com.minonex.dim.util.DimFileUtils.getParent(canonicalBase);
                    if (canonicalBase != null) canonicalBase = com.minonex.dim.util.DimFileUtils.removeTerminalSeparator(com.minonex.dim.util.DimFileUtils.normalizeFileName(canonicalBase, '/'));
                }
            }
            return relativePath;
        }
        
        /// <summary>
        /// Does nothing when the new uuid equals the current non-null one. The new value is
        /// registered before the old one is removed, so a duplicate-key failure leaves both the
        /// cache and this.uuid unchanged. Any exception is routed through
        /// handleAsDuplicateKeyException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setUuid(String uuid) {
            try {
                if (this.uuid == null || !StringImpl.equals(this.uuid, uuid)) {
                    this.uuidCache.addUuid(uuid, "uuid");
                    this.uuidCache.removeUuid(this.uuid);
                    this.uuid = uuid;
                }
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }
        
        /// <summary>
        /// Delegates with null comments.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimConditionSet createConditionSet(String id, ConditionOperatorType operatorType) {
            return this.createConditionSet(id, operatorType, null);
        }
        
        /// <summary>
        /// The condition set cache creates and registers the set under id, and the comments are set
        /// afterwards. A failure goes through handleAsDuplicateKeyException, and null is returned
        /// if that handler does not throw.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimConditionSet createConditionSet(String id, ConditionOperatorType operatorType, String comments) {
            try {
                IDimConditionSet conditionSet = this.conditionSetCache.createConditionSet(id, operatorType);
                conditionSet.setComments(comments);
                return conditionSet;
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        public virtual IDimConditionSet getConditionSet(String id) {
            return this.conditionSetCache.getConditionSet(id);
        }
        
        /// <summary>
        /// The condition set cache performs the deletion; any failure is reported through
        /// handleAsDimException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteConditionSet(IDimConditionSet conditionSet) {
            try {
                this.conditionSetCache.deleteConditionSet(conditionSet);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimConditionSet[] getConditionSets() {
            return this.conditionSetCache.getConditionSets();
        }
        
        /// <summary>
        /// Generates a fresh id with DimUtils.createId before delegating.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimDimDependency createDimDependency(String dimUuid) {
            return this.createDimDependency(DimUtils.createId(), dimUuid);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimDimDependency createDimDependency(String id, String dimUuid) {
            try {
                return this.createDimDependencyInternal(id, dimUuid);
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        /// <summary>
        /// Checks in this order: a blank id, an id that fails the id expression rules, then a null
        /// or invalid dimUuid. Each throws IllegalArgumentException, which the public caller
        /// reports through the error manager. The new dependency is stored under its id, so reusing
        /// an id fails at store with a duplicate-key error.
        /// </summary>
        private IDimDimDependency createDimDependencyInternal(String id, String dimUuid) {
            if (id == null || StringImpl.length(StringImpl.trim(id)) == 0) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
            }
            if (!DimUtils.isValidIdExpression(id)) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
            }
            if (dimUuid == null || !DimUtils.isValidUuid(dimUuid)) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new string[] { "dimUuid", dimUuid }));
            }
            DimDimDependencyImpl dependency = new DimDimDependencyImpl(id, dimUuid, this);
            this.dependencyCache.store(dependency);
            return dependency;
        }
        
        public virtual IDimDependency getDependency(String id) {
            return (IDimDependency) this.dependencyCache.retrieve(id);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteDependency(IDimDependency dependency) {
            try {
                // The argument is cast to AbstractDimObject, so an IDimDependency of another class
                // fails the cast inside the try and is reported as a DimException.
                this.deleteCachedObject((AbstractDimObject) dependency, this.dependencyCache);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        // validates the deletion, then removes the object from its cache and deletes it
        private void deleteCachedObject(AbstractDimObject obj, ObjectCache cache) {
            // A null object is ignored. validateDeletion runs first, so a refused deletion throws
            // while the object is still in the cache; removal from the cache comes before
            // obj.delete.
            if (obj != null) {
                obj.validateDeletion();
                cache.remove(obj);
                obj.delete();
            }
        }
        
        public virtual IDimDependency[] getDependencies() {
            // The array is sized from size() and filled from the same cache's enumeration, so the
            // order follows that enumeration.
            IDimDependency[] dependencies = new IDimDependency[this.dependencyCache.size()];
            int index = 0;
            Enumeration en = this.dependencyCache.elements();
            while (en.hasMoreElements()) dependencies[index++] = (IDimDependency) en.nextElement();
            return dependencies;
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimLanguage createLanguage(String id, String name, String country, String variant) {
            // Delegates with null comments.
            return this.createLanguage(id, name, country, variant, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimLanguage createLanguage(String id, String name, String country, String variant, String comments) {
            // Same steps as createConditionSet: the language cache creates and registers the
            // language, the comments are set afterwards, and a failure goes through
            // handleAsDuplicateKeyException.
            try {
                IDimLanguage language = this.languageCache.createLanguage(id, name, country, variant);
                language.setComments(comments);
                return language;
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        public virtual IDimLanguage getLanguage(String id) {
            return this.languageCache.getLanguage(id);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteLanguage(IDimLanguage language) {
            try {
                this.languageCache.deleteLanguage(language);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimLanguage[] getLanguages() {
            return this.languageCache.getLanguages();
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimPlatform createPlatform(String id, PlatformOSType osType) {
            // Each shorter createPlatform overload fills the missing values with null and
            // delegates to the nine-argument version.
            return this.createPlatform(id, osType, null, null, null, null, null, null, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimPlatform createPlatform(String id, PlatformOSType osType, String osMajorVersion, String osMinorVersion) {
            return this.createPlatform(id, osType, osMajorVersion, osMinorVersion, null, null, null, null, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimPlatform createPlatform(String id, PlatformOSType osType, String osMajorVersion, String osMinorVersion, String osBuildNumber, String osServicePack, PlatformArchitectureType architectureType) {
            return this.createPlatform(id, osType, osMajorVersion, osMinorVersion, osBuildNumber, osServicePack, architectureType, null, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimPlatform createPlatform(String id, PlatformOSType osType, String osMajorVersion, String osMinorVersion, String osBuildNumber, String osServicePack, PlatformArchitectureType architectureType, String comments) {
            return this.createPlatform(id, osType, osMajorVersion, osMinorVersion, osBuildNumber, osServicePack, architectureType, null, comments);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimPlatform createPlatform(String id, PlatformOSType osType, String osMajorVersion, String osMinorVersion, String osBuildNumber, String osServicePack, PlatformArchitectureType architectureType, String displayName, String comments) {
            // Only id and osType go to the cache, which registers the platform before the setters
            // below run; the remaining values, null ones included, are then set on the created
            // object.
            try {
                IDimPlatform platform = this.platformCache.createPlatform(id, osType);
                platform.setOSMajorVersion(osMajorVersion);
                platform.setOSMinorVersion(osMinorVersion);
                platform.setOSBuildNumber(osBuildNumber);
                platform.setOSServicePack(osServicePack);
                platform.setArchitectureType(architectureType);
                platform.setDisplayName(displayName);
                platform.setComments(comments);
                return platform;
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        public virtual IDimPlatform getPlatform(String id) {
            return this.platformCache.getPlatform(id);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deletePlatform(IDimPlatform platform) {
            try {
                this.platformCache.deletePlatform(platform);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimPlatform[] getPlatforms() {
            return this.platformCache.getPlatforms();
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimBuildVariable createBuildVariable(String name, String testValue) {
            // Delegates with a null description.
            return this.createBuildVariable(name, testValue, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimBuildVariable createBuildVariable(String name, String testValue, String description) {
            // The name is validated first, then the variable is built with its test value and
            // description and stored by name. A name already present makes store fail, and that
            // failure is reported as a duplicate key.
            try {
                this.validateVariableName(name);
                DimBuildVariableImpl variable = new DimBuildVariableImpl(name, this);
                variable.setTestValue(testValue);
                variable.setDescription(description);
                this.buildVariables.store(variable);
                return variable;
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        /// <summary>
        /// Shared by build and runtime variable creation. A null or whitespace name gets the
        /// empty-parameter message; otherwise DimUtils.isValidIdExpression decides.
        /// </summary>
        private void validateVariableName(String name) {
            if (name == null || StringImpl.length(StringImpl.trim(name)) == 0) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            }
            if (!DimUtils.isValidIdExpression(name)) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "name", name }));
            }
        }
        
        public virtual IDimBuildVariable getBuildVariable(String name) {
            return (IDimBuildVariable) this.buildVariables.retrieve(name);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteBuildVariable(IDimBuildVariable buildVariable) {
            try {
                // Uses the same deletion steps as deleteDependency, applied to the build variable
                // cache.
                this.deleteCachedObject((AbstractDimObject) buildVariable, this.buildVariables);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimBuildVariable[] getBuildVariables() {
            // Built the same way as getDependencies, from the build variable cache's size and
            // enumeration.
            IDimBuildVariable[] variables = new IDimBuildVariable[this.buildVariables.size()];
            int index = 0;
            Enumeration en = this.buildVariables.elements();
            while (en.hasMoreElements()) variables[index++] = (IDimBuildVariable) en.nextElement();
            return variables;
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimRuntimeVariable createRuntimeVariable(String name, String value) {
            // Delegates with a null description.
            return this.createRuntimeVariable(name, value, null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimRuntimeVariable createRuntimeVariable(String name, String value, String description) {
            // Uses the same steps as createBuildVariable, except that the runtime value is set
            // instead of a test value and the variable goes into the runtime cache.
            try {
                this.validateVariableName(name);
                DimRuntimeVariableImpl variable = new DimRuntimeVariableImpl(name, this);
                variable.setValue(value);
                variable.setDescription(description);
                this.runtimeVariables.store(variable);
                return variable;
            }
            catch (System.Exception e) {
                this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        public virtual IDimRuntimeVariable getRuntimeVariable(String name) {
            return (IDimRuntimeVariable) this.runtimeVariables.retrieve(name);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteRuntimeVariable(IDimRuntimeVariable runtimeVariable) {
            try {
                // Uses the same deletion steps as deleteDependency, applied to the runtime
                // variable cache.
                this.deleteCachedObject((AbstractDimObject) runtimeVariable, this.runtimeVariables);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimRuntimeVariable[] getRuntimeVariables() {
            // Built the same way as getDependencies, from the runtime variable cache's size and
            // enumeration.
            IDimRuntimeVariable[] variables = new IDimRuntimeVariable[this.runtimeVariables.size()];
            int index = 0;
            Enumeration en = this.runtimeVariables.elements();
            while (en.hasMoreElements()) variables[index++] = (IDimRuntimeVariable) en.nextElement();
            return variables;
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual String resolveRelativePath(String relativePath) {
            // Passes no caller variables, so convertToHashtable yields null and only the
            // manifest's own variables are available to the resolver.
            return this.resolveRelativePath(relativePath, (string[]) null, (string[]) null);
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual String resolveRelativePath(String relativePath, String[] variableNames, String[] variableValues) {
            try {
                // Any failure during resolution is reported as a DimException, and null is
                // returned if the handler does not throw.
                return this.resolveRelativePathInternal(relativePath, variableNames, variableValues);
            }
            catch (System.Exception e) {
                this.handleAsDimException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        
        private bool isPathSeparator(char testChar) {
            // Accepts both '/' and '\\' as a separator.
            return testChar == '/' || testChar == '\\';
        }
        
        private bool startsWithBuildVariable(String path) {
            // Accepts only a reference with a non-empty name at the start. "$(A)/x" has ')' at
            // index 3 and passes, while "$()/x" has it at index 2 and fails.
            return StringImpl.startsWith(path, "$(") && StringImpl.indexOf(path, ")") > 2;
        }
        
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public virtual void write(com.minonex.dim.factory.IDimXmlTextWriter writer) {
            // Writes the root with uuid, schemaVersion and the namespace declarations, then
            // DIMInfo first, which parse requires. After it come condition sets, languages,
            // platforms, build variables, runtime variables, dependencies and configurable
            // entities. A collection section is written only when its cache is non-empty, and each
            // item writes its own content between a start and an end element emitted here.
            writer.writeStartElement("DIM");
            writer.writeRequiredAttributeString("uuid", this.uuid);
            writer.writeRequiredAttributeString("schemaVersion", this.schemaVersion);
            writer.writeRequiredAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.writeRequiredAttributeString("xmlns", "http://www.braletro.com/collaboration/dim");
            writer.writeStartElement("DIMInfo");
            ((DimInfoImpl) this.getInfo()).write(writer);
            writer.writeEndElement();
            if (!((ReferenceableDimObjectCache) this.conditionSetCache).isEmpty()) {
                writer.writeStartElement("conditionSets");
                IDimConditionSet[] condSets = this.conditionSetCache.getConditionSets();
                // Items are written in the order getConditionSets returns them; languages and
                // platforms below follow the same rule.
                for (int count = 0; count < condSets.Length; ++count) {
                    writer.writeStartElement("conditionSet");
                    ((DimConditionSetImpl) condSets[count]).write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            if (!((ReferenceableDimObjectCache) this.languageCache).isEmpty()) {
                writer.writeStartElement("languages");
                IDimLanguage[] langs = this.languageCache.getLanguages();
                for (int count = 0; count < langs.Length; ++count) {
                    writer.writeStartElement("language");
                    ((DimLanguageImpl) langs[count]).write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            if (!((ReferenceableDimObjectCache) this.platformCache).isEmpty()) {
                writer.writeStartElement("platforms");
                IDimPlatform[] plats = this.platformCache.getPlatforms();
                for (int count = 0; count < plats.Length; ++count) {
                    writer.writeStartElement("platform");
                    ((DimPlatformImpl) plats[count]).write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            if (!((ObjectCache) this.buildVariables).isEmpty()) {
                writer.writeStartElement("buildVariables");
                Enumeration enBuildVars = ((ObjectCache) this.buildVariables).elements();
                while (enBuildVars.hasMoreElements()) {
                    writer.writeStartElement("buildVariable");
                    ((DimBuildVariableImpl) enBuildVars.nextElement()).write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            if (!((ObjectCache) this.runtimeVariables).isEmpty()) {
                writer.writeStartElement("runtimeVariables");
                Enumeration enRuntimeVars = ((ObjectCache) this.runtimeVariables).elements();
                while (enRuntimeVars.hasMoreElements()) {
                    writer.writeStartElement("runtimeVariable");
                    ((DimRuntimeVariableImpl) enRuntimeVars.nextElement()).write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            if (!((ObjectCache) this.dependencyCache).isEmpty()) {
                writer.writeStartElement("dependencies");
                Enumeration enDependencies = ((ObjectCache) this.dependencyCache).elements();
                while (enDependencies.hasMoreElements()) {
                    // Each dependency supplies its own element name, so every subtype is written
                    // under its own tag, and parseDependencies hands that tag back to
                    // DimDependencyFactory.
                    AbstractDimDependency dep = (AbstractDimDependency) enDependencies.nextElement();
                    writer.writeStartElement(dep.getElementName());
                    dep.write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            // The flags are computed first so the configurableEntities wrapper appears only when
            // at least one entity has something to write. Entities are then written in the order
            // file system, registry, environment, security, database servers, web servers.
            bool fs = this.fileSystem.shouldWrite();
            bool env = this.environment.shouldWrite();
            bool wr = this.windowsRegistry.shouldWrite();
            bool security = this.security.shouldWrite();
            bool db = this.dbServers.shouldWrite();
            bool web = this.webServers.shouldWrite();
            if (fs || env || wr || security || db || web) {
                writer.writeStartElement("configurableEntities");
                if (fs) {
                    writer.writeStartElement(this.fileSystem.getElementName());
                    this.fileSystem.write(writer);
                    writer.writeEndElement();
                }
                if (wr) {
                    writer.writeStartElement(this.windowsRegistry.getElementName());
                    this.windowsRegistry.write(writer);
                    writer.writeEndElement();
                }
                if (env) {
                    writer.writeStartElement(this.environment.getElementName());
                    this.environment.write(writer);
                    writer.writeEndElement();
                }
                if (security) {
                    writer.writeStartElement(this.security.getElementName());
                    this.security.write(writer);
                    writer.writeEndElement();
                }
                if (db) {
                    writer.writeStartElement(this.dbServers.getElementName());
                    this.dbServers.write(writer);
                    writer.writeEndElement();
                }
                if (web) {
                    writer.writeStartElement(this.webServers.getElementName());
                    this.webServers.write(writer);
                    writer.writeEndElement();
                }
                writer.writeEndElement();
            }
            writer.writeEndElement();
        }
        
        /// <summary>
        /// Clears info and fileName and creates the name- and id-keyed caches and the error
        /// manager. Both constructors call it before initialize.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private void initDeveloperInstallationManifestImpl() {
            this.info = null;
            this.fileName = null;
            this.buildVariables = new BuildVariableCache(this);
            this.runtimeVariables = new RuntimeVariableCache(this);
            this.dependencyCache = new DependencyCache(this);
            this.errorManager = new ErrorManager();
        }
        
        [JavaFlags(26)]
        private static String SUPPORTED_DIM_SCHEMA_VERSION;
        
        [JavaFlags(26)]
        private static String PATH_END_INDICATOR;
        
        /// <summary>
        /// Registry of uuids in this manifest; the manifest's own uuid is entered under the label
        /// "uuid".
        /// </summary>
        private DimUuidCache uuidCache;
        
        private DimFileSystemImpl fileSystem;
        
        private DimEnvironmentImpl environment;
        
        private DimWindowsRegistryImpl windowsRegistry;
        
        private DimSecurityImpl security;
        
        private DimDatabaseServersImpl dbServers;
        
        private DimWebServersImpl webServers;
        
        private DimFileCache fileCache;
        
        private DimConditionSetCache conditionSetCache;
        
        private DimLanguageCache languageCache;
        
        private DimPlatformCache platformCache;
        
        /// <summary>
        /// Null only on a manifest built with a null uuid; parse requires a valid one.
        /// </summary>
        private String uuid;
        
        private String schemaVersion;
        
        private IDimInfo info;
        
        /// <summary>
        /// Path of the manifest file, used only to derive a base folder for relative paths; a null
        /// or blank value turns that use off.
        /// </summary>
        private String fileName;
        
        /// <summary>
        /// Keyed by the variable name exactly as given.
        /// </summary>
        private BuildVariableCache buildVariables;
        
        private RuntimeVariableCache runtimeVariables;
        
        private DependencyCache dependencyCache;
        
        private ErrorManager errorManager;

        /// <summary>
        /// Keys dependencies by their id. generateKey returns the identifier unchanged, so lookups
        /// match the exact, case-sensitive string.
        /// </summary>
        [Inner()]
        [ComVisible(false)]
        [JavaFlags(34)]
        private class DependencyCache : DimObjectCache {
            
            private DeveloperInstallationManifestImpl manifest;
            
            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier) {
                return rawIdentifier;
            }
            
            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj) {
                return ((IDimDependency) obj).getId();
            }
            
            [JavaFlags(4)]
            public override String getRawIdentifierName() {
                return "id";
            }
            
            [JavaFlags(2)]
            public DependencyCache(DeveloperInstallationManifestImpl manifest) {
                this.manifest = manifest;
                ObjectImpl.getClass(manifest);
            }
        }
        
        /// <summary>
        /// Keys runtime variables by their name, unchanged, with "name" as the identifier label.
        /// </summary>
        [Inner()]
        [ComVisible(false)]
        [JavaFlags(34)]
        private class RuntimeVariableCache : DimObjectCache {
            
            private DeveloperInstallationManifestImpl manifest;
            
            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier) {
                return rawIdentifier;
            }
            
            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj) {
                return ((IDimRuntimeVariable) obj).getName();
            }
            
            [JavaFlags(4)]
            public override String getRawIdentifierName() {
                return "name";
            }
            
            [JavaFlags(2)]
            public RuntimeVariableCache(DeveloperInstallationManifestImpl manifest) {
                this.manifest = manifest;
                ObjectImpl.getClass(manifest);
            }
        }
        
        /// <summary>
        /// Keys build variables by their name, unchanged, so generateRelativePathInternal's
        /// containsKey check treats PATH and path as different names.
        /// </summary>
        [Inner()]
        [ComVisible(false)]
        [JavaFlags(34)]
        private class BuildVariableCache : DimObjectCache {
            
            private DeveloperInstallationManifestImpl manifest;
            
            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier) {
                return rawIdentifier;
            }
            
            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj) {
                return ((IDimBuildVariable) obj).getName();
            }
            
            [JavaFlags(4)]
            public override String getRawIdentifierName() {
                return "name";
            }
            
            [JavaFlags(2)]
            public BuildVariableCache(DeveloperInstallationManifestImpl manifest) {
                this.manifest = manifest;
                ObjectImpl.getClass(manifest);
            }
        }
    }
}
