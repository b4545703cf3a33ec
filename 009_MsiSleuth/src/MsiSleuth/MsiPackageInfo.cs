/*
 * Wraps an opened installer database and shows its product, signature, source-list and summary
 * details as read-only properties, grouped into categories for a property grid. The constructor
 * reads the summary stream and checks the package's file signature once, keeping the trust status
 * and certificate. Every other property queries the database or the installer service each time it
 * is read. Most lookups key on ProductCode from the database's Property table, so they describe
 * the installed product registered under that code and not the file on disk. Dispose releases only
 * the summary handle, so the Database passed in stays owned by the caller.
 */
namespace MsiSleuth
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security.Cryptography.X509Certificates;
    using MinoNex.Interop.Msi;
    using SourceListMedia = MinoNex.Interop.Msi.SourceList;

    /// <summary>
    /// Each public property is computed on read, except CertStatus, CertSubject and the summary
    /// fields, which use state captured in the constructor.
    /// </summary>
    internal class MsiPackageInfo : IDisposable
    {
        /// <summary>
        /// The unchecked cast is needed because the hex literal is larger than int.MaxValue; the
        /// constructor compares it with the signature status cast to int.
        /// </summary>
        private const int TRUST_E_BAD_DIGEST = unchecked((int)0x80096010);

        private Database Database;
        private SummaryInformation SummaryInfo;
        private X509Certificate Certificate;
        private TrustStatus TrustStatus;
        /// <summary>
        /// The path the caller opened. LocalPackage falls back to it only when the installer
        /// reports one of two specific errors for this ProductCode.
        /// </summary>
        private string packagePath;

        public MsiPackageInfo(Database sleuth, string packagePath)
        {
            this.Database = sleuth;
            this.packagePath = packagePath;

            // The summary handle opened here is kept until Dispose, and every Summary Information
            // property reads through it.
            this.SummaryInfo = this.Database.GetSummaryInformation(0);

            // This must run after Database and packagePath are assigned, because LocalPackage
            // reads ProductCode from the database and may fall back to packagePath. For an
            // installed product, the cached local copy is checked and not the opened file.
            // MSI_INVALID_HASH_IS_FATAL lets a hash mismatch come back as a status, which the
            // check below tests.
            CertificateInformation info = Msi.GetFileSignatureInformation(this.LocalPackage, SignatureOption.MSI_INVALID_HASH_IS_FATAL);
            this.TrustStatus = info.Status;
            this.Certificate = info.Certificate;

            // Only the bad-digest status triggers the second read. Any other status keeps whatever
            // certificate the first call returned, alongside that status.
            if (TRUST_E_BAD_DIGEST == (int)info.Status)
            {
                // If the file hash does not match the signature, the certificate
                // can still be read without the hash check.
                this.Certificate = Msi.GetFileSignatureInformation(this.LocalPackage, SignatureOption.MSI_UNTRUSTED_CERTIFICATES).Certificate;
            }
        }

        /// <summary>
        /// Frees the summary handle. After this, every Summary Information property meets a null
        /// SummaryInfo.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The null check and the reset to null keep a second call from disposing the handle again.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != this.SummaryInfo)
                {
                    this.SummaryInfo.Dispose();
                    this.SummaryInfo = null;
                }
            }
        }

        [Browsable(true), Category("Info")]
        public InstallState InstallState
        {
            // Asked of the installer on every read, so it follows the machine's current state for
            // this ProductCode and can change while the object lives.
            get { return Msi.QueryProductState(this.Database.GetProperty("ProductCode")); }
        }

        [Browsable(true), Category("Info")]
        public string LocalPackage
        {
            get
            {
                try
                {
                    // Asks the installer for the cached package it recorded for this ProductCode,
                    // which can be a different file from the one opened.
                    return Msi.GetProductInfo(this.ProductCode, "LocalPackage");
                }
                catch (MsiException error)
                {
                    // Only these two installer error numbers fall back to the opened file's path.
                    // Any other MsiException reaches the caller, including the constructor's
                    // signature check.
                    if (Error.UnknownProduct != error.MsiError && Error.UnknownProperty != error.MsiError)
                    {
                        throw error;
                    }

                    return this.packagePath;
                }
            }
        }

        [Browsable(true), Category("Info")]
        public string CertSubject
        {
            // Uses the certificate kept by the constructor, from either the first signature read
            // or the untrusted retry.
            get { return null != this.Certificate ? this.Certificate.Subject : null; }
        }

        [Browsable(true), Category("Info")]
        public TrustStatus CertStatus
        {
            // A status captured once at construction; it is not recomputed if the file changes
            // afterwards.
            get { return this.TrustStatus; }
        }

        [Browsable(true), Category("SourceList")]
        public string[] SourceList
        {
            // Lists only network sources from the machine-wide registration of this ProductCode,
            // read fresh on each access.
            get { return SourceListMedia.ListSources(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.NETWORK); }
            set { }
        }

        [Browsable(true), Category("SourceList")]
        public MediaDisk[] MediaDisks
        {
            // Uses the PRODUCT option, unlike SourceList's NETWORK, again in the machine context.
            get { return SourceListMedia.ListMediaDisks(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT); }
        }

        /// <summary>
        /// This and the next four properties each read one named value from the same
        /// machine-context, product-level source list; only the name passed in differs.
        /// </summary>
        [Browsable(true), Category("SourceList")]
        public string MediaPackagePath
        {
            get { return SourceListMedia.GetInfo(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT, "MediaPackagePath"); }
        }

        [Browsable(true), Category("SourceList")]
        public string DiskPrompt
        {
            get { return SourceListMedia.GetInfo(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT, "DiskPrompt"); }
        }

        [Browsable(true), Category("SourceList")]
        public string LastUsedSource
        {
            get { return SourceListMedia.GetInfo(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT, "LastUsedSource"); }
        }

        [Browsable(true), Category("SourceList")]
        public string LastUsedType
        {
            get { return SourceListMedia.GetInfo(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT, "LastUsedType"); }
        }

        [Browsable(true), Category("SourceList")]
        public string PackageName
        {
            get { return SourceListMedia.GetInfo(this.ProductCode, null, InstallContext.MACHINE, SourceListOption.PRODUCT, "PackageName"); }
        }

        [Browsable(true), Category("Properties")]
        public string ProductName
        {
            // ProductName and Manufacturer come from the package's own Property table, not from
            // the installer's registration.
            get { return this.Database.GetProperty("ProductName"); }
        }

        [Browsable(true), Category("Properties")]
        public string ProductCode
        {
            // InstallState, LocalPackage, the source-list properties, Features and Patches all
            // depend on this value read from the database.
            get { return this.Database.GetProperty("ProductCode"); }
        }

        [Browsable(true), Category("Properties")]
        public string Manufacturer
        {
            get { return this.Database.GetProperty("Manufacturer"); }
        }

        [Browsable(true), Category("Data")]
        public FeatureParent[] Features
        {
            // Lists the features the installer has registered for this ProductCode, not rows of
            // the package's Feature table.
            get { return Msi.ListFeatures(this.ProductCode); }
        }

        [Browsable(true), Category("Data")]
        public PatchTransforms[] Patches
        {
            // Patches come from the installer's records for the product, so an uninstalled package
            // has none to show.
            get { return Msi.ListPatches(this.ProductCode); }
        }

        #region SummaryInformation
        /// <summary>
        /// Each summary property returns the raw value held by SummaryInfo, typed as object because
        /// GetProperty returns object. The property id picks the field, and reading any of them
        /// after Dispose meets a null handle.
        /// </summary>
        [Browsable(true), Category("Summary Information"), Description("The name of the manufacturer of this product. This should be the same name as in the Manufacturer property.")]
        public object Author
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_AUTHOR); }
        }

        [Browsable(true), Category("Summary Information"), Description("Null")]
        public object CharacterCount
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_CHARCOUNT); }
        }

        [Browsable(true), Category("Summary Information"), Description("The numeric value of the ANSI code page used to display the Summary Information. This property must be set before any string properties are set in the summary information.")]
        public object Codepage
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_CODEPAGE); }
        }

        [Browsable(true), Category("Summary Information"), Description("Contains the phrase: \"This installer database contains the logic and data required to install <product name>.\"")]
        public object Comments
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_COMMENTS); }
        }

        [Browsable(true), Category("Summary Information"), Description("The time and date when this installer database was created")]
        public object CreateDateTime
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_CREATE_DTM); }
        }

        [Browsable(true), Category("Summary Information"), Description("Contains the name of the software used to author this installation database.")]
        public object CreatingApplication
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_APPNAME); }
        }

        [Browsable(true), Category("Summary Information"), Description("A list of keywords that may be used by file browsers to do keyword searches for a file. The keywords should include \"Installer\" as well as product-specific keywords.")]
        public object Keywords
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_KEYWORDS); }
        }

        [Browsable(true), Category("Summary Information"), Description("May be set to the date and time during an administrative installation to record when the administrative image was created.")]
        public object LastPrinted
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_LASTPRINTED); }
        }

        [Browsable(true), Category("Summary Information"), Description("The current system time and date at the time the installer database was last saved. Initially null.")]
        public object LastSaveDateTime
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_LASTSAVE_DTM); }
        }

        [Browsable(true), Category("Summary Information"), Description("Used during the development process to track the last person to modify the installation database. This property should be set to Null in a final shipping database. The installer sets this property to the value of LogonUser during an administrative installation.")]
        public object LastSavedBy
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_LASTAUTHOR); }
        }

        /// <summary>
        /// The field name and the meaning given in the Description differ. The getter passes the
        /// PID_PAGECOUNT value through unchanged.
        /// </summary>
        [Browsable(true), Category("Summary Information"), Description("REQUIRED. Contains a value used to identify the minimum installer version required by this installation package.")]
        public object PageCount
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_PAGECOUNT); }
        }

        [Browsable(true), Category("Summary Information"), Description("REQUIRED. Contains the package code for the installer package.")]
        public object RevisionNumber
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_REVNUMBER); }
        }

        [Browsable(true), Category("Summary Information"), Description("The value of this property should be 2 - Recommended read-only.")]
        public object Security
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_SECURITY); }
        }

        [Browsable(true), Category("Summary Information"), Description("The name of the product installed by this package. This should be the same name as in the ProductName property.")]
        public object Subject
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_SUBJECT); }
        }

        [Browsable(true), Category("Summary Information"), Description("REQUIRED. The platform and languages compatible with this installation package.")]
        public object Template
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_TEMPLATE); }
        }

        [Browsable(true), Category("Summary Information"), Description("A description of this file as an installation package. The description should include the phrase \"Installation Database.\"")]
        public object Title
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_TITLE); }
        }

        /// <summary>
        /// As with PageCount, the PID_WORDCOUNT value is returned unchanged, and the grid shows
        /// whatever type it holds.
        /// </summary>
        [Browsable(true), Category("Summary Information"), Description("REQUIRED. The type of the source file image. Stored in place of the standard count property.")]
        public object WordCount
        {
            get { return this.SummaryInfo.GetProperty(SummaryInfoProperty.PID_WORDCOUNT); }
        }
        #endregion
    }
}
