using System;
using System.Windows.Forms;
using IxroVik.GUI;

namespace IxroVik
{
	/// <summary>
	/// The application's entry point.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new AppForm());
		}
	}
}
