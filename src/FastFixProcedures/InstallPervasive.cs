/*
 * Installs the Actian Zen database engine as a repair step. It first returns early when Zen is
 * already installed or when the operating system or accounting application is unsupported.
 * Otherwise it runs the installer, writes cache and logging settings into the registry, optionally
 * applies a patch, deletes rsiddf.dll and then tries to start the Actian Zen and SmartPosting
 * services. Each step logs its own OK or FAILED and returns a bool, and Start turns the first
 * false into ResultCode.Failed, skipping every later step. The installer and the patch both run
 * through InstallActianZen, which differs between them only in its command line and in how it
 * waits for completion.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IxroVik.General;
using IxroVik.GUI;

#endregion

namespace IxroVik.FastFixProcedures
{
    // ReSharper disable InconsistentNaming
    public class InstallPervasive : RepairProcedure
    {
        public InstallPervasive(ILogMessageWriter logger) : base(logger)
        {
        }

        /// <summary>
        /// Turns off WOW64 file system redirection for the calling thread and stores the previous
        /// state in ptr, which must be passed back to Wow64RevertWow64FsRedirection on the same
        /// thread.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        /// <summary>
        /// Restores the redirection state saved by the disable call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);


        public override ResultCode Start()
        {
            LogMessage("=== Starting Actian Zen Installation ====================");

            // An existing install counts as success and skips every check and step below, so
            // settings, patch and service starts are not reapplied.
            if (SystemTools.ActianZenIsInstalled)
            {
                LogMessage("");
                LogMessage("Actian Zen is already installed.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.Success;
            }

            LogMessage("Checking operating system... ", false);
            // Each prompt logged with false is completed by one later OK or FAILED entry; here the
            // OS version string is logged between them.
            if (!AccountingConfig.OperatingSystemIsSupported)
            {
                LogMessage("FAILED");
                LogMessage("Your operating system is not supported.");
                LogMessage("");  
                LogMessage("WINDOWS XP, WINDOWS VISTA, AND WINDOWS 7 IS SUPPORTED");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.Failed;
            }

            LogMessage(Environment.OSVersion.VersionString);
            LogMessage("OK");

            LogMessage("Checking accounting application... ", false);
            if (!AccountingConfig.AccountingApplicationIsSupported)
            {
                LogMessage("FAILED");
                LogMessage("This version of the tool does not work with your accounting application.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.Failed;
            }
            LogMessage("OK");

            // Any non-success result from this check is returned as is, with no message box,
            // because the box below only shows for ResultCode.Failed.
            var result = EnsureConflictingProcessesAreNotRunning();
            if (result != ResultCode.Success) return result;

            LogMessage("Installing Actian Zen as a service... ", false);
            if (!InstallActianZen(AppConfigs.Instance.ActianZenFileName))
                result = ResultCode.Failed;
            else
            {
                // The same check runs a second time after the installer finishes and before
                // registry settings are written; a non-success result skips all remaining steps.
                result = EnsureConflictingProcessesAreNotRunning();
                if (result == ResultCode.Success)
                {

                    LogMessage("Updating cache size... ", false);
                    if (!UpdateSettings())
                        result = ResultCode.Failed;
                    else
                    {
                        bool patched = true;
                        // The patch is optional: a null or empty patch file name leaves patched
                        // true and goes straight to the rsiddf.dll step.
                        if (!string.IsNullOrEmpty(AppConfigs.Instance.ActianZenPatchFileName))
                        {
                            LogMessage("Applying patch to Actian Zen... ", false);
                            patched = InstallActianZen(AppConfigs.Instance.ActianZenPatchFileName, true);
                        }

                        if (!patched)
                            result = ResultCode.Failed;
                        else
                        {
                            LogMessage("Deleting rsiddf.dll... ", false);
                            // The two service-start methods always return true, so a service that
                            // fails to start is only logged and the result still ends as Success.
                            if (!DeleteRSIDDF())
                                result = ResultCode.Failed;
                            else if (!StartActianZenServiceAfterInstall())
                                result = ResultCode.Failed;
                            else if (!StartSmartPostingServiceAfterInstall())
                                result = ResultCode.Failed;
                            else
                                result = ResultCode.Success;
                        }
                    }
                }
            }

            if (result == ResultCode.Success)
            {
                LogMessage("");
                LogMessage("PROCESS SUCCESSFUL");
                LogMessage("========================================================");
                LogMessage("");
            }
            else if (result == ResultCode.Failed)
            {
                // Only ResultCode.Failed raises the message box; other non-success codes are
                // returned without one.
                AppMessageBox.Show(Properties.Resources.Install_ActianZen_Failed, MessageBoxIcon.Hand);
            }

            return result;
        }

        #region Private Methods

        /// <summary>
        /// Writes the REG_CACHE_AND_LOG resource text to a new temporary file and imports it
        /// through MergeReg in native mode. Errors while creating or writing the file are reported
        /// here, while MergeReg logs its own OK or FAILED.
        /// </summary>
        private bool UpdateSettings()
        {
            try
            {
                string regFile = Path.GetTempFileName();
                File.WriteAllText(regFile, Properties.Resources.REG_CACHE_AND_LOG);
                bool merged = MergeReg(regFile, true);
                // MergeReg waits for regedit to exit, so the temp file is no longer needed.
                File.Delete(regFile);
                // When MergeReg fails, the temp file is still deleted before false is returned.
                return merged;
            }
            catch (Exception)
            {
                LogMessage("FAILED");
                LogMessage("Could not Update the Actian Zen cache size.");
                LogMessage("Could not Update the Actian Zen transaction logging.");
                LogMessage("");
                LogMessage("Permissions issues may be preventing success.");
                LogMessage("========================================================");
                LogMessage("");
                return false;
            }
        }

        /// <summary>
        /// Runs either the installer executable or, with usePatchArgs, msiexec with the patch file,
        /// then waits for it to finish. It returns true only when Actian Zen then reports as
        /// installed and its bin directory exists; any exception, including the two thrown below,
        /// is logged and turned into false.
        /// </summary>
        private bool InstallActianZen(string actianFileName, bool usePatchArgs = false)
        {
            try
            {
                // Root of the drive that holds the system folder: C:\Windows\System32 gives C:\,
                // and the verbose logs are written there.
                string path = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));

                string arguments;
                string filePath;

                if (usePatchArgs)
                {
                    // Folder and file name are joined by concatenation before Path.Combine sees
                    // them, so ActianZenPatchFilesPath must already end with a separator.
                    string fullFileName = Path.Combine(AccountingConfig.ActianZenPatchFilesPath + actianFileName);
                    // /p applies the patch, /qn runs it without UI and /l*v writes a verbose log;
                    // path already ends with a separator, so the log name is appended directly.
                    arguments = string.Format("/p \"{0}\" /qn /l*v \"{1}Zenv15_PatchLogFileName.log\"", fullFileName, path);
                    filePath = "msiexec.exe";
                }
                else
                {
                    // The quoted part after /v carries MSI-style options, namely /qn, the
                    // PVSW_RUN_WGE_AS_SVC=Y property and a verbose log at the drive root; the
                    // installer path joins folder and name by concatenation, as for the patch.
                    arguments = string.Format("/S /w /v\"/qn PVSW_RUN_WGE_AS_SVC=Y /l*v {0}ZENv15_InstallLogFileName.log\"", path);
                    filePath = Path.Combine(AccountingConfig.ActianZenInstallFilesPath + actianFileName);
                }

                var process = new Process
                {
                    StartInfo = new ProcessStartInfo {FileName = filePath, Arguments = arguments}
                };

                // It seems that Windows Vista will not prompt properly for UAC/Admin on process
                // start if you have set the filename and the arugments in the StartInfo.
                // So here I'll be using the 'runas' verb to toggle the process' elevation
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    process.StartInfo.Verb = "runas";
                }

                // Begin process.
                process.Start();

                // Starts true so that, in install mode, finding no matching processes counts as
                // stopped; each wait result is ANDed in.
                bool processStopped = true;

                // The patch runs inside the msiexec process started here, so that process is
                // waited on directly.
                if (usePatchArgs)
                {
                    // timeout = 6 minutes
                    processStopped = process.WaitForExit(6*60*1000);

                }
                else // Wait for actian zen installation to complete
                {
                    Thread.Sleep(10000); // wait ten seconds for the processes to startup at least
                    // Waits on every running process named after the installer file, such as
                    // installer for installer.exe, each for up to 6 minutes, so the total wait
                    // grows with the number of matches.
                    foreach (var proc in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(actianFileName)))
                    {
                        // timeout: 360000 millisec = 6 minutes
                        processStopped &= proc.WaitForExit(6*60*1000);
                    }
                }


                if (processStopped)
                {
                    // A stopped process is not enough: the install must also be detected,
                    // otherwise the throw sends control to the catch below.
                    if (!SystemTools.ActianZenIsInstalled)
                        throw new Exception("Actian Zen installation failed.");

                    // Busy-waits with no delay or timeout until the bin directory exists, which
                    // DeleteRSIDDF relies on later.
                    while (!Directory.Exists(AccountingConfig.ActianZenBinDirectory))
                    {
                    }
                }
                else
                {
                    // Reached when any awaited process was still running after its 6-minute wait.
                    throw new Exception("MSI process never stopped.");
                }

                LogMessage("OK");
                return true;
            }
            catch (Exception ex)
            {
                LogMessage("FAILED");
                LogMessage("Actian Zen could not be installed.");
                LogMessage("");
                LogMessage("Actian Zen may need to be installed manually.");
                LogMessage("========================================================");
                // The full exception text, with message and stack trace, is logged last.
                LogMessage(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, so an already absent dll counts as OK,
        /// while an access error ends as FAILED and false.
        /// </summary>
        private bool DeleteRSIDDF()
        {
            try
            {
                File.Delete(AccountingConfig.ActianZenBinDirectory + "\\rsiddf.dll");
                LogMessage("OK");
                return true;
            }
            catch (Exception)
            {
                LogMessage("FAILED");
                LogMessage("The rsiddf.dll file could not be deleted.");
                LogMessage("");
                LogMessage("Permissions issues may be preventing success.");
                LogMessage("========================================================");
                LogMessage("");
                return false;
            }
        }

        /// <summary>
        /// Imports a .reg file silently with regedit /s and waits for it to exit with no timeout;
        /// OK and true follow once regedit exits, whatever its exit code.
        /// </summary>
        private bool MergeReg(string fileName, bool forceNative)
        {
            IntPtr ptr = IntPtr.Zero;
            bool success = false;
            try
            {
                // With forceNative, redirection is turned off for this thread before regedit.exe
                // is resolved and started; success records whether that call worked.
                if (forceNative)
                    success = Wow64DisableWow64FsRedirection(ref ptr);

                Process process = Process.Start("regedit.exe", "/s \"" + fileName + "\"");
                process.WaitForExit();

                LogMessage("OK");
                return true;
            }
            catch (Exception)
            {
                LogMessage("FAILED");
                LogMessage(string.Format("{0} file could not be executed.", fileName));
                LogMessage("");
                LogMessage("Permissions issues may be preventing success.");
                LogMessage("========================================================");
                LogMessage("");
                return false;
            }
            finally
            {
                // Reverting only after a successful disable means ptr is never passed back unless
                // the disable call filled it.
                if (success)
                    Wow64RevertWow64FsRedirection(ptr);
            }
        }

        /// <summary>
        /// Tries to start Actian Zen and logs whether it is running, but returns true in every
        /// case, including when starting throws.
        /// </summary>
        private bool StartActianZenServiceAfterInstall()
        {
            try
            {
                LogMessage("Attempting to start Actian Zen... ", false);
                AccountingConfig.StartActianZen();

                if (!AccountingConfig.ActianZenIsRunning)
                {
                    LogMessage("FAILED");
                }
                else
                {
                    LogMessage("OK");
                }
            }
            catch (Exception)
            {
                LogMessage("FAILED");
            }
            return true;
        }

        /// <summary>
        /// Same pattern for all SmartPosting services: the outcome is only logged and the method
        /// always returns true.
        /// </summary>
        private bool StartSmartPostingServiceAfterInstall()
        {
            try
            {
                LogMessage("Attempting to start SmartPosting... ", false);
                AccountingConfig.StartAllSmartPostingServices();

                if (!AccountingConfig.SmartPostingIsRunning)
                {
                    LogMessage("FAILED");
                }
                else
                {
                    LogMessage("OK");
                }
            }
            catch (Exception)
            {
                LogMessage("FAILED");
            }
            return true;
        }

        #endregion
    }
}
