/*
 * Decides which transform inside a patch applies to an open database. GetApplicablePatchTransform
 * reads each transform's summary information. The revision number gives the base product code, the
 * base and new versions, the language and the upgrade code, and the upper 16 bits of the character
 * count give the validation flags. A transform counts only if its base version equals the
 * database's version, it passes the language, product code and upgrade code checks its flags
 * require, and ProductVersion.Compare accepts the database's version against its base version.
 * The first match is returned, or null if none; a message is shown when several match.
 */
using MinoNex.Interop.Msi;
using System;
using System.Windows.Forms;

namespace MsiDiff
{
    class PatchApplicability
    {
        /// <summary>
        /// GetApplicablePatchTransform builds this value by masking the flags with 0x07C0, which
        /// spans exactly these five bits from 0x0040 to 0x0400. If more than one bit is set, the
        /// cast yields an unnamed value and no case in Compare matches.
        /// </summary>
        public enum VersionComparisonType
        {
            None = 0x0000, // No validation performed.
            NewLessBaseVersion = 0x0040, // New version less than base version.
            NewLessEqualBaseVersion = 0x0080, // New version less than or equal to base version.
            NewEqualBaseVersion = 0x0100, // New version equal to base version.
            NewGreaterEqualBaseVersion = 0x0200, // New version greater than or equal to base version.
            NewGreaterBaseVersion = 0x0400, // New version greater than base version.
        }

        /// <summary>
        /// Each level adds one more version part that must satisfy the relation. Any value other
        /// than the three named ones makes Compare return false.
        /// </summary>
        public enum VersionComparisonDetail
        {
            None = 0x0000, // No validation performed.
            MajorOnly = 0x0008, // Check the major version only.
            MajorMinor = 0x0010, // Check the major and minor version numbers.
            MajorMinorUpgrade = 0x0020, // Check the major, minor and upgrade version numbers.
        }

        public class ProductVersion
        {
            private int[] version;

            public ProductVersion(int[] version)
            {
                this.version = version;
            }

            public ProductVersion(string version)
            {
                int i;
                // Every segment must be an integer. Int32.Parse throws FormatException on an empty
                // or non-numeric segment, such as in "1..2" or "1.2.a".
                string[] strVersion = version.Split(new char[] { '.' });

                this.version = new int[strVersion.Length];

                for (i = 0; i < strVersion.Length; i++)
                {
                    this.version[i] = Int32.Parse(strVersion[i]);
                }
            }

            /// <summary>
            /// Applies the chosen relation to each part separately, then combines as many parts as
            /// comparisonDetail asks for. For example, with source 1.2.3, target 2.0.5,
            /// NewLessBaseVersion and MajorMinor, major 1&lt;2 is true but minor 2&lt;0 is false,
            /// so the result is false; with MajorOnly it would be true. A None type or None detail
            /// shows a message box and returns false.
            /// </summary>
            public static bool Compare(ProductVersion source, 
                ProductVersion target, 
                VersionComparisonType comparisonType, 
                VersionComparisonDetail comparisonDetail)
            {
                if (comparisonType == VersionComparisonType.None || comparisonDetail == VersionComparisonDetail.None)
                {
                    MessageBox.Show(
                        string.Format("Cannot compare versions without comparison information: Type = {0} , Detail = {1}", 
                        comparisonType.ToString(), comparisonDetail.ToString()));
                    return false;
                }

                bool majorCompare = false;
                bool minorCompare = false;
                bool upgradeCompare = false;

                switch (comparisonType)
                {
                    case VersionComparisonType.NewLessBaseVersion:
                        majorCompare = source.MajorVersion < target.MajorVersion;
                        minorCompare = source.MinorVersion < target.MinorVersion;
                        upgradeCompare = source.UpgradeVersion < target.UpgradeVersion;
                        break;
                    case VersionComparisonType.NewLessEqualBaseVersion:
                        majorCompare = source.MajorVersion <= target.MajorVersion;
                        minorCompare = source.MinorVersion <= target.MinorVersion;
                        upgradeCompare = source.UpgradeVersion <= target.UpgradeVersion;
                        break;
                    case VersionComparisonType.NewEqualBaseVersion:
                        majorCompare = source.MajorVersion == target.MajorVersion;
                        minorCompare = source.MinorVersion == target.MinorVersion;
                        upgradeCompare = source.UpgradeVersion == target.UpgradeVersion;
                        break;
                    case VersionComparisonType.NewGreaterBaseVersion:
                        majorCompare = source.MajorVersion > target.MajorVersion;
                        minorCompare = source.MinorVersion > target.MinorVersion;
                        upgradeCompare = source.UpgradeVersion > target.UpgradeVersion;
                        break;
                    case VersionComparisonType.NewGreaterEqualBaseVersion:
                        majorCompare = source.MajorVersion >= target.MajorVersion;
                        minorCompare = source.MinorVersion >= target.MinorVersion;
                        upgradeCompare = source.UpgradeVersion >= target.UpgradeVersion;
                        break;
                }

                switch (comparisonDetail)
                {
                    case VersionComparisonDetail.MajorOnly:
                        return majorCompare;
                    case VersionComparisonDetail.MajorMinor:
                        return majorCompare && minorCompare;
                    case VersionComparisonDetail.MajorMinorUpgrade:
                        return majorCompare && minorCompare && upgradeCompare;
                }

                // Reached only for a detail value outside the three named ones.
                return false;
            }

            /// <summary>
            /// Like Compare, each ordering operator holds only when the relation holds for the
            /// major, minor and upgrade parts at once. For 1.5.0 and 2.0.0, neither &lt; nor &gt;=
            /// is true, because 5&lt;0 and 1&gt;=2 both fail.
            /// </summary>
            public static bool operator <(ProductVersion a, ProductVersion b)
            {
                return a.MajorVersion < b.MajorVersion &&
                    a.MinorVersion < b.MinorVersion &&
                    a.UpgradeVersion < b.UpgradeVersion;
            }

            public static bool operator >(ProductVersion a, ProductVersion b)
            {
                return a.MajorVersion > b.MajorVersion &&
                    a.MinorVersion > b.MinorVersion &&
                    a.UpgradeVersion > b.UpgradeVersion;

            }

            public static bool operator <=(ProductVersion a, ProductVersion b)
            {
                return a.MajorVersion <= b.MajorVersion &&
                    a.MinorVersion <= b.MinorVersion &&
                    a.UpgradeVersion <= b.UpgradeVersion;
            }

            public static bool operator >=(ProductVersion a, ProductVersion b)
            {
                return a.MajorVersion >= b.MajorVersion &&
                    a.MinorVersion >= b.MinorVersion &&
                    a.UpgradeVersion >= b.UpgradeVersion;
            }
            /// <summary>
            /// Value equality over the first three parts. A null operand throws
            /// NullReferenceException, because the parts are read without a null check.
            /// </summary>
            public static bool operator ==(ProductVersion a, ProductVersion b)
            {
                return a.MajorVersion == b.MajorVersion &&
                    a.MinorVersion == b.MinorVersion &&
                    a.UpgradeVersion == b.UpgradeVersion;
            }
            public static bool operator !=(ProductVersion a, ProductVersion b)
            {
                return !(a == b);
            }
            /// <summary>
            /// The type test comes first, so a null or non-ProductVersion argument returns false
            /// without reaching the operator.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj is ProductVersion) && (this == (ProductVersion)obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            public override string ToString()
            {
                return MajorVersion.ToString() + "." +
                    MinorVersion.ToString() + "." +
                    UpgradeVersion.ToString();
            }

            public int MajorVersion
            {
                get
                {
                    return version[0];
                }
            }

            public int MinorVersion
            {
                get
                {
                    return version[1];
                }
            }

            public int UpgradeVersion
            {
                get
                {
                    return version[2];
                }
            }
        }

        /// <summary>
        /// openProductVersion must parse as a dotted integer version, or the constructor throws
        /// before any transform is read. Returns the first transform that passes every check, or
        /// null when none does. After the warning about several matches, the first match is still
        /// returned.
        /// </summary>
        public static string GetApplicablePatchTransform(
            string[] patchTransforms,
            string openProductCode,
            string openProductVersion,
            string openUpgradeCode,
            string openProductLanguage)
        {
            string transformProductCode;
            string transformUpgradeCode;
            string transformOpenProductLanguage;
            PatchApplicability.ProductVersion transformProductVersion;
            PatchApplicability.ProductVersion transformNewProductVersion;

            string applicableTransform = null;
            // Counts every transform that passes, not only the first, so that an ambiguous patch
            // can be detected after the loop.
            int matchCount = 0;

            // Determine if the open database can be transformed by each of the transforms in the patch.
            // If the open database can receive more than one transform, this patch is invalid.
            // Patches should be designed to have only one transform set that applies.

            PatchApplicability.ProductVersion openDatabaseVersion = new PatchApplicability.ProductVersion(openProductVersion);

            foreach (string transformString in patchTransforms)
            {
                TransformSummaryInformationHelper transform = new TransformSummaryInformationHelper(transformString);

                PatchApplicability.VersionComparisonDetail comparisonDetail;
                PatchApplicability.VersionComparisonType comparisonType;

                comparisonDetail = PatchApplicability.VersionComparisonDetail.None;
                comparisonType = PatchApplicability.VersionComparisonType.None;

                // The revision number must have at least five parts, read in this order. Both
                // version parts must parse, or the whole search throws.
                transformProductCode = transform.RevisionNumber[0];
                transformProductVersion = new PatchApplicability.ProductVersion(transform.RevisionNumber[1]);
                transformOpenProductLanguage = transform.RevisionNumber[2];
                transformNewProductVersion = new PatchApplicability.ProductVersion(transform.RevisionNumber[3]);
                transformUpgradeCode = transform.RevisionNumber[4];

                // For example, a character count of 0x01200000 gives flags 0x0120. The masks below
                // split that into detail 0x0020 (MajorMinorUpgrade) and type 0x0100
                // (NewEqualBaseVersion).
                TransformValidation transformValidation =
                    (TransformValidation)((transform.CharacterCount >> 16) & 0xFFFF);

                // Determine the comparison type.
                comparisonDetail = (PatchApplicability.VersionComparisonDetail)((int)transformValidation & 0x0038);
                comparisonType = (PatchApplicability.VersionComparisonType)((int)transformValidation & 0x07C0);

                // We are checking *this* transform against the *current* open database
                // The base version must match for this specific transform to apply
                if (openDatabaseVersion == transformProductVersion)
                {
                    // Exit this loop if the package language is required for the transform and the languages do not match.
                    if ((transformValidation & TransformValidation.ValidateLanguage) == TransformValidation.ValidateLanguage)
                    {
                        string transformLanguage = GetLanguage(transform);

                        if (openProductLanguage != transformLanguage)
                        {
                            continue;
                        }
                    }

                    // Exit this loop if the product codes do not match and this type of validation is required.
                    if ((transformValidation & TransformValidation.ValidateProduct) == TransformValidation.ValidateProduct)
                    {
                        if (openProductCode != transformProductCode)
                        {
                            continue;
                        }
                    }

                    // Exit this loop if the upgrade codes do not match and this type of validation is required.
                    if ((transformValidation & TransformValidation.UpgradeCode) == TransformValidation.UpgradeCode)
                    {
                        if (openUpgradeCode != transformUpgradeCode)
                        {
                            continue;
                        }
                    }

                    // Both comparison requirements are satisfied
                    if (PatchApplicability.ProductVersion.Compare(
                        openDatabaseVersion,
                        transformProductVersion,
                        comparisonType, comparisonDetail))
                    {
                        // Note that more than one valid transform is possible in the patch. In this
                        // case, the patch would be invalid.
                        if (matchCount++ == 0)
                        {
                            // we will return the first valid transform
                            applicableTransform = transformString;
                        }
                    }
                }
            }

            // The warning does not change the result; the first match is still returned.
            if (matchCount > 1)
            {
                MessageBox.Show(Properties.Resources.InvalidPatchMessage, Properties.Resources.AppName);
            }

            return applicableTransform;
        }

        /// <summary>
        /// Returns the second element of Template, which the caller compares to ProductLanguage as
        /// an exact string. Template must therefore have at least two elements.
        /// </summary>
        private static string GetLanguage(TransformSummaryInformationHelper TransformHelper)
        {
            string[] TargetProductDetails = TransformHelper.Template;
            return TargetProductDetails[1];
        }
    }
}
