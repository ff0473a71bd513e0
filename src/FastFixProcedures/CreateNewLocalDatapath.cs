#region

using System;
using System.Collections.Generic;
using System.IO;
using IxroVik.General;
using IxroVik.GUI;

#endregion

namespace IxroVik.FastFixProcedures
{
    public class CreateNewLocalDatapath : RepairProcedure
    {
        /// <summary>
        /// The folder to create and point the active INI file at.
        /// </summary>
        public string NewLocalDataPath { get; set; } = "";

        /// <summary>
        /// A company folder to copy into the new datapath; empty copies none.
        /// </summary>
        public string CompanyToCopy { get; set; } = "";

        public CreateNewLocalDatapath(ILogMessageWriter logger) : base(logger)
        {
        }

        /// <summary>
        /// Creates the datapath, fills it with the shipped data files and the chosen company,
        /// then backs up the active INI file and points it at the new datapath. The first failing
        /// step ends the chain.
        /// </summary>
        public override ResultCode Start()
        {
            LogMessage("=== Starting Create New Local Datapath ==================");

            var result = EnsureConflictingProcessesAreNotRunning();
            if (result != ResultCode.Success) return result;

            if (!RunStep("Creating new datapath folder... ", () => Directory.CreateDirectory(NewLocalDataPath)))
                return ResultCode.Failed;

            if (!RunStep("Copying data files... ", () => CopyFiles(AccountingConfig.CompanyDataPath, NewLocalDataPath)))
                return ResultCode.Failed;

            if (!string.IsNullOrEmpty(CompanyToCopy) &&
                !RunStep("Copying company " + CompanyToCopy + "... ",
                    () => CopyFolder(CompanyToCopy, NewLocalDataPath + @"\" + Path.GetFileName(CompanyToCopy))))
                return ResultCode.Failed;

            LogMessage("Backing up " + AccountingConfig.IniFile + "... ", false);
            string backupFile = AccountingConfig.BackupFile(AccountingConfig.IniFile);
            if (backupFile == "")
            {
                LogMessage("FAILED");
                LogMessage("The INI file could not be backed up.");
                LogMessage("========================================================");
                LogMessage("");
                return ResultCode.Failed;
            }
            LogMessage(backupFile);
            LogMessage("OK");

            if (!RunStep("Setting the datapath... ", SetIniDatapath))
                return ResultCode.Failed;

            LogMessage("");
            LogMessage("PROCESS SUCCESSFUL");
            LogMessage("========================================================");
            LogMessage("");
            return ResultCode.Success;
        }

        #region Private Methods

        /// <summary>
        /// Logs the label, runs the step, then logs OK, or FAILED with the reason.
        /// </summary>
        private bool RunStep(string label, Action step)
        {
            LogMessage(label, false);
            try
            {
                step();
                LogMessage("OK");
                return true;
            }
            catch (Exception ex)
            {
                LogMessage("FAILED");
                LogMessage(ex.Message);
                LogMessage("========================================================");
                LogMessage("");
                return false;
            }
        }

        private static void CopyFiles(string sourceFolder, string targetFolder)
        {
            foreach (string file in Directory.GetFiles(sourceFolder))
                File.Copy(file, targetFolder + @"\" + Path.GetFileName(file), true);
        }

        private static void CopyFolder(string sourceFolder, string targetFolder)
        {
            Directory.CreateDirectory(targetFolder);
            CopyFiles(sourceFolder, targetFolder);
            foreach (string folder in Directory.GetDirectories(sourceFolder))
                CopyFolder(folder, targetFolder + @"\" + Path.GetFileName(folder));
        }

        /// <summary>
        /// Replaces the first line that starts with "DATAPATH=", the one that CurrentINIDatapath
        /// reads, or adds one when there is none.
        /// </summary>
        private void SetIniDatapath()
        {
            var iniFileLines = new List<string>(File.ReadAllLines(AccountingConfig.IniFile));
            string datapathLine = "DATAPATH=" + NewLocalDataPath + @"\";

            int index = iniFileLines.FindIndex(line => line.StartsWith("DATAPATH="));
            if (index >= 0)
                iniFileLines[index] = datapathLine;
            else
                iniFileLines.Add(datapathLine);

            File.WriteAllLines(AccountingConfig.IniFile, iniFileLines);
        }

        #endregion
    }
}
