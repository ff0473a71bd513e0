using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxroVik.General;
using IxroVik.GUI;
using Xunit;

// The tests share the machine's folders, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxroVik.Tests
{
	/// <summary>
	/// Puts files and processes where the program looks for them: Mono's folders, and the
	/// program's Dependencies folder under Application.StartupPath, which is the test host's
	/// folder. Dispose removes what it put.
	/// </summary>
	internal sealed class Machine : IDisposable
	{
		public static string IniFile { get { return Local(AccountingConfig.IniFile); } }
		public static string EngineExecutable
		{
			get { return Local(AccountingConfig.ActianZenBinDirectory + "\\" + AppConfigs.Instance.ActianZenExecutableName); }
		}

		private readonly List<string> _files = new List<string>();
		private readonly List<string> _folders = new List<string>();
		private readonly List<Process> _processes = new List<Process>();

		public Machine()
		{
			string testFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			if (testFolder == Application.StartupPath) return;
			foreach (string file in Directory.GetFiles(Path.Combine(testFolder, "Dependencies"), "*", SearchOption.AllDirectories))
				Put(Application.StartupPath + file.Substring(testFolder.Length), File.ReadAllBytes(file));
		}

		/// <summary>
		/// Gives a path of the program's, with backslashes, as this system writes it.
		/// </summary>
		public static string Local(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public string Put(string path, string text)
		{
			return Put(path, System.Text.Encoding.ASCII.GetBytes(text));
		}

		public string Put(string path, byte[] content)
		{
			path = Local(path);
			MakeFolder(Path.GetDirectoryName(path));
			if (!File.Exists(path)) _files.Add(path);
			File.WriteAllBytes(path, content);
			return path;
		}

		public string MakeFolder(string folder)
		{
			folder = Local(folder);
			if (!Directory.Exists(folder))
			{
				MakeFolder(Path.GetDirectoryName(folder));
				Directory.CreateDirectory(folder);
				_folders.Add(folder);
			}
			return folder;
		}

		/// <summary>
		/// Starts a process that the system lists under the given name.
		/// </summary>
		public void StartProcess(string name)
		{
			string program = Put(Path.Combine(MakeFolder(Path.Combine(Path.GetTempPath(), "IxroVik.Tests")), name), File.ReadAllBytes("/bin/sleep"));
			Process.Start("chmod", "+x " + program).WaitForExit();
			_processes.Add(Process.Start(program, "60"));
		}

		public void Dispose()
		{
			foreach (Process process in _processes) process.Kill();
			foreach (Process process in _processes) process.WaitForExit();
			foreach (string file in _files) File.Delete(file);
			foreach (string folder in Enumerable.Reverse(_folders)) Directory.Delete(folder, true);
		}

		/// <summary>
		/// Runs action; each modal dialog that it opens is handed to answer (by default its OK
		/// button is clicked). Returns the dialogs' types.
		/// </summary>
		public static List<string> Answering(Action action, Action<Form> answer = null)
		{
			var dialogs = new List<string>();
			var answered = new HashSet<Form>();
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
					{
						dialogs.Add(form.GetType().Name);
						(answer ?? ClickOK)(form);
					}
				};
				timer.Start();
				action();
			}
			return dialogs;
		}

		public static void ClickOK(Form form)
		{
			Find<Button>(form, "OK").PerformClick();
		}

		/// <summary>
		/// The control that the form holds under this name, or with this text.
		/// </summary>
		public static T Find<T>(Control form, string nameOrText) where T : Control
		{
			return All(form).OfType<T>().First(c => c.Name == nameOrText || c.Text == nameOrText);
		}

		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child)) yield return grandChild;
			}
		}

		/// <summary>
		/// Raises an event as the control does when the user acts, e.g. Raise(button, "OnClick", EventArgs.Empty).
		/// </summary>
		public static void Raise(Control control, string onEvent, EventArgs e)
		{
			control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
				.Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Clicks the Run button of a row of the main window's grid, answers the dialogs that
		/// follow, and returns the row's status.
		/// </summary>
		public static string Run(AppForm form, int row, Action<Form> answer = null)
		{
			DataGridView grid = Find<DataGridView>(form, "fixOptionsDataGridView");
			Answering(() => Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs((int)GridColumn.FIX_BUTTON, row)), answer);
			return (string)grid.Rows[row].Cells[(int)GridColumn.FIX_STATUS].Value;
		}

		public static string Log(AppForm form)
		{
			return Find<TextBox>(form, "resultLogTextBox").Text;
		}
	}
}
