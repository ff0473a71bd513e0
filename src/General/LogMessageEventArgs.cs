using System;

namespace IxroVik.General
{
    /// <summary>
    /// Carries one log message. It starts as an empty string, not null.
    /// </summary>
    public class LogMessageEventArgs : System.EventArgs
    {
        #region Fields (1) 

        private string _logMessage = "";

        #endregion Fields 

        /// <summary>
        /// Initializes a new instance of the LogMessageEventArgs class.
        /// </summary>
        public LogMessageEventArgs()
        {
            _logMessage = "";
        }

        #region Properties (1) 

        /// <summary>
        /// Gets and sets the _LogMessage.
        /// </summary>
        public string LogMessage
        {
            get { return _logMessage; }
            set { _logMessage = value; }
        }

        #endregion Properties 
    }
}
