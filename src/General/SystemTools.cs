using System.IO;

namespace IxroVik.General
{
    /// <summary>
    /// Checks on what is installed on this computer.
    /// </summary>
    public class SystemTools
    {
        /// <summary>
        /// True when the engine's executable, the file that StartActianZen launches, stands in
        /// the bin directory. Only the file system is asked, so this never throws where the
        /// service manager is not available.
        /// </summary>
        public static bool ActianZenIsInstalled
        {
            get
            {
                return File.Exists(
                    AccountingConfig.ActianZenBinDirectory + "\\" + AppConfigs.Instance.ActianZenExecutableName);
            }
        }
    }
}
