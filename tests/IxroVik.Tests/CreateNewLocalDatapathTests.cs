using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxroVik.FastFixProcedures;
using IxroVik.General;
using IxroVik.GUI;
using Xunit;

namespace IxroVik.Tests
{
	public class CreateNewLocalDatapathTests
	{
		private static readonly string Folder = Path.Combine(Path.GetTempPath(), "IxroVik.Tests");

		[Fact]
		public void NewDatapathWithACompany_PointsTheIniFileAtIt()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				machine.Put(Machine.IniFile, "[Zenvato]\r\nDATAPATH=C:\\Old\\\r\n");
				string company = Company(machine, "ACME", "COMPANY.DAT", "CHART.DAT", "Reports/May.txt");
				string datapath = Path.Combine(Folder, "NewData");

				string status = Machine.Run(form, 2, dialog =>
				{
					if (dialog is CreateNewLocalDatapathOptions)
					{
						Machine.Find<TextBox>(dialog, "newDatapathTextBox").Text = datapath;
						Machine.Find<TextBox>(dialog, "companyToCopyTextBox").Text = company;
					}
					Machine.ClickOK(dialog);
				});

				Assert.Equal("Successful", status);
				Assert.Equal(datapath, AccountingConfig.CurrentINIDatapath);
				Assert.Contains("DATAPATH=C:\\Old\\", File.ReadAllText(Machine.IniFile.Replace(".ini", ".000")));
				Assert.True(File.Exists(Path.Combine(datapath, "placeholder.txt")));
				Assert.True(File.Exists(Path.Combine(datapath, "ACME", "COMPANY.DAT")));
				Assert.True(File.Exists(Path.Combine(datapath, "ACME", "Reports", "May.txt")));
			}
		}

		[Fact]
		public void EmptyNewDatapath_FailsAtTheFolderStep_AndLeavesTheIniFile()
		{
			using (var machine = new Machine())
			using (var form = new AppForm())
			{
				machine.Put(Machine.IniFile, "DATAPATH=C:\\Old\\\r\n");
				var procedure = new CreateNewLocalDatapath(form) { NewLocalDataPath = "", CompanyToCopy = "" };

				Assert.Equal(RepairProcedure.ResultCode.Failed, procedure.Start());
				Assert.Contains("Creating new datapath folder... FAILED", Machine.Log(form));
				Assert.Equal("DATAPATH=C:\\Old\\\r\n", File.ReadAllText(Machine.IniFile));
			}
		}

		[Fact]
		public void OptionsDialog_RejectsAFolderWithFiles_AndACompanyLackingAFile()
		{
			using (var machine = new Machine())
			using (var dialog = new CreateNewLocalDatapathOptions())
			{
				TextBox newDatapath = Machine.Find<TextBox>(dialog, "newDatapathTextBox");
				TextBox companyToCopy = Machine.Find<TextBox>(dialog, "companyToCopyTextBox");
				string complete = Company(machine, "Complete", "COMPANY.DAT", "CHART.DAT");

				newDatapath.Text = Path.Combine(Folder, "Empty");
				companyToCopy.Text = complete;
				Assert.Equal(complete, dialog.CompanyToCopy);
				Assert.Equal(newDatapath.Text, dialog.NewDatapath);

				companyToCopy.Text = Company(machine, "Partial", "COMPANY.DAT");
				Assert.Equal("", dialog.CompanyToCopy);

				companyToCopy.Text = complete;
				newDatapath.Text = complete;
				Assert.Equal("", dialog.NewDatapath);
			}
		}

		[Fact]
		public void ManageIniFiles_MakeActive_SwapsTheTwoFiles()
		{
			using (var machine = new Machine())
			using (var manage = new ManageINIFilesForm())
			{
				machine.Put(Machine.IniFile, "DATAPATH=C:\\Active\\");
				string copy = machine.Put(Machine.IniFile.Replace(".ini", ".000"), "DATAPATH=C:\\Copy\\");

				manage.Show();
				ListView list = Machine.Find<ListView>(manage, "iniFileListView");
				list.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith(".000")).Selected = true;
				Machine.Find<Button>(manage, "makeActiveButton").PerformClick();

				Assert.Equal("DATAPATH=C:\\Copy\\", File.ReadAllText(Machine.IniFile));
				Assert.Equal("DATAPATH=C:\\Active\\", File.ReadAllText(copy));
			}
		}

		[Fact]
		public void ManageIniFiles_TakesNamesInAnyLetterCase()
		{
			using (var machine = new Machine())
			using (var manage = new ManageINIFilesForm())
			{
				string active = machine.Put(Machine.IniFile.Replace(".ini", ".INI"), "DATAPATH=C:\\Active\\");
				string folder = Path.GetDirectoryName(active);
				machine.Put(Path.Combine(folder, Path.GetFileName(Machine.IniFile).ToUpper().Replace(".INI", ".000")), "DATAPATH=C:\\Copy\\");

				manage.Show();
				ListView list = Machine.Find<ListView>(manage, "iniFileListView");
				list.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith(".INI")).Selected = true;
				Machine.Find<Button>(manage, "makeActiveButton").PerformClick();
				Machine.Find<Button>(manage, "deleteButton").PerformClick();
				Assert.Equal(new[] { "DATAPATH=C:\\Active\\", "DATAPATH=C:\\Copy\\" }, Directory.GetFiles(folder).Select(File.ReadAllText).OrderBy(t => t));

				list.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith(".000")).Selected = true;
				Machine.Find<Button>(manage, "makeActiveButton").PerformClick();
				Assert.Equal("DATAPATH=C:\\Copy\\", File.ReadAllText(Machine.IniFile));
				Assert.Equal("DATAPATH=C:\\Active\\", File.ReadAllText(Machine.IniFile.Replace(".ini", ".000")));
			}
		}

		/// <summary>
		/// A company folder holding the given files.
		/// </summary>
		private static string Company(Machine machine, string name, params string[] files)
		{
			string company = machine.MakeFolder(Path.Combine(Folder, name));
			foreach (string file in files) machine.Put(Path.Combine(company, file), "data");
			return company;
		}
	}
}
