using System;
using System.Windows.Forms;

namespace ReportingExample
{
	/// <summary>
	/// Does the DMS's part: the DMS creates Form1 through COM, hands it the ten ';'-separated
	/// fields and shows it. The fields come as the first command-line argument.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			var form = new Reporting.Form1();
			form.setParameters(args[0]);
			Application.Run(form);
		}
	}
}
