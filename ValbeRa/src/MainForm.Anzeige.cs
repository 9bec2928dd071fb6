using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using ValbeRa.Properties;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		/// <summary>
		/// The open project (projects\&lt;projektName&gt;.projekt); projektName is empty while it is unsaved.
		/// </summary>
		private XmlDocument projektDoc;
		private string projektName = string.Empty;
		/// <summary>
		/// Folder below layouts\ whose content the layout list shows; empty for layouts\ itself.
		/// </summary>
		private string layoutFolder = string.Empty;

		public MainForm()
		{
			InitializeComponent();
		}

		public bool PreFilterMessage(ref Message m)
		{
			return false;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			foreach (string ordner in new string[] { "layouts", "pool", "projects" })
			{
				Directory.CreateDirectory(Path.Combine(Application.StartupPath, ordner));
			}
			m_Appointments = new List<Calendar.Appointment>();
			dayView1.StartDate = DateTime.Today;
			SetzeKalender();
			NeuesProjekt();
			LadeProjektListe();
			LadeLayoutListe();
		}

		private static string Pfad(params string[] teile)
		{
			string pfad = Application.StartupPath;
			foreach (string teil in teile)
			{
				pfad = Path.Combine(pfad, teil);
			}
			return pfad;
		}

		private string ProjektDatei(string name)
		{
			return Pfad("projects", name + ".projekt");
		}

		/// <summary>
		/// Days shown and working hours of the calendar come from the settings.
		/// </summary>
		private void SetzeKalender()
		{
			dayView1.DaysToShow = Math.Max(1, Settings.Default.Days);
			dayView1.WorkingHourStart = Settings.Default.StartHour;
			dayView1.WorkingHourEnd = Settings.Default.EndHour;
			LadeTermine();
		}

		/// <summary>
		/// An empty, unsaved project whose begin and end are the working hours of the settings.
		/// </summary>
		private void NeuesProjekt()
		{
			projektDoc = new XmlDocument();
			XmlElement root = projektDoc.CreateElement("Projekt");
			root.SetAttribute("begin", Settings.Default.StartHour + ":" + Settings.Default.StartMinutes.ToString("00"));
			root.SetAttribute("end", Settings.Default.EndHour + ":" + Settings.Default.EndMinutes.ToString("00"));
			projektDoc.AppendChild(root);
			projektName = string.Empty;
			ProjektGeladen();
		}

		private void LadeProjekt(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(ProjektDatei(name));
			projektDoc = doc;
			projektName = name;
			ProjektGeladen();
		}

		private void ProjektGeladen()
		{
			ZeigeProjektName();
			LadePlayerListe();
			LadeTermine();
		}

		/// <summary>
		/// The project as it is now counts as unchanged under projektName.
		/// </summary>
		private void ZeigeProjektName()
		{
			isChangedStatus = false;
			kHeaderGroupGlobal.ValuesSecondary.Heading = projektName;
			toolStripStatusLabel1.Text = projektName;
		}

		private void LadeProjektListe()
		{
			listViewProject.Items.Clear();
			foreach (FileInfo fi in new DirectoryInfo(Pfad("projects")).GetFiles("*.projekt"))
			{
				ListViewItem item = listViewProject.Items.Add(Path.GetFileNameWithoutExtension(fi.Name), 0);
				item.SubItems.Add(fi.LastWriteTime.ToString("g"));
				item.SubItems.Add((fi.Length / 1024 + 1) + " KB");
				item.Selected = item.Text == projektName;
			}
		}

		private void LadePlayerListe()
		{
			listViewPlayers.Items.Clear();
			foreach (XmlNode player in projektDoc.DocumentElement.SelectNodes("child::Player"))
			{
				ListViewItem item = listViewPlayers.Items.Add(player.Attributes["name"].Value, 0);
				item.SubItems.Add(player.Attributes["ip"].Value);
			}
		}

		/// <summary>
		/// Lists the subfolders, layouts (.lot) and groups (.grp) of the current layout folder.
		/// </summary>
		private void LadeLayoutListe()
		{
			listViewLayouts.Items.Clear();
			DirectoryInfo ordner = new DirectoryInfo(Pfad("layouts", layoutFolder));
			foreach (DirectoryInfo di in ordner.GetDirectories())
			{
				ListViewItem item = listViewLayouts.Items.Add(di.Name, (int)ImageArt.Folder);
				item.SubItems.Add("Folder");
				item.SubItems.Add(di.LastWriteTime.ToString("g"));
				item.SubItems.Add("");
			}
			foreach (FileInfo fi in ordner.GetFiles())
			{
				ImageArt bildArt;
				if (fi.Extension == ".lot")
				{
					bildArt = ImageArt.Layout;
				}
				else if (fi.Extension == ".grp")
				{
					bildArt = ImageArt.Group;
				}
				else
				{
					continue;
				}
				ListViewItem item = listViewLayouts.Items.Add(Path.GetFileNameWithoutExtension(fi.Name), (int)bildArt);
				item.SubItems.Add(bildArt.ToString());
				item.SubItems.Add(fi.LastWriteTime.ToString("g"));
				item.SubItems.Add((fi.Length / 1024 + 1) + " KB");
			}
			kHeaderGroupLayout.ValuesSecondary.Heading = "layouts\\" + layoutFolder;
			ZeigeVorschau();
		}

		/// <summary>
		/// Kind of the selected entry of the layout list, or -1 when none is selected.
		/// </summary>
		private int GewaehlteArt()
		{
			return listViewLayouts.SelectedItems.Count > 0 ? listViewLayouts.SelectedItems[0].ImageIndex : -1;
		}

		/// <summary>
		/// Shows the selected layout in the preview, scaled to the preview panel.
		/// </summary>
		private void ZeigeVorschau()
		{
			layoutView.Rootpfad = Pfad("layouts", layoutFolder);
			layoutView.Layoutfile = GewaehlteArt() == (int)ImageArt.Layout ? listViewLayouts.SelectedItems[0].Text : "";
			if (layoutView.Layoutfile != "")
			{
				layoutView.LeseLayout();
				Size platz = kryptonPanelLayoutView.ClientSize - new Size(20, 20);
				if (layoutView.Horizontal > 0 && layoutView.Vertikal > 0 && platz.Width > 0 && platz.Height > 0)
				{
					// LayoutView divides layout units by Faktor.
					layoutView.Faktor = Math.Max((double)layoutView.Horizontal / platz.Width, (double)layoutView.Vertikal / platz.Height);
					layoutView.Size = new Size((int)(layoutView.Horizontal / layoutView.Faktor), (int)(layoutView.Vertikal / layoutView.Faktor));
				}
			}
			layoutView.Visible = layoutView.Layoutfile != "";
			layoutView.Invalidate();
		}

		/// <summary>
		/// Rebuilds the calendar's appointments from the project's events for the days shown: a daily
		/// event on each of its ticked weekdays, a once event on its day.
		/// </summary>
		private void LadeTermine()
		{
			if (m_Appointments == null || projektDoc == null)
			{
				return;
			}
			m_Appointments.Clear();
			string[] tage = { "so", "mo", "di", "mi", "do", "fr", "sa" };
			for (int i = 0; i < dayView1.DaysToShow; i++)
			{
				DateTime tag = dayView1.StartDate.Date.AddDays(i);
				foreach (XmlNode ev in projektDoc.DocumentElement.SelectNodes("child::Event"))
				{
					bool einmal = ev.Attributes["art"].Value == "once";
					if (einmal ? ev.Attributes["day"].Value != tag.ToString("yyyy-M-d") : ev.Attributes[tage[(int)tag.DayOfWeek]].Value != "true")
					{
						continue;
					}
					string[] zeit = ev.Attributes["start"].Value.Split(':');
					Calendar.Appointment termin = new Calendar.Appointment();
					termin.StartDate = tag.AddHours(int.Parse(zeit[0])).AddMinutes(int.Parse(zeit[1]));
					termin.EndDate = termin.StartDate.AddMinutes(30);
					termin.Title = ev.Attributes["name"].Value;
					termin.Color = einmal ? Color.Red : Color.LightGreen;
					termin.Tag = ev;
					m_Appointments.Add(termin);
				}
			}
			dayView1.Invalidate();
		}

		private void dayView1_ResolveAppointments(object sender, Calendar.ResolveAppointmentsEventArgs args)
		{
			foreach (Calendar.Appointment termin in m_Appointments)
			{
				if (termin.StartDate >= args.StartDate && termin.StartDate < args.EndDate)
				{
					args.Appointments.Add(termin);
				}
			}
		}

		private void listViewLayouts_SelectedIndexChanged(object sender, EventArgs e)
		{
			ZeigeVorschau();
		}

		private void kryptonPanelLayoutView_Resize(object sender, EventArgs e)
		{
			ZeigeVorschau();
		}
	}
}
