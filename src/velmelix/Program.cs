/*
 * Holds the application's paths and flags and starts the UI. The static initializers create a
 * Velmelix folder under Documents and another under AppData, and point the database and ini paths
 * into the AppData one. Main then runs MainForm with the command-line arguments.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace velmelix
{
	static class Program
	{
		public static string AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		public static string ProductName = "Velmelix";
		public static string StartupFolder = Application.StartupPath;
		public static string DocumentsFolder = MakeFolder(Environment.SpecialFolder.MyDocuments);
		public static string VelmelixActiveDataFolder = MakeFolder(Environment.SpecialFolder.ApplicationData);
		/// <summary>
		/// Initializers run in text order, so the folder above is already set here; moved above it,
		/// this would pass null to Path.Combine.
		/// </summary>
		public static string Velmelix_databaseFile = Path.Combine(VelmelixActiveDataFolder, "velmelix.db");
		public static string Velmelix_iniFile = Path.Combine(VelmelixActiveDataFolder, "velmelix.ini");
		public static string Crossmapzz_iniFile = Path.Combine(VelmelixActiveDataFolder, "crossmapzz.ini");
		public static bool Freeware = false;
		public static int versionInfo = 0;

		static string MakeFolder(Environment.SpecialFolder p_root)
		{
			string folder = Path.Combine(Environment.GetFolderPath(p_root), "Velmelix");
			Directory.CreateDirectory(folder);
			return folder;
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(args));
		}
	}
}
