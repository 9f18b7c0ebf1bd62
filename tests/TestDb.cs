using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SeldeVel.Tests
{
	// The test database: db/setup.sh on 127.0.0.1 and port EST_PORT (3306 when unset).
	static class TestDb
	{
		public static readonly string Port = Environment.GetEnvironmentVariable("EST_PORT") ?? "3306";
		public static readonly string Server = "127.0.0.1," + Port;
		public static readonly string Root = FindRoot();

		static string FindRoot()
		{
			var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(d.FullName, "SeldeVel.csproj")))
				d = d.Parent;
			return d.FullName;
		}

		// Starts the server when it is down and reloads estdb.
		public static void Reset()
		{
			var si = new ProcessStartInfo("bash", "db/setup.sh --reset") { WorkingDirectory = Root, UseShellExecute = false };
			si.EnvironmentVariables["EST_PORT"] = Port;
			using (var p = Process.Start(si)) {
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new Exception("db/setup.sh --reset failed (" + p.ExitCode + ")");
			}
		}
	}

	static class TestGrid
	{
		// A left click on the first cell of a grid row, as a user clicks it.
		public static void ClickRow(DataGrid g, int row)
		{
			var r = g.GetCellBounds(row, 0);
			var a = new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { a });
		}
	}
}
