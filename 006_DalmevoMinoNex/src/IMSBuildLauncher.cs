/*
 * Declares the COM-visible contract for starting an MSBuild project build and reading back its
 * warnings and errors, plus a severity scale and a per-message view of file, line and text.
 */
namespace Dalmevo.MinoNex
{
    using Microsoft.Build.BuildEngine;
    using System.IO;
    using Microsoft.Build.Framework;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IMSBuildLauncher
    {
        void BuildProject(string ProjectFile, string BinPath);

        Message[] BuildMessages
        {
            get;
        }

        MessageSeverity MaxSeverity
        {
            get;
        }
    }

    [ComVisible(true)]
    public enum MessageSeverity
    {
        /// <summary>
        /// Values rise with seriousness, so comparing two of them picks the worse one.
        /// </summary>
        None = 0,
        Warning = 1,
        Error = 2
    }

    [ComVisible(true)]
    public interface IBuildMessage
    {
        MessageSeverity Severity
        {
            get;
        }

        string File
        {
            get;
        }

        int Line
        {
            get;
        }

        string Text
        {
            get;
        }

        string Details
        {
            get;
        }
    }
}
