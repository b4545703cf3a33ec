using System.Runtime.InteropServices;
using com.minonex.dim;

namespace com.minonex.dim.factory
{
    /**
     * The IDimFactory interface defines methods for creating an empty
     * <code>DeveloperInstallationManifest</code> object,
     * loading/storing DIM file, and validating DIM file.
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimFactory
    {
        /**
         * Construct an empty <code>DeveloperInstallationManifest</code> object. The uuid of the
         * <code>DeveloperInstallationManifest</code> created will be set to null. When called from a .NET application,
         * the <code>IDeveloperInstallationManifest</code> object returned is a handle to the underlying
         * <code>DeveloperInstallationManifest</code> object. If the <code>createDim</code> method is called multiple
         * times, each <code>DeveloperInstallationManifest</code> handler returned is a handle to a different
         * underlying <code>DeveloperInstallationManifest</code> object.
         *
         * @param name Name for the newly created <code>DeveloperInstallationManifest</code>
         * @return <code>IDeveloperInstallationManifest</code> object
         * @throws DimException
         * @see com.minonex.dim.factory.#createDim(java.lang.String, java.lang.String)
         */
        IDeveloperInstallationManifest createDim(string name);

        /**
         * Construct an empty <code>DeveloperInstallationManifest</code> object.
         * <p>
         * When called from a .NET application, the <code>IDeveloperInstallationManifest</code> object returned is a
         * handle to the underlying <code>DeveloperInstallationManifest</code> object. If the <code>createDim</code>
         * method is called multiple times, each <code>DeveloperInstallationManifest</code>
         * handler returned is a handle to a different underlying <code>DeveloperInstallationManifest</code> object.</p>
         *
         * @param uuid Preset uuid for the newly created <code>DeveloperInstallationManifest</code>
         * @param name Preset name for the newly created <code>DeveloperInstallationManifest</code>
         * @return <code>IDeveloperInstallationManifest</code> object
         * @throws DimException
         * @see #createDim(java.lang.String)
         */
        IDeveloperInstallationManifest createDim(string uuid, string name);

        /**
         * Stores a <code>DeveloperInstallationManifest</code> to the given path.
         * <p>
         * If the output path has the extension .xml, the DIM is stored as an XML file. If the output path has the extension
         * .dip or .dim, the DIM is stored as a compressed DIM archive (a .dip or .dim file). If a file with the output path already
         * exists, it is overwritten with the DIM file. If the output path has neither of these extensions, <code>DimWriteException</code>
         * is thrown.
         * <p>
         * For example: </p>
         * <blockquote>
         * <code>factory.storeDim(dim, "dimFile.dim");</code> <br>
         * <code>factory.storeDim(dim, "dipFile.dip");</code> <br>
         * <code>factory.storeDim(dim, "dimFile.xml");</code>
         * </blockquote>
         * @param dim <code>DeveloperInstallationManifest</code> dim
         * @param outputPath <code>DeveloperInstallationManifest</file> store path
         * @throws com.minonex.dim.factory.DimWriteException
         */
        void storeDim(IDeveloperInstallationManifest dim, string outputPath);

        /**
         * Loads a <code>DeveloperInstallationManifest</code> from the input path.
         * <p>
         * Valid formats to be read in include XML DIM files and .dip and .dim archived DIM files.</p>
         * @param inputPath the path to the <code>DeveloperInstallationManifest</code> file
         * @param validate specify whether to validate or not
         * @return <code>IDeveloperInstallationManifest</code>
         * @throws com.minonex.dim.factory.DimParseException
         */
        IDeveloperInstallationManifest loadDim(string inputPath, bool validate);

        /**
         * Validate a <code>DeveloperInstallationManifest</code> from the input path.
         * <p>
         * Valid formats to be read in include XML DIM files and .dip and .dim archived DIM files.</p>
         * @param inputPath the path to the <code>DeveloperInstallationManifest</code> file
         * @return <code>IDimValidationResult</code> the validation result
         * @throws com.minonex.dim.factory.DimParseException
         */
        IDimValidationResult validateDim(string inputPath);

        /**
         * Returns the last type <code>DimException</code> to have occurred while creating, loading or storing the <code>DeveloperInstallationManifest</code>.
         * <p>
         * Callers may use this to get more information about any exceptions that occurred while attempting to load, store or instantiate the
         * <code>DeveloperInstallationManifest</code>. This method will return null if an exception has not occurred.</p>
         *
         * @return the last <code>DimException</code> to have occurred when trying to create, load or store the <code>DeveloperInstallationManifest</code>
         * @see DimException#getType()
        */
        IDimException getLastError();
    }
}
