#region

using IxroVik.General;
using IxroVik.GUI;

#endregion

namespace IxroVik.FastFixProcedures
{
    /// <summary>
    /// Base of every procedure that AppForm runs. Log output goes through the ILogMessageWriter
    /// handed in at construction.
    /// </summary>
    public abstract class RepairProcedure
    {
        public enum ResultCode
        {
            Success,
            Failed,
            ConflictingProcessesRunning
        }

        private readonly ILogMessageWriter _logger;

        protected RepairProcedure(ILogMessageWriter logger)
        {
            _logger = logger;
        }

        public abstract ResultCode Start();

        /// <summary>
        /// Writes a whole line.
        /// </summary>
        protected void LogMessage(string message)
        {
            LogMessage(message, true);
        }

        /// <summary>
        /// With endLine false the line stays open, so a following "OK" or "FAILED" lands on it.
        /// </summary>
        protected void LogMessage(string message, bool endLine)
        {
            if (endLine)
                _logger.WriteLine(message);
            else
                _logger.Write(message);
        }

        /// <summary>
        /// Makes sure that nothing holds the engine's files: the accounting application must be
        /// closed, then the posting services and the engine are stopped.
        /// </summary>
        protected ResultCode EnsureConflictingProcessesAreNotRunning()
        {
            LogMessage("Checking for the accounting application... ", false);
            if (AccountingConfig.ZenvatoIsRunning)
            {
                LogMessage("FAILED");
                LogMessage("The accounting application is running.");
                LogMessage("");
                LogMessage("Close the accounting application and try again.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.ConflictingProcessesRunning;
            }
            LogMessage("OK");

            LogMessage("Stopping SmartPosting... ", false);
            // StopAllSmartPostingServices always returns true, so the processes are checked again.
            AccountingConfig.StopAllSmartPostingServices();
            if (AccountingConfig.SmartPostingIsRunning)
            {
                LogMessage("FAILED");
                LogMessage("SmartPosting could not be stopped.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.ConflictingProcessesRunning;
            }
            LogMessage("OK");

            LogMessage("Stopping Actian Zen... ", false);
            if (!AccountingConfig.StopActianZen())
            {
                LogMessage("FAILED");
                LogMessage("Actian Zen could not be stopped.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.ConflictingProcessesRunning;
            }
            LogMessage("OK");

            return ResultCode.Success;
        }
    }
}
