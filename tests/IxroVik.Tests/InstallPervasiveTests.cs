using IxroVik.FastFixProcedures;
using IxroVik.General;
using IxroVik.GUI;
using Xunit;

namespace IxroVik.Tests
{
	public class InstallPervasiveTests
	{
		private const int InstallRow = 1;

		[Fact]
		public void AlreadyInstalled_IsSuccessful_AndSaysSo()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				machine.Put(Machine.EngineExecutable, "");

				Assert.Equal("Successful", Machine.Run(form, InstallRow));
				Assert.Contains("Actian Zen is already installed.", Machine.Log(form));
			}
		}

		[Fact]
		public void AccountingApplicationNotSupported_FailsWithoutDialog()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				// An INI file of another release than the supported one.
				machine.Put(AccountingConfig.IniFileLocation + "\\Zenvato240.ini", "DATAPATH=C:\\Data\\");
				RepairProcedure.ResultCode result = RepairProcedure.ResultCode.Success;

				var dialogs = Machine.Answering(() => result = new InstallPervasive(form).Start());

				Assert.Equal(RepairProcedure.ResultCode.Failed, result);
				Assert.Contains("Checking accounting application... FAILED", Machine.Log(form));
				Assert.Empty(dialogs);
			}
		}

		[Fact]
		public void AccountingApplicationRunning_StopsAtTheProcessCheck()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				machine.Put(Machine.IniFile, "DATAPATH=C:\\Data\\");
				machine.StartProcess(AppConfigs.Instance.Sage50ProcessName);

				Assert.Equal("ConflictingProcessesRunning", Machine.Run(form, InstallRow));
				Assert.Contains("Checking accounting application... OK", Machine.Log(form));
				Assert.Contains("Checking for the accounting application... FAILED", Machine.Log(form));
				Assert.DoesNotContain("Installing Actian Zen", Machine.Log(form));
			}
		}
	}
}
