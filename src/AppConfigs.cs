using System.Configuration;

namespace IxroVik
{
	/// <summary>
	/// The settings in the appSettings section of the application's config file. A list is one
	/// setting whose items are separated by commas.
	/// </summary>
	public class AppConfigs
	{
		private static readonly AppConfigs _instance = new AppConfigs();

		public static AppConfigs Instance { get { return _instance; } }

		public string Sage50INIFileName { get { return Read("Sage50INIFileName"); } }
		public string Sage50ProcessName { get { return Read("Sage50ProcessName"); } }
		public string Sage50SmartPostingProcessNamePrefix { get { return Read("Sage50SmartPostingProcessNamePrefix"); } }
		public string Sage50SmartPostingServiceName { get { return Read("Sage50SmartPostingServiceName"); } }
		public string ZenvatoSmartPostingServiceName { get { return Read("ZenvatoSmartPostingServiceName"); } }
		public string[] AllKnownSmartPostingServiceNames { get { return ReadList("AllKnownSmartPostingServiceNames"); } }
		public string ActianZenServiceName { get { return Read("ActianZenServiceName"); } }
		public string ActianZenProcessName { get { return Read("ActianZenProcessName"); } }
		public string ActianZenExecutableName { get { return Read("ActianZenExecutableName"); } }
		public string ActianZenFileName { get { return Read("ActianZenFileName"); } }
		public string ActianZenPatchFileName { get { return Read("ActianZenPatchFileName"); } }
		public string DefaultNewDatapath { get { return Read("DefaultNewDatapath"); } }
		public string[] CompanyFilesToCheck { get { return ReadList("CompanyFilesToCheck"); } }

		private static string Read(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}

		private static string[] ReadList(string key)
		{
			return Read(key).Split(',');
		}
	}
}
