using System;
using System.Linq;
using System.Windows.Forms;
using IxroVik.GUI;
using Xunit;

namespace IxroVik.Tests
{
	public class AppFormTests
	{
		[Fact]
		public void Start_ListsTheThreeProceduresWithRunAndTheInitialStatus()
		{
			using (var form = new AppForm())
			{
				DataGridView grid = Machine.Find<DataGridView>(form, "fixOptionsDataGridView");

				Assert.Equal(
					new[] { "Remove Actian Zen", "Install Actian Zen", "Create New Local Datapath" },
					grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[(int)GridColumn.FIX_NAME].Value));
				Assert.All(grid.Rows.Cast<DataGridViewRow>(), r =>
				{
					Assert.Equal("Run", r.Cells[(int)GridColumn.FIX_BUTTON].Value);
					Assert.Equal("Not run", r.Cells[(int)GridColumn.FIX_STATUS].Value);
				});
			}
		}

		[Fact]
		public void Log_ShowsWrittenLines_CopiesToClipboard_AndClears()
		{
			using (var form = new AppForm())
			{
				ILogMessageWriter writer = form;
				writer.Write("Step... ");
				writer.WriteLine("OK");
				Assert.Equal("Step... OK\r\n", Machine.Log(form));

				Machine.Raise(Machine.Find<Button>(form, "copyToClipboardButton"), "OnClick", EventArgs.Empty);
				Assert.Equal("Step... OK\r\n", Clipboard.GetText());

				Machine.Raise(Machine.Find<Button>(form, "clearButton"), "OnClick", EventArgs.Empty);
				Assert.Equal("", Machine.Log(form));
			}
		}

		[Fact]
		public void About_ShowsTitleVersionAndCopyright_AndOKClosesIt()
		{
			using (var form = new AppForm())
			{
				string shown = null;
				var dialogs = Machine.Answering(
					() => Machine.Raise(Machine.Find<Button>(form, "aboutButton"), "OnClick", EventArgs.Empty),
					about =>
					{
						shown = string.Join("|", new[] { "titleLabel", "versionLabel", "copyrightLabel" }.Select(n => Machine.Find<Label>(about, n).Text));
						Machine.ClickOK(about);
					});

				Assert.Equal(new[] { "AboutForm" }, dialogs);
				Assert.Equal("Sage Database Repair Utility|Version 1.0.0.0|Copyright © 2023 Sage, Inc. All Rights Reserved.", shown);
			}
		}
	}
}
