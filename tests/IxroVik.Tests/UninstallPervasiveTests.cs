/*
 * Tests the uninstall procedure both ways: with the engine executable present, running it removes
 * the file and logs success; with nothing present, it succeeds without attempting removal.
 */
using System.IO;
using IxroVik.FastFixProcedures;
using IxroVik.GUI;
using Xunit;

namespace IxroVik.Tests
{
	public class UninstallPervasiveTests
	{
		[Fact]
		public void Installed_TheSetupProgramRemovesTheEngine()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				// Creating the engine executable makes the procedure treat the engine as
				// installed.
				machine.Put(Machine.EngineExecutable, "");

				Assert.Equal("Successful", Machine.Run(form, 0));
				Assert.False(File.Exists(Machine.EngineExecutable));
				Assert.Contains("Removing Actian Zen... OK", Machine.Log(form));
				// The log must end with the success banner, so nothing is logged after it.
				Assert.EndsWith("PROCESS SUCCESSFUL\r\n========================================================\r\n\r\n", Machine.Log(form));
			}
		}

		[Fact]
		public void NotInstalled_IsSuccessful_AndRunsNothing()
		{
			using (new Machine())
			using (var form = new AppForm())
			{
				// Start is called directly on the procedure here, rather than through Machine.Run.
				Assert.Equal(RepairProcedure.ResultCode.Success, new UninstallPervasive(form).Start());
				Assert.Contains("Actian Zen is not installed.", Machine.Log(form));
				Assert.DoesNotContain("Removing Actian Zen", Machine.Log(form));
			}
		}
	}
}
