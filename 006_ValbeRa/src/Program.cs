using System;
using System.Windows.Forms;

namespace ValbeRa
{
	static class Program
	{
		/// <summary>
		/// Starts the editor.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
