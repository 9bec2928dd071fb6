/*
 * Drives the layout browser, a list view over the folder layoutFolder that shows folders, layouts
 * (.lot) and groups (.grp), told apart by ImageIndex. Ribbon buttons, menu items and list events
 * all lead into a few helpers. BearbeiteLayout and BearbeiteGruppe open the editors, and
 * MerkeLayout with the paste handler carries copy and move through ablageArt and ablagePfad.
 * VerschiebeLayout and LoescheLayoutEintrag first run FrageAbhaengigkeit, so the uses are updated
 * before the file changes. Every change ends with LadeLayoutListe.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LoescheLayoutEintrag(GewaehlteArt());
		}

		private void krybtnGroupDeleteGroup_Click(object sender, EventArgs e)
		{
			// Buttons that pass a fixed kind act only while the selected item is of that kind.
			LoescheLayoutEintrag((int)ImageArt.Group);
		}

		private void krybtnGroupEditGroup_Click(object sender, EventArgs e)
		{
			if (GewaehlteArt() == (int)ImageArt.Group)
			{
				BearbeiteGruppe(listViewLayouts.SelectedItems[0].Text);
			}
		}

		private void krybtnGroupNewGroup_Click(object sender, EventArgs e)
		{
			BearbeiteGruppe("");
		}

		private void kryptonRibbonGroupButtonDelLayoutGroup_Click(object sender, EventArgs e)
		{
			LoescheLayoutEintrag((int)ImageArt.Folder);
		}

		private void kryptonRibbonGroupButtonDeleteLayout_Click(object sender, EventArgs e)
		{
			LoescheLayoutEintrag((int)ImageArt.Layout);
		}

		private void kryptonRibbonGroupButtonEditLayout_Click(object sender, EventArgs e)
		{
			if (GewaehlteArt() == (int)ImageArt.Layout)
			{
				BearbeiteLayout(listViewLayouts.SelectedItems[0].Text);
			}
		}

		private void kryptonRibbonGroupButtonNewLayoutGroup_Click(object sender, EventArgs e)
		{
			saveFixDialog dialog = new saveFixDialog();
			dialog.setzeText("New Folder");
			dialog.TargetPath = Pfad("layouts", layoutFolder);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The name entered in the dialog is put under the current folder by LayoutRelativ
				// before the folder is created.
				Directory.CreateDirectory(Pfad("layouts", LayoutRelativ(dialog.FileName)));
				LadeLayoutListe();
			}
			dialog.Dispose();
		}

		private void kryptonRibbonGroupButtonNewLayout_Click(object sender, EventArgs e)
		{
			BearbeiteLayout("");
		}

		private void kryptonRibbonGroupButtonPlayLayout_Click(object sender, EventArgs e)
		{
			int bildArt = GewaehlteArt();
			if (bildArt == (int)ImageArt.Layout || bildArt == (int)ImageArt.Group)
			{
				player player = new player();
				// The player gets the relative path with its extension; with layoutFolder "shop"
				// and the layout "menu" that is "shop\menu.lot".
				player.Text = LayoutRelativ(listViewLayouts.SelectedItems[0].Text + LayoutEndung(bildArt));
				player.ShowDialog();
				player.Dispose();
				Cursor.Show();
			}
		}

		private void listViewLayouts_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			ListViewItem item = listViewLayouts.Items[e.Item];
			// The edit is always cancelled, so the typed text never stands on its own; after a
			// valid rename, LadeLayoutListe shows the new name.
			e.CancelEdit = true;
			string endung = LayoutEndung(item.ImageIndex);
			// e.Label is null when the edit was cancelled; a name that is invalid or already taken
			// in the current folder is refused without a message.
			if (e.Label == null || !saveFixDialog.GueltigerName(e.Label.Trim()) || File.Exists(Pfad("layouts", LayoutRelativ(e.Label.Trim() + endung))))
			{
				return;
			}
			VerschiebeLayout(LayoutRelativ(item.Text + endung), LayoutRelativ(e.Label.Trim() + endung), item.ImageIndex);
		}

		private void listViewLayouts_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Folders are only made and deleted; layouts and groups are renamed.
			e.CancelEdit = listViewLayouts.Items[e.Item].ImageIndex == (int)ImageArt.Folder;
		}

		private void listViewLayouts_DoubleClick(object sender, EventArgs e)
		{
			int bildArt = GewaehlteArt();
			if (bildArt == (int)ImageArt.Folder)
			{
				// Opening a folder appends its name, so "a" with the folder "b" becomes "a\b".
				layoutFolder = LayoutRelativ(listViewLayouts.SelectedItems[0].Text);
				LadeLayoutListe();
			}
			else if (bildArt == (int)ImageArt.Layout)
			{
				BearbeiteLayout(listViewLayouts.SelectedItems[0].Text);
			}
			else if (bildArt == (int)ImageArt.Group)
			{
				BearbeiteGruppe(listViewLayouts.SelectedItems[0].Text);
			}
		}

		private void toolStripButtonLayoutFolderUp_Click(object sender, EventArgs e)
		{
			// Cuts off the last segment: "a\b" becomes "a"; with no backslash, LastIndexOf gives
			// -1, Math.Max turns it into 0, and the root "" results.
			layoutFolder = layoutFolder.Substring(0, Math.Max(0, layoutFolder.LastIndexOf('\\')));
			LadeLayoutListe();
		}

		private void tsLayoutGroupNew_Click(object sender, EventArgs e)
		{
			BearbeiteGruppe("");
		}

		private void tsmLayoutCopy_Click(object sender, EventArgs e)
		{
			MerkeLayout(Statustyp.Copy);
		}

		private void tsmLayoutEdit_Click(object sender, EventArgs e)
		{
			kryptonRibbonGroupButtonEditLayout_Click(sender, e);
		}

		private void tsmLayoutEinfuegen_Click(object sender, EventArgs e)
		{
			if (ablageArt == Statustyp.None)
			{
				return;
			}
			// The target keeps the source's file name in the current folder; "x\menu.lot" pasted
			// while in "y" becomes "y\menu.lot".
			string ziel = LayoutRelativ(ablagePfad.Substring(ablagePfad.LastIndexOf('\\') + 1));
			if (File.Exists(Pfad("layouts", ziel)))
			{
				MessageBox.Show("The file " + ziel + " already exists.", "Paste", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (ablageArt == Statustyp.Copy)
			{
				// A copy leaves ablageArt set, so the same item can be pasted into several
				// folders, while a move clears it after one paste.
				File.Copy(Pfad("layouts", ablagePfad), Pfad("layouts", ziel));
				LadeLayoutListe();
			}
			else
			{
				// The kind comes from the extension: .grp is a group, anything else is treated as
				// a layout.
				VerschiebeLayout(ablagePfad, ziel, ablagePfad.EndsWith(".grp") ? (int)ImageArt.Group : (int)ImageArt.Layout);
				ablageArt = Statustyp.None;
			}
		}

		private void tsmLayoutMove_Click(object sender, EventArgs e)
		{
			MerkeLayout(Statustyp.Move);
		}

		private void tsmLayoutNewGroup_Click(object sender, EventArgs e)
		{
			kryptonRibbonGroupButtonNewLayoutGroup_Click(sender, e);
		}

		private void tsmLayoutNew_Click(object sender, EventArgs e)
		{
			BearbeiteLayout("");
		}

		private void tsmLayoutPlay_Click(object sender, EventArgs e)
		{
			kryptonRibbonGroupButtonPlayLayout_Click(sender, e);
		}

		private void tsmLayoutRename_Click(object sender, EventArgs e)
		{
			// Kinds above Folder are layouts and groups, the only items that can be renamed.
			if (GewaehlteArt() > (int)ImageArt.Folder)
			{
				listViewLayouts.SelectedItems[0].BeginEdit();
			}
		}

		/// <summary>
		/// Path below layouts\ of the layout or group that Copy or Move put on the clipboard (ablageArt).
		/// </summary>
		private string ablagePfad = string.Empty;

		private string LayoutRelativ(string name)
		{
			// An empty layoutFolder is the root, where names stay unprefixed; otherwise "sub" and
			// "menu.lot" give "sub\menu.lot".
			return layoutFolder == "" ? name : layoutFolder + "\\" + name;
		}

		private static string LayoutEndung(int bildArt)
		{
			// Folders get no extension, which lets the same path code serve folders, layouts and
			// groups.
			return bildArt == (int)ImageArt.Layout ? ".lot" : bildArt == (int)ImageArt.Group ? ".grp" : "";
		}

		private void MerkeLayout(Statustyp status)
		{
			int bildArt = GewaehlteArt();
			// Folders are never put on the clipboard.
			if (bildArt > (int)ImageArt.Folder)
			{
				ablageArt = status;
				ablagePfad = LayoutRelativ(listViewLayouts.SelectedItems[0].Text + LayoutEndung(bildArt));
			}
		}

		private void BearbeiteLayout(string name)
		{
			DesignMaker maker = new DesignMaker();
			maker.Rootfolder = Pfad("layouts", layoutFolder);
			// An empty name opens the designer for a new layout; the list is reloaded after it
			// closes, whatever the user did.
			maker.Filename = name == "" ? "" : name + ".lot";
			maker.Layoutfolder = layoutFolder;
			maker.LoadXMLFile();
			maker.ShowDialog();
			maker.Dispose();
			LadeLayoutListe();
		}

		/// <summary>
		/// The user ticks layouts of the current folder and one LoopTime; SaveGroup writes the group.
		/// </summary>
		private void BearbeiteGruppe(string name)
		{
			List<string> gewaehlt = new List<string>();
			NumericUpDown loopTime = new NumericUpDown { Minimum = 1, Maximum = 86400, Value = 10, Location = new Point(90, 236) };
			XmlDocument doc = new XmlDocument();
			if (name != "")
			{
				// Each Control element adds its Layout path; because the dialog offers one value
				// for all entries, the LoopTime of the last element wins.
				doc.Load(Pfad("layouts", LayoutRelativ(name + ".grp")));
				foreach (XmlNode control in doc.SelectNodes("//Control"))
				{
					gewaehlt.Add(control.Attributes["Layout"].Value);
					// A LoopTime that is not an integer, or lies outside 1 to 86400, makes this
					// assignment throw.
					loopTime.Value = int.Parse(control.Attributes["LoopTime"].Value);
				}
			}
			CheckedListBox liste = new CheckedListBox { CheckOnClick = true, Bounds = new Rectangle(10, 10, 240, 215) };
			// Only layouts of the current folder are listed, ticked when their relative path is in
			// the group; the saved group contains only the ticked ones.
			foreach (FileInfo fi in new DirectoryInfo(Pfad("layouts", layoutFolder)).GetFiles("*.lot"))
			{
				string layout = Path.GetFileNameWithoutExtension(fi.Name);
				liste.Items.Add(layout, gewaehlt.Contains(LayoutRelativ(layout)));
			}
			Form auswahl = new Form { Text = "Group", ClientSize = new Size(260, 300), FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
			Button ok = new Button { Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(10, 268) };
			Button abbrechen = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 268) };
			auswahl.Controls.AddRange(new Control[] { liste, new Label { Text = "LoopTime (s)", Location = new Point(10, 238), AutoSize = true }, loopTime, ok, abbrechen });
			auswahl.AcceptButton = ok;
			auswahl.CancelButton = abbrechen;
			// Nothing is saved when no layout is ticked.
			if (auswahl.ShowDialog() == DialogResult.OK && liste.CheckedItems.Count > 0)
			{
				doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Controls");
				doc.AppendChild(root);
				foreach (string layout in liste.CheckedItems)
				{
					XmlElement control = doc.CreateElement("Control");
					control.SetAttribute("Layout", LayoutRelativ(layout));
					// Every entry gets the same LoopTime.
					control.SetAttribute("LoopTime", loopTime.Value.ToString());
					root.AppendChild(control);
				}
				SaveGroup speichern = new SaveGroup();
				speichern.Rootpfad = layoutFolder;
				// SaveGroup gets the current folder and, for an existing group, its file name, or
				// an empty name for a new group.
				speichern.Dateiname = name == "" ? "" : name + ".grp";
				speichern.Doc = doc;
				speichern.ShowDialog();
				speichern.Dispose();
				LadeLayoutListe();
			}
			// Disposing the form also disposes the controls added to it.
			auswahl.Dispose();
		}

		/// <summary>
		/// Abhaengigkeit lists the projects and groups that use alt (a path below layouts\ with its
		/// extension, or a folder) and on OK deletes or renames those uses; the open project is reread.
		/// </summary>
		private bool FrageAbhaengigkeit(int bildArt, string alt, string neu, KommandoArt kommando)
		{
			// i is -1 for a path in the root, which gives Folder "" and Objectname "menu.lot"; for
			// "a\menu.lot" they are "a" and "menu.lot".
			int i = alt.LastIndexOf('\\');
			Abhaengigkeit dialog = new Abhaengigkeit();
			dialog.ImgArt = (ImageArt)bildArt;
			dialog.CmdArt = kommando;
			dialog.Folder = bildArt == (int)ImageArt.Folder ? alt : alt.Substring(0, Math.Max(0, i));
			dialog.Objectname = bildArt == (int)ImageArt.Folder ? "" : alt.Substring(i + 1);
			dialog.Renname = neu;
			bool ok = dialog.ShowDialog() == DialogResult.OK;
			dialog.Dispose();
			// The open project is reread only when one is open and isChangedStatus is false.
			if (ok && projektName != "" && !isChangedStatus)
			{
				LadeProjekt(projektName);
			}
			return ok;
		}

		private void VerschiebeLayout(string alt, string neu, int bildArt)
		{
			// The file moves only when the dialog is confirmed; the list is reloaded either way.
			if (FrageAbhaengigkeit(bildArt, alt, neu, KommandoArt.Rename))
			{
				File.Move(Pfad("layouts", alt), Pfad("layouts", neu));
			}
			LadeLayoutListe();
		}

		private void LoescheLayoutEintrag(int bildArt)
		{
			// A negative kind, or a selection of another kind, does nothing; the Delete Group
			// button, for example, ignores a selected layout.
			if (bildArt < 0 || GewaehlteArt() != bildArt)
			{
				return;
			}
			string pfad = LayoutRelativ(listViewLayouts.SelectedItems[0].Text + LayoutEndung(bildArt));
			if (!FrageAbhaengigkeit(bildArt, pfad, "", KommandoArt.Delete))
			{
				return;
			}
			if (bildArt == (int)ImageArt.Folder)
			{
				// A folder is removed together with everything inside it.
				Directory.Delete(Pfad("layouts", pfad), true);
			}
			else
			{
				File.Delete(Pfad("layouts", pfad));
			}
			LadeLayoutListe();
		}
	}
}
