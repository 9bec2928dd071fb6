using System;
using System.Windows.Forms;

namespace ValbeRa
{
	static class Program
	{
		/// <summary>
		/// Starts the editor behind the licence check.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			PruefeLizenz();
			Application.Run(new MainForm());
		}

		/// <summary>
		/// The licence check: the program runs as Demo unless KeyCheck itself says otherwise.
		/// </summary>
		static void PruefeLizenz()
		{
			MainForm.ProgrammArt = "Demo";
			try
			{
				cVerData verData = new cVerData();
				verData.DataSaveMode = cVerData.SaveMode.BinaryFile;
				// The first start asks for the keys and writes the key file beside the program.
				verData.InitFirst();
				// No product data code ships; KeyCheck compares two machine marks.
				verData.KeyCheck("", 2);
				MainForm.ProgrammArt = verData.ProgramMode.ToString();
			}
			catch (Exception)
			{
				// Under Mono the check throws (WMI reads no processor id, the key file is not written):
				// the program stays Demo.
			}
		}
	}
}
