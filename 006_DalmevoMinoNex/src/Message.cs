/*
 * Holds one build warning or error copied from MSBuild event arguments, with its severity, source
 * file, line and text. It also formats these into a single line for display.
 */
namespace Dalmevo.MinoNex
{
    using Microsoft.Build.BuildEngine;
    using Microsoft.Build.Framework;

    public class Message : IBuildMessage
    {

        #region Fields

        private MessageSeverity _severity;
        private string _file;
        private int _line;
        private string _text;

        #endregion // Fields

        #region Properties

        public MessageSeverity Severity
        {
            get { return this._severity; }
            set { this._severity = value; }
        }

        public string File
        {
            get { return this._file; }
            set { this._file = value; }
        }

        public int Line
        {
            get { return this._line; }
            set { this._line = value; }
        }

        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }

        public string Details
        {
            get
            {
                return string.Format("{0} {1}: {2}", this.File, this.Line, this.Text);
            }
        }

        #endregion // Properties

        /// <summary>
        /// Severity comes from the caller rather than from the event type, so the stored value
        /// depends on what the caller passes.
        /// </summary>
        public Message(MessageSeverity severity, BuildWarningEventArgs e)
        {
            this._severity = severity;
            this._text = e.Message;
            this._line = e.LineNumber;
            this._file = e.File;
        }

        public Message(MessageSeverity severity, BuildErrorEventArgs e)
        {
            this._severity = severity;
            this._text = e.Message;
            this._line = e.LineNumber;
            this._file = e.File;
        }
    }
}
