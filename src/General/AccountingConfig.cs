/*
 * Gathers the environment checks and control steps for the accounting application: folder paths
 * built from the common application data folder and the program's startup folder, the installed
 * release year found from marker INI files, process and Windows service checks by name, and start
 * and stop routines that retry and poll. Every member is static, and the class keeps no state
 * beyond a polling interval constant; names come from AppConfigs.Instance and the
 * SupportedReleaseYear app setting. The start and stop routines block the calling thread with
 * Thread.Sleep and service waits of up to three minutes each. Many probes swallow exceptions and
 * report false, an empty string or a default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxroVik.General
{
    public class AccountingConfig
    {
        /// <summary>
        /// Pause between status polls in StopService and SuspendUntilActianZenIsStopped, and after
        /// killing engine processes. StopService turns its timeout into a count of whole seconds,
        /// so changing this value changes how long that wait really lasts.
        /// </summary>
        private const int STATUS_CHECK_SLEEP_DURATION = 1000; // 1 second

        public static string IniFileLocation
        {
            get
            {
                // For example, on a system whose common application data folder is C:\ProgramData,
                // this gives C:\ProgramData\Sage\Zenvato.
                return Path.Combine(
                    Environment.GetFolderPath(
                        Environment.SpecialFolder.CommonApplicationData),
                    @"Sage\Zenvato");
            }
        }

        /// <summary>
        /// Path of the active INI file, the configured base name plus ".ini" inside
        /// IniFileLocation: base "B" gives IniFileLocation\B.ini. CurrentINIDatapath reads this
        /// file, and ManageINIFilesForm swaps other files into this name.
        /// </summary>
        public static string IniFile
        {
            get
            {
                return Path.Combine(
                    IniFileLocation,
                    AppConfigs.Instance.Sage50INIFileName + ".ini");
            }
        }

        public static string ActianZenInstallFilesPath
        {
            get
            {
                StringBuilder zenInstallPath = new StringBuilder(Application.StartupPath);
                // Application.StartupPath has no trailing backslash, so the appended segment
                // starts with one, and the result ends with one, ready for a file name; the two
                // properties below follow the same rule.
                zenInstallPath.Append(@"\Dependencies\PervasiveMin\");

                return zenInstallPath.ToString();
            }
        }

        public static string ActianZenPatchFilesPath
        {
            get
            {
                StringBuilder zenInstallPath = new StringBuilder(Application.StartupPath);
                zenInstallPath.Append(@"\Dependencies\PervasiveMin\Data\");

                return zenInstallPath.ToString();
            }
        }

        public static string CompanyDataPath
        {
            get
            {
                StringBuilder companyDataPath = new StringBuilder(Application.StartupPath);
                companyDataPath.Append(@"\Dependencies\CompanyData\");

                return companyDataPath.ToString();
            }
        }

        /// <summary>
        /// True only when the year detected from the installed files equals the
        /// SupportedReleaseYear setting. If no marker file exists, the detected year is "1", so an
        /// undetected install reads as unsupported unless the setting is 1.
        /// </summary>
        public static bool AccountingApplicationIsSupported
        {
            get
            {
                return Convert.ToInt32(LatestAccountingApplicationReleaseYear) 
                    == SupportedReleaseYear;
            }
        }

        /// <summary>
        /// Versions below 5.1 are rejected: major 4 fails the first test and 5.0 fails the second,
        /// while 5.1, 5.2 and any major 6 or higher pass.
        /// </summary>
        public static bool OperatingSystemIsSupported
        {
            get
            {
                if (Environment.OSVersion.Version.Major < 5) return false;
                if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor < 1) return false;
                return true;
            }
        }

        /// <summary>
        /// Reads the setting on every call. A missing key makes ToString throw a
        /// NullReferenceException and a non-numeric value makes int.Parse throw; neither is caught
        /// here or in AccountingApplicationIsSupported.
        /// </summary>
        public static int SupportedReleaseYear
        {
            get
            {
                return int.Parse(
                    ConfigurationManager.AppSettings["SupportedReleaseYear"].ToString());
            }
        }

        /// <summary>
        /// Returns the year as a string. It starts at 1, so "1" means no marker file was found, and
        /// an exception part way through keeps whatever year had been found before it.
        /// </summary>
        public static string LatestAccountingApplicationReleaseYear
        {
            get
            {
                int releaseYear = 1;

                try
                {
                    String commonProgramFilesDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);

                    // A trailing backslash is trimmed so the "\\Peach\\..." suffixes below add
                    // exactly one separator.
                    if (commonProgramFilesDirectory.EndsWith("\\")) commonProgramFilesDirectory =
                        commonProgramFilesDirectory.Remove(commonProgramFilesDirectory.Length - 1);

                    // The checks run in ascending order and each match overwrites releaseYear, so
                    // the newest marker file present wins: with both Zenvato190.ini and
                    // Zenvato210.ini present, the result is 2014.
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato180.ini")) releaseYear = 2011;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato190.ini")) releaseYear = 2012;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato200.ini")) releaseYear = 2013;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato210.ini")) releaseYear = 2014;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato220.ini")) releaseYear = 2015;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato230.ini")) releaseYear = 2016;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato240.ini")) releaseYear = 2017;
                    if (File.Exists(commonProgramFilesDirectory + "\\Peach\\Zenvato250.ini")) releaseYear = 2018;

                    // Find the *.ini file with the "highest" release version in it, so that
                    // *.ini files of later releases are picked up as well.
                    DirectoryInfo dirInfo = new DirectoryInfo(IniFileLocation);

                    // Second pass over IniFileLocation for names matching the wildcard; it can
                    // only raise the year found above, never lower it.
                    FileInfo[] allIniFiles = dirInfo.GetFiles("Zenvato??0.ini");

                    foreach (FileInfo file in allIniFiles)
                    {
                        // We need to extract "14"/"15"/"99" from "Zenvato140.ini"
                        // and compare the new value against the last tested releaseYear.
                        string majorCodeStr = file.Name.Substring(7, 2);
                        int majorRelease = 0;

                        // Characters 7 and 8 follow the seven-letter "Zenvato" prefix; a pair that
                        // doesn't parse as an integer is skipped without an exception.
                        if (int.TryParse(majorCodeStr, out majorRelease) == true)
                        {
                            // Same mapping as the fixed checks: "25" from Zenvato250.ini gives 25
                            // + 1993 = 2018.
                            int yearRelease = majorRelease + 1993;

                            if (yearRelease > releaseYear)
                            {
                                releaseYear = yearRelease;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // We don't really want to react to this exception in the GUI/UI
                    // portion of our error reporting though...our method signature, however,
                    // doesn't allow for us to bubble anything back up the call stack.
                    // So, we just ignore any exceptions and move on.
                    ;
                }
                return releaseYear.ToString();
            }
        }

        /// <summary>
        /// GetProcessesByName matches the exact configured name, given without extension; a failing
        /// query reads as not running.
        /// </summary>
        public static bool ZenvatoIsRunning
        {
            get
            {
                try
                {
                    return Process.GetProcessesByName(AppConfigs.Instance.Sage50ProcessName).Length > 0;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static string ActianZenBinDirectory
        {
            get
            {
                // Plain concatenation with no trailing backslash, so StartActianZen adds one
                // before the executable name.
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                       @"\Actian\Zen\bin";
            }
        }

        public static bool ActianZenIsRunning
        {
            get
            {
                try
                {
                    return Process.GetProcessesByName(AppConfigs.Instance.ActianZenProcessName).Length > 0;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Unlike ZenvatoIsRunning, this matches by case-sensitive prefix, so any process whose
        /// name begins with the configured prefix counts. An exception anywhere in the scan makes
        /// the whole result false, even if a matching process exists later in the list.
        /// </summary>
        public static bool SmartPostingIsRunning
        {
            get
            {
                try
                {
                    Process[] runningProcesses = Process.GetProcesses();

                    foreach (Process process in runningProcesses)
                    {
                        if (process.ProcessName.StartsWith(AppConfigs.Instance.Sage50SmartPostingProcessNamePrefix))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }
                return false;
            }
        }

        /// <summary>
        /// Asks the service to stop, then polls its status once per STATUS_CHECK_SLEEP_DURATION for
        /// up to the timeout in whole seconds, and reports whether it ended up Stopped. Any
        /// exception, such as an unknown service name or a refused stop request, yields false.
        /// </summary>
        public static bool StopService(
            string serviceName,
            int timeoutMilliseconds)
        {
            try
            {
                ServiceController service = new ServiceController(serviceName);

                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // Truncated to whole seconds, which is also the maximum poll count: 180000 ms
                // gives at most 180 polls. Anything under 1000 ms gives no polling at all, so only
                // the status read right after Refresh counts.
                int timeoutInSeconds = (int)timeout.TotalSeconds;

                service.Stop();
                // ServiceController caches Status until Refresh is called; without this call the
                // loop would keep seeing the status read before Stop.
                service.Refresh();

                while (service.Status != ServiceControllerStatus.Stopped &&
                        timeoutInSeconds-- > 0)
                {
                    Thread.Sleep(STATUS_CHECK_SLEEP_DURATION);

                    service.Refresh();
                }

                return service.Status == ServiceControllerStatus.Stopped;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Case-sensitive prefix match over every process. Unlike SmartPostingIsRunning, nothing is
        /// caught here, so exceptions reach the caller.
        /// </summary>
        public static bool IsProcessRunning(string targetProcessName)
        {
            Process[] runningProcesses = Process.GetProcesses();

            foreach (Process process in runningProcesses)
            {
                if (process.ProcessName.StartsWith(targetProcessName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stops the posting service for one release year. The chosen configured service name is
        /// used as a format string with the year as argument {0}. Up to five attempts are made,
        /// each waiting up to 180 s inside StopService, and the loop ends once one succeeds or no
        /// process named prefix plus year is running.
        /// </summary>
        public static bool StopSmartPostingService(string releaseYear)
        {
            bool stopResult = false;

            string smartPostingServiceName = AppConfigs.Instance.Sage50SmartPostingServiceName;

            // Convert.ToInt32 sits outside the try, so a non-numeric year throws to the caller;
            // years before 2013 switch to the other configured name.
            if (Convert.ToInt32(releaseYear) < 2013)
                smartPostingServiceName = AppConfigs.Instance.ZenvatoSmartPostingServiceName;

            for (int index = 0, max_retry_count = 5;
                !stopResult && index < max_retry_count;
                index++)
            {
                // An exception ends the retries at once, because the catch pushes index to the
                // limit; stopResult is still false at that point, so the method returns false.
                try
                {
                    // Success is recorded as soon as no matching process is found, so a year whose
                    // process has already exited returns true without touching the service.
                    if (IsProcessRunning(AppConfigs.Instance.Sage50SmartPostingProcessNamePrefix + releaseYear))
                        stopResult = (StopService(
                            String.Format(smartPostingServiceName, releaseYear),
                            180000));

                    else stopResult = true;
                }
                catch (Exception)
                {
                    // Fail silently since the "found" sp service may be stopping 
                    // before we try to stop it thus resulting in an
                    // invalid service handle being used.
                    index = max_retry_count;
                }
            }

            return stopResult;
        }

        /// <summary>
        /// Makes up to five passes. Each pass lists processes and stops the service of every one
        /// whose name has the posting prefix, then stops early if none remain, and otherwise sleeps
        /// two seconds. It returns true whenever it finishes, whether or not posting processes are
        /// still running.
        /// </summary>
        public static bool StopAllSmartPostingServices()
        {
            int stopAttemptCount = 0;
            int maxStopAttempts = 5;

            while (stopAttemptCount < maxStopAttempts)
            {
                Process[] runningProcesses = Process.GetProcesses();

                for (int i = 0; i < runningProcesses.Length; i++)
                {
                    string processName;
                    try
                    {
                        processName = runningProcesses[i].ProcessName;
                    }
                    catch (InvalidOperationException)
                    {
                        // The process has ended since the list was taken, so it is no posting process.
                        continue;
                    }

                    if (processName.StartsWith(AppConfigs.Instance.Sage50SmartPostingProcessNamePrefix))
                    {
                        // The four characters from index 19 of the process name are passed on as
                        // the release year, and StopSmartPostingService then needs them to parse
                        // as an integer.
                        StopSmartPostingService(processName.Substring(19, 4));
                    }
                }

                stopAttemptCount++;

                if (!SmartPostingIsRunning) break;

                Thread.Sleep(2000);
            }

            return true;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with each service's ServiceName; the display name is
        /// not checked.
        /// </summary>
        public static bool IsServiceInstalled(string serviceName)
        {
            // This is the fast way to scan for a service (according to the web).
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController service in services)
            {
                if (service.ServiceName == serviceName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reading Status for a name that isn't installed throws InvalidOperationException, which
        /// is why the loops below call IsServiceInstalled first.
        /// </summary>
        public static bool IsServiceRunning(string serviceName)
        {
            ServiceController service =
                new ServiceController(serviceName);

            return service.Status == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Requests a start and waits up to 180 s for Running; a timeout or any other failure,
        /// including a start request the service rejects, returns false. The callers below ignore
        /// this result and judge success by querying status afterwards.
        /// </summary>
        public static bool StartService(string serviceName)
        {
            try
            {
                ServiceController service = new ServiceController(serviceName);

                TimeSpan timeout = TimeSpan.FromMilliseconds(180000);

                service.Start();

                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Up to five rounds. Each round starts every installed service from the known list, then
        /// ORs "not running" over those same installed services. It returns true once all installed
        /// ones are Running, which includes the case where none of the names is installed.
        /// </summary>
        public static bool StartAllSmartPostingServices()
        {
            bool servicesAreStillNotRunning = false;
            int startAttemptCount = 0;
            int maxStartAttempts = 5;

            while (startAttemptCount < maxStartAttempts)
            {
                try
                {
                    foreach (string name in
                        AppConfigs.Instance.AllKnownSmartPostingServiceNames)
                    {
                        if (IsServiceInstalled(name))
                        {
                            StartService(name);
                        }
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }

                startAttemptCount++;

                // Reset each round so that only the latest status check decides whether another
                // round is needed.
                servicesAreStillNotRunning = false;

                foreach (string name in
                    AppConfigs.Instance.AllKnownSmartPostingServiceNames)
                {
                    if (IsServiceInstalled(name))
                    {
                        servicesAreStillNotRunning |= !IsServiceRunning(name);
                    }
                }

                if (!servicesAreStillNotRunning)
                {
                    break;
                }
            }

            return !servicesAreStillNotRunning;
        }

        /// <summary>
        /// Tries the service route up to 20 times and stops as soon as an engine process appears;
        /// an exception while checking or starting returns false right away. If no engine process
        /// is seen after that, it launches the executable from ActianZenBinDirectory and waits two
        /// seconds. The final true does not confirm that the engine is running.
        /// </summary>
        public static bool StartActianZen()
        {
            int startAttemptCount = 0;
            int maxStartAttempts = 20;

            while (startAttemptCount < maxStartAttempts)
            {
                try
                {
                    if (IsServiceInstalled(AppConfigs.Instance.ActianZenServiceName))
                    {
                        StartService(AppConfigs.Instance.ActianZenServiceName);
                    }
                }
                catch (Exception)
                {
                    return false;
                }

                startAttemptCount++;

                if (ActianZenIsRunning)
                {
                    break;
                }
            }

            // Queried again here because the loop also ends after 20 tries without a running
            // process.
            if (!ActianZenIsRunning)
            {
                try
                {
                    Process newZenProcess = new Process();
                    newZenProcess.StartInfo.FileName =
                        ActianZenBinDirectory + "\\" + AppConfigs.Instance.ActianZenExecutableName;
                    // On Windows major version 6 or higher, the "runas" verb is set, which asks
                    // the shell to start the executable elevated.
                    if (Environment.OSVersion.Version.Major >= 6) 
                        newZenProcess.StartInfo.Verb = "runas";
                    newZenProcess.Start();

                    Thread.Sleep(2000);
                }
                catch
                {
                    // Do nothing...
                }
            }

            return true;
        }

        /// <summary>
        /// Append(int) adds the number's decimal text, so this yields "zenengnsvc32".
        /// </summary>
        public static string ActianZenEngineName
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("zenengnsvc");
                sb.Append(32);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Built the same way as ActianZenEngineName, yielding "setupworkgroup32_x86.exe".
        /// </summary>
        public static string ActianZenFileName
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("setupworkgroup");
                sb.Append(32);
                sb.Append("_x86.exe");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Makes up to five tries at stopping the service while an engine process runs. If a
        /// process is still present after that, it kills each one by name, waits up to 180 s for
        /// each to exit, then pauses one more polling interval. It returns false only if the kill
        /// step throws.
        /// </summary>
        public static bool StopActianZen()
        {
            int stopAttemptCount = 0;
            int maxStopAttempts = 5;

            while (stopAttemptCount < maxStopAttempts)
            {
                try
                {
                    if (ActianZenIsRunning)
                    {
                        StopService(AppConfigs.Instance.ActianZenServiceName, 180000);
                    }
                }
                catch (Exception)
                {
                    // Do nothing 
                }

                stopAttemptCount++;

                if (!ActianZenIsRunning) break;
            }

            if (ActianZenIsRunning)
            {
                try
                {
                    Process[] zenProcesses =
                        Process.GetProcessesByName(AppConfigs.Instance.ActianZenProcessName);

                    for (int i = 0; i < zenProcesses.Length; i++)
                    {
                        zenProcesses[i].Kill();
                        Thread.Sleep(500);
                        zenProcesses[i].WaitForExit(180000);
                    }

                    Thread.Sleep(STATUS_CHECK_SLEEP_DURATION);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Polls about once per second for up to timeOutInSeconds rounds; when no engine process is
        /// found, it waits a further two seconds and returns true. Zero or a negative count returns
        /// false at once, and a failing query counts as still running for that round.
        /// </summary>
        public static bool SuspendUntilActianZenIsStopped(int timeOutInSeconds)
        {
            for (int i = 0; i < timeOutInSeconds; i++)
            {
                try
                {
                    if (Process.GetProcessesByName(AppConfigs.Instance.ActianZenProcessName).Length == 0)
                    {
                        Thread.Sleep(2000);
                        return true;
                    }
                }
                catch (Exception)
                {
                    // Do nothing...
                }

                Thread.Sleep(STATUS_CHECK_SLEEP_DURATION);
            }

            return false;
        }

        /// <summary>
        /// Copies the file beside itself under the same base name with a numbered extension that
        /// replaces the original one. For C:\Data\company.dat it tries company.000, then
        /// company.001 and so on, and copies to the first free name. Returns the new path, or an
        /// empty string if anything throws.
        /// </summary>
        public static string BackupFile(string fullFilePath)
        {
            // The trailing-backslash trim matters for files in a drive root: GetDirectoryName
            // gives "C:\", trimmed to "C:", so the backup becomes "C:\name.000" without a doubled
            // separator.
            try
            {
                // Extract the directory.
                string directoryPath = Path.GetDirectoryName(fullFilePath);

                // Remove the trailing slash in case the source path has one.
                if (directoryPath.EndsWith("\\"))
                    directoryPath = directoryPath.Remove(directoryPath.Length - 1);

                // Extract the file name without the extension
                string filenameWithoutExtension =
                    Path.GetFileNameWithoutExtension(fullFilePath);

                // Extracts the file name and the file extension from a full file path.
                string fileName = Path.GetFileName(fullFilePath);

                // Iterate to find a unique file name extension made of a
                // three digit number.
                int count = 0;
                string newFilenameExtension = "";
                while (true)
                {
                    // "00#" pads to at least three digits: 0 gives "000", 42 gives "042", and 1234
                    // gives "1234".
                    newFilenameExtension = count.ToString("00#");

                    if (!File.Exists(
                        directoryPath + "\\" + filenameWithoutExtension
                        + "." + newFilenameExtension))
                    {
                        break;
                    }

                    count++;
                }

                // Construct the target
                string newFullFilePath = directoryPath + "\\" + filenameWithoutExtension
                                            + "." + newFilenameExtension;

                // Copy the file.
                File.Copy(fullFilePath, newFullFilePath, true);

                return newFullFilePath;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the active INI file and returns the value of the first line starting with
        /// "DATAPATH=", matched case-sensitively and with no leading spaces, minus one trailing
        /// backslash: "DATAPATH=C:\Data\" gives "C:\Data". A missing file or no such line gives an
        /// empty string.
        /// </summary>
        public static string CurrentINIDatapath
        {
            get
            {
                string datapathValue = "";

                string iniLocationFolder = IniFile;

                try
                {
                    string[] iniFileLines = File.ReadAllLines(iniLocationFolder);

                    for (int i = 0; i < iniFileLines.Length; i++)
                    {
                        if (iniFileLines[i].StartsWith("DATAPATH="))
                        {
                            // Removes the nine characters of "DATAPATH=".
                            datapathValue = iniFileLines[i].Remove(0, 9);

                            if (datapathValue.EndsWith(@"\"))
                            {
                                datapathValue = datapathValue.Remove(
                                    datapathValue.Length - 1);
                            }

                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // Do nothing...
                }

                return datapathValue;
            }
        }

        /// <summary>
        /// Same parsing as CurrentINIDatapath, for any given path. ManageINIFilesForm uses it to
        /// fill the data path column, so an unreadable file shows an empty cell.
        /// </summary>
        public static string GetDatapathFromFile(string fileName)
        {
            string datapathValue = "";

            try
            {
                string[] iniFileLines = File.ReadAllLines(fileName);

                for (int i = 0; i < iniFileLines.Length; i++)
                {
                    if (iniFileLines[i].StartsWith("DATAPATH="))
                    {
                        datapathValue = iniFileLines[i].Remove(0, 9);

                        if (datapathValue.EndsWith(@"\"))
                        {
                            datapathValue = datapathValue.Remove(
                                datapathValue.Length - 1);
                        }

                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Do nothing...
            }

            return datapathValue;
        }

        public static string VersionToDisplayableApplicationName(string version)
        {
            int buildNumber = 0;

            if (Int32.TryParse(version, out buildNumber))
            {
                // Major version N maps to year 1993 + N. For example, 20 gives "Sage 50 Accounting
                // R2013" and 17 gives "Zenvato Accounting R2010". A non-numeric input, or a year
                // before 2010, falls through to the generic name.
                int year = 1993 + buildNumber;

                string yearString = year.ToString();

                if (year >= 2013) return "Sage 50 Accounting R" + yearString;

                if (year >= 2010) return "Zenvato Accounting R" + yearString;
            }

            return "Zenvato Accounting Major Version " + version;
        }

        /// <summary>
        /// Int32.Parse throws on a non-numeric version, unlike VersionToDisplayableApplicationName,
        /// which falls back to a generic name; "25" gives a name ending in R2018.
        /// </summary>
        public static string VersionToDisplayableUtilityName(string version)
        {
            // We need to convert from version (major) to release date.
            int year = Int32.Parse(version) + 1993;

            return string.Format("Sage 50 Database Repair Utility R{0}", year);
        }
    }
}
