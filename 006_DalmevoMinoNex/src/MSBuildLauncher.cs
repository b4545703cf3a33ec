/*
 * Runs an MSBuild project through the legacy build engine while acting as its own logger. Warning
 * and error events raised during the build are added to a message list and raise a running
 * worst-severity value. Each BuildProject call resets both before building, and they can be read
 * once the call returns.
 */
namespace Dalmevo.MinoNex
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Microsoft.Build.BuildEngine;
    using Microsoft.Build.Framework;

    [ComVisible(true)]
    public class MSBuildLauncher : ILogger, IMSBuildLauncher
    {
        public void BuildProject(string ProjectFile, string BinPath)
        {
            // BinPath is handed to the engine as its binaries path, and a new engine is created
            // for each call.
            Engine engine = new Engine(BinPath);
            // The reset happens before the build so results reflect only this run; it writes the
            // field directly because the MaxSeverity setter can never lower the value.
            this._maxSeverity = MessageSeverity.None;
            this._buildMessages.Clear();
            Hashtable bo = new Hashtable();

            engine.RegisterLogger(this);
            // The empty target array asks the engine for the project's default targets.
            engine.BuildProjectFile(ProjectFile, new string[] { }, new BuildPropertyGroup(), bo);
        }

        #region Fields

        private List<Message> _buildMessages = new List<Message>();
        private MessageSeverity _maxSeverity;
        private string _parameters;
        private LoggerVerbosity _verbosity;

        #endregion // Fields

        #region Properties

        public Message[] BuildMessages
        {
            // Returns a copy, so callers cannot change the internal list through the array.
            get { return this._buildMessages.ToArray(); }
            set
            {
                this._buildMessages.Clear();
                this._buildMessages.AddRange(value);
            }
        }

        public MessageSeverity MaxSeverity
        {
            get { return this._maxSeverity; }
            set 
            {
                // Only ever raises the value: setting Error and then Warning leaves Error.
                if (this._maxSeverity < value)
                {
                    this._maxSeverity = value;
                }
            }
        }

        #endregion // Properties

        #region ILogger Members

        public void Initialize(IEventSource eventSource)
        {
            // Only warnings and errors are captured, because no other build events are subscribed.
            eventSource.WarningRaised += new BuildWarningEventHandler(eventSource_WarningRaised);
            eventSource.ErrorRaised += new BuildErrorEventHandler(eventSource_ErrorRaised);
        }

        private void eventSource_ErrorRaised(object sender, BuildErrorEventArgs e)
        {
            this._buildMessages.Add(new Message(MessageSeverity.Error, e));
            this.MaxSeverity = MessageSeverity.Error;
        }

        private void eventSource_WarningRaised(object sender, BuildWarningEventArgs e)
        {
            this._buildMessages.Add(new Message(MessageSeverity.Warning, e));
            if (this.MaxSeverity != MessageSeverity.Error)
            {
                this.MaxSeverity = MessageSeverity.Warning;
            }
        }

        public string Parameters
        {
            get { return this._parameters; }
            set{ this._parameters = value; }
        }

        public void Shutdown()
        {
        }

        public LoggerVerbosity Verbosity
        {
            get { return this._verbosity; }
            set { this._verbosity = value; }
        }



        #endregion // ILogger Members
    }
}
