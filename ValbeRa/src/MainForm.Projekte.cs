/*
 * Runs the main form's project, event and pane commands. Ribbon buttons, context menus and tool
 * strip items all route to a few helpers that save, open, create or delete projects, edit or
 * remove events, start the player and collapse panes. These helpers share projektDoc (the
 * project's XML), projektName (empty while the project has no file) and isChangedStatus, which
 * edits set. FrageSpeichern runs first on every path that would replace the current project,
 * including closing the form. Paths that create, save or remove project files reload the project
 * list afterwards.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ValbeRa.Properties;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		/// <summary>
		/// Normal height of one half hour in the day view; the zoom button doubles it (36) and the
		/// normal view sets it back.
		/// </summary>
		private const int HalbeStundeHoehe = 18;

		/// <summary>
		/// Asks about unsaved changes of the project: Yes saves, No discards; false means stay (Cancel or save aborted).
		/// </summary>
		private bool FrageSpeichern()
		{
			// Nothing unsaved: the caller may go on without a question.
			if (!isChangedStatus)
			{
				return true;
			}
			DialogResult antwort = MessageBox.Show("Save the changes of the project?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// SpeichereProjekt runs only on Yes, and a failed or aborted save (Save As cancelled)
			// gives false. Cancel, or closing the box, also gives false.
			return antwort == DialogResult.No || (antwort == DialogResult.Yes && SpeichereProjekt());
		}

		private bool SpeichereProjekt()
		{
			// A project without a file goes through Save As, which sets projektName and calls back
			// here, so the detour runs at most once.
			if (projektName == "")
			{
				return SpeichereProjektAls();
			}
			// The XML is written to the file that ProjektDatei builds from the name; title and
			// project list are refreshed because the name may be new.
			projektDoc.Save(ProjektDatei(projektName));
			ZeigeProjektName();
			LadeProjektListe();
			return true;
		}

		private bool SpeichereProjektAls()
		{
			// The dialog starts in the projects folder with the .projekt extension, and its
			// FileName is taken as the project name that ProjektDatei turns into a path.
			using (saveFixDialog dialog = new saveFixDialog())
			{
				dialog.setzeText("Save project as");
				dialog.TargetPath = Pfad("projects");
				dialog.FileExtension = ".projekt";
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				// The name changes only after OK, so a cancel keeps the old name and the method
				// returns false.
				projektName = dialog.FileName;
			}
			return SpeichereProjekt();
		}

		private void OeffneProjekt(string name)
		{
			// The current project is replaced only after the user has saved or discarded it.
			if (FrageSpeichern())
			{
				LadeProjekt(name);
				LadeProjektListe();
			}
		}

		private void OeffneProjektDialog()
		{
			openFileProject.Filter = "Project (*.projekt)|*.projekt";
			openFileProject.InitialDirectory = Pfad("projects");
			if (openFileProject.ShowDialog() == DialogResult.OK)
			{
				// Only the bare name is kept, for example …\projects\Demo.projekt gives Demo, so
				// ProjektDatei decides which folder is read.
				OeffneProjekt(Path.GetFileNameWithoutExtension(openFileProject.FileName));
			}
		}

		private void NeuesProjektFragen()
		{
			if (FrageSpeichern())
			{
				NeuesProjekt();
				LadeProjektListe();
			}
		}

		private void LoescheProjekt()
		{
			// Nothing selected: nothing to delete.
			if (listViewProject.SelectedItems.Count == 0)
			{
				return;
			}
			string name = listViewProject.SelectedItems[0].Text;
			if (MessageBox.Show("Delete the project " + name + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				File.Delete(ProjektDatei(name));
				// Deleting the open project replaces it with a new one, and its unsaved changes
				// are dropped without asking.
				if (name == projektName)
				{
					NeuesProjekt();
				}
				LadeProjektListe();
			}
		}

		/// <summary>
		/// Opens NewEvent for a new event (termin null: the selected layout or group) or for the given appointment.
		/// Event names are relative to layouts\ (folder\name.lot), as startPlayer and player read them.
		/// </summary>
		private void OeffneTermin(Calendar.Appointment termin)
		{
			// For a new event, the kind and name come from the layouts list. Entries ranked above
			// ImageArt.Folder (layouts, groups) supply a name; otherwise the name stays empty.
			bool gruppe = GewaehlteArt() == (int)ImageArt.Group;
			string name = GewaehlteArt() > (int)ImageArt.Folder ? listViewLayouts.SelectedItems[0].Text : "";
			string ordner = layoutFolder;
			// An existing event takes all of this from the name attribute of its XML node instead
			// of the list.
			if (termin != null)
			{
				name = ((XmlNode)termin.Tag).Attributes["name"].Value;
				gruppe = name.EndsWith(".grp");
				// For example, "Shop\Sale.grp" gives gruppe true, i = 4, ordner "Shop" and name
				// "Sale". Without a backslash, i is -1, ordner is "" and Substring(0) keeps the
				// whole name.
				int i = name.LastIndexOf('\\');
				ordner = i < 0 ? "" : name.Substring(0, i);
				name = Path.GetFileNameWithoutExtension(name.Substring(i + 1));
			}
			using (NewEvent dialog = new NewEvent())
			{
				dialog.XmlDoc = projektDoc;
				// Rootfolder is the full path of the folder below layouts, and Applayoutfolder is
				// the same folder relative to it.
				dialog.Rootfolder = Pfad("layouts", ordner);
				dialog.Applayoutfolder = ordner;
				dialog.Oart = gruppe ? ObjectArt.Group : ObjectArt.Layout;
				dialog.SelectedLayout = name;
				// Editing passes the event's start time and color; a new event keeps the dialog's
				// defaults.
				if (termin != null)
				{
					dialog.NeuEvent = false;
					dialog.StartTime = termin.StartDate;
					dialog.EventColor = termin.Color;
				}
				// The dialog was handed projektDoc itself. After OK the project is marked changed
				// and LadeTermine rebuilds the calendar from it.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					isChangedStatus = true;
					LadeTermine();
				}
			}
		}

		private void LoescheTermin()
		{
			if (dayView1.SelectedAppointment != null)
			{
				// Each appointment's Tag is its event node in projektDoc. Removing the node and
				// reloading the calendar deletes the event.
				XmlNode ev = (XmlNode)dayView1.SelectedAppointment.Tag;
				ev.ParentNode.RemoveChild(ev);
				isChangedStatus = true;
				LadeTermine();
			}
		}

		private void StarteSpieler()
		{
			// A project without a name or with unsaved changes must be saved first. Answering No,
			// or a save that does not succeed, cancels the start, because the player reads the
			// saved file.
			if ((projektName == "" || isChangedStatus) && (MessageBox.Show("The project must be saved before the player starts. Save it now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || !SpeichereProjekt()))
			{
				return;
			}
			// The player dialog gets the project file path and the program folder.
			using (startPlayer spieler = new startPlayer(ProjektDatei(projektName), Application.StartupPath))
			{
				spieler.ShowDialog();
			}
		}

		private void ZeigeEinstellungen()
		{
			using (NewGlobals dialog = new NewGlobals())
			{
				// Only after OK is the calendar set up again by SetzeKalender.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					SetzeKalender();
				}
			}
		}

		private void ZeigeOrdnerVerwaltung()
		{
			string wurzel = Pfad("layouts");
			folderBrowserDialog.SelectedPath = Pfad("layouts", layoutFolder);
			// Only a folder inside the layouts root is taken. Its part after the root, trimmed of
			// slashes, becomes layoutFolder: …\layouts\Shop\A gives Shop\A, and the root itself
			// gives "".
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK && folderBrowserDialog.SelectedPath.StartsWith(wurzel))
			{
				layoutFolder = folderBrowserDialog.SelectedPath.Substring(wurzel.Length).Trim('\\', '/');
			}
			// The list is reloaded even after Cancel or a folder outside the root.
			LadeLayoutListe();
		}

		private void ZeigeHilfe()
		{
			MessageBox.Show("No help is installed.", "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Collapses a pane to its header (groesse keeps the size to restore) or restores it.
		/// </summary>
		private void KlappeBereich(SplitContainer teiler, ButtonSpec knopf, ref int groesse, int klein, FixedPanel fest)
		{
			// IsSplitterFixed doubles as the collapsed flag: a free splitter means the pane is
			// open and this call collapses it.
			bool zu = !teiler.IsSplitterFixed;
			if (zu)
			{
				// The open size goes into the caller's field through ref, so each pane restores
				// its own size.
				groesse = teiler.SplitterDistance;
			}
			teiler.IsSplitterFixed = zu;
			// Fixing the collapsed panel keeps it at its header size when the form is resized.
			teiler.FixedPanel = zu ? fest : FixedPanel.None;
			// For example, open at 240 with klein 25: collapsing stores 240 and sets 25, and the
			// next call sets 240 again.
			teiler.SplitterDistance = zu ? klein : groesse;
			knopf.Text = zu ? "+" : "-";
			knopf.ToolTipTitle = zu ? "Expand" : "Collapse";
		}

		private static int KopfHoehe(KryptonHeaderGroup gruppe)
		{
			// Header height is the group's height minus its inner panel's height, for example 200
			// - 175 = 25.
			return gruppe.Height - gruppe.Panel.Height;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled when the user picks Cancel or saving does not succeed.
			e.Cancel = !FrageSpeichern();
		}

		private void QATExitButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonSpecAppExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonSpecAppHelp_Click(object sender, EventArgs e)
		{
			ZeigeHilfe();
		}

		/// <summary>
		/// The button of the overview pane collapses the left side.
		/// </summary>
		private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
		{
			KlappeBereich(kryptonSplitContainer1, buttonSpecHeaderGroup2, ref _widthLeftRight, KopfHoehe(kHeaderGroupGlobal), FixedPanel.Panel1);
		}

		/// <summary>
		/// The button of the layout pane collapses it to its header above the calendar.
		/// </summary>
		private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
		{
			KlappeBereich(kryptonSplitContainer2, buttonSpecHeaderGroup1, ref _heightUpDown, KopfHoehe(kHeaderGroupLayout), FixedPanel.Panel1);
		}

		private void buttonSpecHeaderGroup3_Click(object sender, EventArgs e)
		{
			// This pane sits below its splitter, so Panel2 is fixed and the distance leaves it
			// only its header, for example 500 - 4 - 25 = 471.
			KlappeBereich(kryptonSplitContainer3, buttonSpecHeaderGroup3, ref _heightUpDown2, kryptonSplitContainer3.Height - kryptonSplitContainer3.SplitterWidth - KopfHoehe(kHeaderGroupPlayers), FixedPanel.Panel2);
		}

		private void buttonSpecHelp_Click(object sender, EventArgs e)
		{
			ZeigeHilfe();
		}

		private void buttonSpecInfo_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void dayView1_MouseDown(object sender, MouseEventArgs e)
		{
			// Edit and Delete are enabled only while the click left an appointment selected.
			editEventToolStripMenuItem.Enabled = deleteEventToolStripMenuItem.Enabled = dayView1.SelectedAppointment != null;
		}

		private void dayView1_MouseMove(object sender, MouseEventArgs e)
		{
			Calendar.Appointment termin = dayView1.GetAppointmentAt(e.X, e.Y);
			// Start time in 24-hour form plus title, for example "9:05 Sale"; the text is empty
			// where no appointment lies under the pointer.
			string text = termin == null ? "" : termin.StartDate.ToString("H:mm") + " " + termin.Title;
			// This runs on every mouse move, so the tooltip is set only when the text changes.
			if (toolTipDayView.GetToolTip(dayView1) != text)
			{
				toolTipDayView.SetToolTip(dayView1, text);
			}
		}

		private void deleteEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LoescheTermin();
		}

		private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LoescheProjekt();
		}

		private void editEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dayView1.SelectedAppointment != null)
			{
				OeffneTermin(dayView1.SelectedAppointment);
			}
		}

		private void kHeaderGroupLayout_Resize(object sender, EventArgs e)
		{
		}

		private void kryptonContextDeleteProject_Click(object sender, EventArgs e)
		{
			LoescheProjekt();
		}

		private void kryptonContextFolderAdmin_Click(object sender, EventArgs e)
		{
			ZeigeOrdnerVerwaltung();
		}

		private void kryptonContextMenuNewProject_Click(object sender, EventArgs e)
		{
			NeuesProjektFragen();
		}

		private void kryptonContextMenuProperties_Click(object sender, EventArgs e)
		{
			ZeigeEinstellungen();
		}

		private void kryptonContextOpenProject_Click(object sender, EventArgs e)
		{
			OeffneProjektDialog();
		}

		private void kryptonContextSaveAsProject_Click(object sender, EventArgs e)
		{
			SpeichereProjektAls();
		}

		private void kryptonContextSaveProject_Click(object sender, EventArgs e)
		{
			SpeichereProjekt();
		}

		private void kryptonContextStartPlayer_Click(object sender, EventArgs e)
		{
			StarteSpieler();
		}

		private void kryptonPalette1_PalettePaint(object sender, PaletteLayoutEventArgs e)
		{
		}

		private void kryptonPalette2_PalettePaint_1(object sender, PaletteLayoutEventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonDeleteEvent_Click(object sender, EventArgs e)
		{
			LoescheTermin();
		}

		private void kryptonRibbonGroupButtonEditEvent_Click(object sender, EventArgs e)
		{
			editEventToolStripMenuItem_Click(sender, e);
		}

		private void kryptonRibbonGroupButtonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void kryptonRibbonGroupButtonFolderAdmin_Click(object sender, EventArgs e)
		{
			ZeigeOrdnerVerwaltung();
		}

		/// <summary>
		/// Chooses the root folder kept in the settings (Pfad; NewGlobals' standard-pool button clears it).
		/// </summary>
		private void kryptonRibbonGroupButtonFolder_Click(object sender, EventArgs e)
		{
			// The dialog starts at the saved root, or at the program folder while none is saved.
			rootFolderDialog.SelectedPath = Settings.Default.Pfad != "" ? Settings.Default.Pfad : Application.StartupPath;
			if (rootFolderDialog.ShowDialog() == DialogResult.OK)
			{
				// Saved at once so the choice outlasts the session.
				Settings.Default.Pfad = rootFolderDialog.SelectedPath;
				Settings.Default.Save();
			}
		}

		private void kryptonRibbonGroupButtonInsertLayout_Click(object sender, EventArgs e)
		{
			OeffneTermin(null);
		}

		private void kryptonRibbonGroupButtonMonthCalendar_Click(object sender, EventArgs e)
		{
			DateTime tag = dayView1.StartDate;
			// AddDays(1 - Day) moves to the first of the month (the 17th goes back 16 days).
			// DaysToShow is that month's length, so the whole month is shown.
			dayView1.StartDate = tag.AddDays(1 - tag.Day);
			dayView1.DaysToShow = DateTime.DaysInMonth(tag.Year, tag.Month);
			LadeTermine();
		}

		private void kryptonRibbonGroupButtonNewEvent_Click(object sender, EventArgs e)
		{
			OeffneTermin(null);
		}

		private void kryptonRibbonGroupButtonNormalView_Click(object sender, EventArgs e)
		{
			// Back to today at normal height, then SetzeKalender runs as after the settings
			// dialog.
			dayView1.StartDate = DateTime.Today;
			dayView1.HalfHourHeight = HalbeStundeHoehe;
			SetzeKalender();
		}

		private void kryptonRibbonGroupButtonProjectDelete_Click(object sender, EventArgs e)
		{
			LoescheProjekt();
		}

		private void kryptonRibbonGroupButtonProjectNew_Click(object sender, EventArgs e)
		{
			NeuesProjektFragen();
		}

		private void kryptonRibbonGroupButtonProjectOpen_Click(object sender, EventArgs e)
		{
			OeffneProjektDialog();
		}

		private void kryptonRibbonGroupButtonProjectSaveAs_Click(object sender, EventArgs e)
		{
			SpeichereProjektAls();
		}

		private void kryptonRibbonGroupButtonProporties_Click(object sender, EventArgs e)
		{
			ZeigeEinstellungen();
		}

		private void kryptonRibbonGroupButtonSave_Click(object sender, EventArgs e)
		{
			SpeichereProjekt();
		}

		private void kryptonRibbonGroupButtonStartPlayer_Click(object sender, EventArgs e)
		{
			StarteSpieler();
		}

		private void kryptonRibbonGroupButtonZoomCalendar_Click(object sender, EventArgs e)
		{
			// Only the row height changes; events are not reloaded.
			dayView1.HalfHourHeight = 2 * HalbeStundeHoehe;
		}

		private void kryptonSplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		private void listViewProject_DoubleClick(object sender, EventArgs e)
		{
			// Goes through the menu handler, which checks the selection.
			openProjectToolStripMenuItem_Click(sender, e);
		}

		private void listViewProject_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Open and Delete are enabled only while a project is selected.
			openProjectToolStripMenuItem.Enabled = deleteProjectToolStripMenuItem.Enabled = listViewProject.SelectedItems.Count > 0;
		}

		private void newEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OeffneTermin(null);
		}

		private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			NeuesProjektFragen();
		}

		private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listViewProject.SelectedItems.Count > 0)
			{
				OeffneProjekt(listViewProject.SelectedItems[0].Text);
			}
		}

		private void tsmLayoutInsert_Click(object sender, EventArgs e)
		{
			OeffneTermin(null);
		}
	}
}
