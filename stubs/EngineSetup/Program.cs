// Stand-in for the database engine's setup program, a third party's installer that can't be had
// here. It does what the repair procedures ask of it: with the uninstall switch (/x) it removes
// the engine's executable from the engine's bin directory; without it, it puts one there.
using System;
using System.IO;

namespace EngineSetup
{
	static class Program
	{
		static int Main(string[] args)
		{
			string binDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Actian\Zen\bin";
			string engineExecutable = binDirectory + @"\w3dbsmgr.exe";

			if (Array.Exists(args, arg => arg.Equals("/x", StringComparison.OrdinalIgnoreCase)))
			{
				File.Delete(engineExecutable);
				Console.WriteLine("Removed " + engineExecutable);
			}
			else
			{
				Directory.CreateDirectory(binDirectory);
				File.WriteAllText(engineExecutable, "");
				Console.WriteLine("Installed " + engineExecutable);
			}
			return 0;
		}
	}
}
