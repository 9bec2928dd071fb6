/*
 * Builds and runs a file transfer for one project. On load, the project XML from the program's
 * projects folder is scanned for layout files, and each layout is scanned for content paths; the
 * two list boxes hold the results. OK turns both lists, plus the project file itself, into
 * ueListe, and the BackgroundWorker copies each entry from the program folder into targetpool,
 * skipping files that look unchanged. Dateien offers the same layout and content entries to other
 * code without copying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace ValbeRa
{
	public partial class ExternalDirectory : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		#region - Mitglieder

		/// <summary>
		/// Destination root: every queued file goes to Path.Combine(targetpool, projectname).
		/// </summary>
		private string targetpool = string.Empty;
		private string sourceproject = string.Empty;
		/// <summary>
		/// Filled on the UI thread before RunWorkerAsync and only read by DoWork afterwards; each
		/// entry pairs a source path relative to the program folder with a target path relative to
		/// targetpool.
		/// </summary>
		List<UebertragungsListen> ueListe = new List<UebertragungsListen>();
		#endregion - Mitglieder

		#region - Eigenschaften

		public string Targetpool
		{
			set
			{
				this.targetpool = value;
			}
			get
			{
				return this.targetpool;
			}
		}

		/// <summary>
		/// Must be set before the form loads or Dateien is called, or both lists stay empty.
		/// </summary>
		public string Sourceproject
		{
			set
			{
				this.sourceproject = value;
			}
			get
			{
				return this.sourceproject;
			}
		}

		#endregion - Eigenschaften

		#region - Initialisierung

		public ExternalDirectory()
		{
			InitializeComponent();
		}

		#endregion - Initialisierung

		#region - Ladeereignis

		private void ExternalDirectory_Load(object sender, EventArgs e)
		{
			if (this.sourceproject.Trim() != string.Empty)
			{
				cbProjekte(sourceproject.Trim());
			}
			this.txtDestFolder.Text = this.targetpool;
			this.txtProject.Text = this.sourceproject;
		}

		#endregion - Ladeereignis

		#region - id-Abfrage

		/// <summary>
		/// Takes every Event element at any depth. A name ending ".lot" is added as is; a ".grp"
		/// name is added and its group file is read, adding each Control's Layout value plus
		/// ".lot". Example: Event "main.grp" with Controls Layout="a" and "b" gives main.grp,
		/// a.lot, b.lot. FindStringExact keeps duplicates out. With a blank project the layouts
		/// list is left as it was, and only the content list is rebuilt from it.
		/// </summary>
		private void cbProjekte(string project)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				if (project.Trim() != "")
				{
					doc.Load(Path.Combine(Application.StartupPath, "projects\\" + project));
					XmlNode root = doc.DocumentElement;
					XmlNodeList nl = root.SelectNodes("//Event");
					this.lbxLayouts.Items.Clear();
					if (nl.Count > 0)
					{
						this.lbxLayouts.BeginUpdate();
						foreach (XmlNode node in nl)
						{
							// Names with neither extension are ignored.
							if (node.Attributes["name"].Value.EndsWith(".lot"))
							{
								if (this.lbxLayouts.FindStringExact(node.Attributes["name"].Value.Trim()) == -1)
								{
									this.lbxLayouts.Items.Add(node.Attributes["name"].Value.Trim());
								}
							}
							else if (node.Attributes["name"].Value.EndsWith(".grp"))
							{
								if (this.lbxLayouts.FindStringExact(node.Attributes["name"].Value.Trim()) == -1)
								{
									this.lbxLayouts.Items.Add(node.Attributes["name"].Value.Trim());
								}
								XmlDocument docg = new XmlDocument();
								docg.Load(Path.Combine(Application.StartupPath, "layouts//" + node.Attributes["name"].Value.Trim()));
								XmlNode rooti = docg.DocumentElement;
								XmlNodeList nlChild = rooti.SelectNodes("//Control");
								if (nlChild.Count > 0)
								{
									foreach (XmlNode nodek in nlChild)
									{
										if (this.lbxLayouts.FindStringExact(nodek.Attributes["Layout"].Value.Trim() + ".lot") == -1)
										{
											this.lbxLayouts.Items.Add(nodek.Attributes["Layout"].Value.Trim() + ".lot");
										}
									}
								}
							}
						}
						this.lbxLayouts.EndUpdate();
					}
					// OK is enabled only when at least one layout was found.
					if (this.lbxLayouts.Items.Count > 0)
					{
						this.btnOK.Enabled = true;
						this.btnOK.Select();
					}
					else
					{
						this.btnOK.Enabled = false;
					}
				}
				// Cleared on every call, so a rescan from Dateien after Load does not pile up
				// entries.
				this.lbxContent.Items.Clear();
				if (this.lbxLayouts.Items.Count > 0)
				{
					this.lbxContent.BeginUpdate();
					for (int i = 0; i < this.lbxLayouts.Items.Count; i++)
					{
						this.LadeContent(this.lbxLayouts.Items[i].ToString());
					}
					this.lbxContent.EndUpdate();
				}
			}
			catch (Exception ex)
			{
				// A broken entry ends the scan; both lists draw again, and the incomplete lists are not exported.
				this.lbxLayouts.EndUpdate();
				this.lbxContent.EndUpdate();
				this.btnOK.Enabled = false;
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Only the first present attribute among BackgroundImage, Filename and Navigate is used
		/// per Control. Errors are shown here, so one bad layout does not stop the others.
		/// </summary>
		private void LadeContent(string file)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(Path.Combine(Application.StartupPath, "layouts\\" + file.Trim()));
				XmlNode root = doc.DocumentElement;
				XmlNodeList nl = root.SelectNodes("//Control");
				if (nl.Count > 0)
				{
					foreach (XmlElement element in nl)
					{
						if (element.HasAttribute("BackgroundImage"))
						{
							this.SchreibeContentinBox(element.Attributes["BackgroundImage"].Value.Trim());
						}
						else if (element.HasAttribute("Filename"))
						{
							this.SchreibeContentinBox(element.Attributes["Filename"].Value.Trim());
						}
						else if (element.HasAttribute("Navigate"))
						{
							this.SchreibeContentinBox(element.Attributes["Navigate"].Value.Trim());
						}
					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void SchreibeContentinBox(string content)
		{
			// Keeps only parts starting with "|StartupPath|", drops everything up to the first
			// backslash, and cuts from the last '+'. Example: "|StartupPath|pool\sub\a.jpg+2"
			// gives "sub\a.jpg". A part with no backslash is kept whole, because IndexOf gives -1
			// and the cut starts at 0.
			string[] inhalt = content.Split(';');
			foreach (string element in inhalt)
			{
				if (element.StartsWith("|StartupPath|"))
				{
					string zeile = element.Substring(element.IndexOf("\\") + 1).Trim();
					if (zeile.LastIndexOf("+") > 0)
					{
						zeile = zeile.Substring(0, zeile.LastIndexOf("+"));
					}
					if (this.lbxContent.FindStringExact(zeile) == -1)
					{
						this.lbxContent.Items.Add(zeile);
					}
				}
			}
		}

		/// <summary>
		/// The pool content and layouts of Sourceproject as the export queues them (filename relative to the program folder).
		/// </summary>
		internal List<UebertragungsListen> Dateien()
		{
			// Rescans so the result holds even if the form was never shown; no project entry is
			// added and no ua stamp is written.
			this.cbProjekte(this.sourceproject);
			ueListe.Clear();
			this.UebertrageContent();
			this.UebertrageLayouts();
			return ueListe;
		}
		#endregion - id-Abfrage

		#region - Programmende

		/// <summary>
		/// Buttons stay disabled until RunWorkerCompleted. The bar's Maximum equals the entry
		/// count, and every entry, copied or skipped, reports one step.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.btnOK.Enabled = false;
			this.btnCancel.Enabled = false;
			ueListe.Clear();
			this.UebertrageContent();
			this.UebertrageLayouts();
			this.UebertrageProjekt();
			this.tsPB.Minimum = 0;
			this.tsPB.Maximum = this.ueListe.Count;
			this.tsPB.Step = 1;
			this.worker.RunWorkerAsync();
		}

		private void UebertrageContent()
		{
			if (this.lbxContent.Items.Count > 0)
			{
				for (int p = 0; p < this.lbxContent.Items.Count; p++)
				{
					// Source "pool\x" maps to target "x" under targetpool.
					ueListe.Add(new UebertragungsListen("pool\\" + this.lbxContent.Items[p].ToString(), this.lbxContent.Items[p].ToString()));
				}
			}
		}

		private void UebertrageLayouts()
		{
			if (this.lbxLayouts.Items.Count > 0)
			{
				for (int p = 0; p < this.lbxLayouts.Items.Count; p++)
				{
					// Source "layouts\x" maps to target "x" under targetpool.
					ueListe.Add(new UebertragungsListen("layouts\\" + this.lbxLayouts.Items[p].ToString(), this.lbxLayouts.Items[p].ToString()));
				}
			}

		}

		/// <summary>
		/// Stamps the root's "ua" attribute with "3" plus the current ticks and saves the project
		/// in place, which gives it a new write time, so an earlier target copy normally fails the
		/// 20-second check. The entry is queued even if loading or saving fails, always under the
		/// target name "playliste.projekt".
		/// </summary>
		private void UebertrageProjekt()
		{

			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(Path.Combine(Application.StartupPath, "projects\\" + this.sourceproject.Trim()));
				XmlElement element = doc.DocumentElement;
				XmlAttribute eid;
				if (element.HasAttribute("ua"))
				{
					element.Attributes["ua"].Value = "3" + DateTime.Now.Ticks.ToString();
				}
				else
				{
					eid = doc.CreateAttribute("ua");
					eid.Value = "3" + DateTime.Now.Ticks.ToString();
					element.Attributes.Append(eid);
				}
				doc.Save(Path.Combine(Application.StartupPath, "projects\\" + this.sourceproject.Trim()));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			ueListe.Add(new UebertragungsListen("projects\\" + this.sourceproject.Trim(), "playliste.projekt"));
		}

		// Runs on the worker's thread, so the status text and messages go through the form's Invoke.
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// fe counts finished entries and is sent as the progress value, which the bar reads as
			// a count rather than a percent.
			int anzDateien = 0;
			int fe = 0;
			if (this.ueListe.Count > 0)
			{
				try
				{
					anzDateien = this.ueListe.Count;
					
					foreach (UebertragungsListen u in ueListe)
					{
						// A missing source throws here, and the catch ends the whole remaining
						// transfer.
						FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, u.filename));
						long ol = fi.Length;
						DateTime od = fi.LastWriteTime;
						if (File.Exists(Path.Combine(this.targetpool, u.projectname)))
						{
							FileInfo fo = new FileInfo(Path.Combine(this.targetpool, u.projectname));
							long nl = fo.Length;
							DateTime nd = fo.LastWriteTime;
							TimeSpan dt = nd - od;
							// A copy is skipped only when the target has the same length and its
							// write time is at most 20 seconds away from the source's. A target
							// more than 20 seconds newer or older is copied again, and so is one
							// whose length differs.
							bool zt = Math.Abs(dt.TotalSeconds) <= 20;
							if (nl == ol)
							{
								if (zt)
								{
									anzDateien--;
									fe++;
									this.Invoke(new MethodInvoker(delegate { this.tsLabel.Text = u.projectname + " is already available. "; }));
									worker.ReportProgress(fe);
									continue;
								}
							}
						}
						// Creates each folder of the target path in turn, e.g. "sub\a.jpg" creates
						// "sub\"; Invoke runs synchronously, so the label shows the current nord.
						string[] spl = u.projectname.Split('\\');
						if (spl.Length > 1)
						{
							string nord = string.Empty;
							for (int p = 0; p < spl.Length - 1; p++)
							{
								nord = nord + spl[p].Trim() + "\\";
								if (Directory.Exists(Path.Combine(this.targetpool, nord)) == false)
								{
									this.Invoke(new MethodInvoker(delegate { this.tsLabel.Text = nord + " is created."; }));
									Directory.CreateDirectory(Path.Combine(this.targetpool, nord));
								}
							}
						}
						this.Invoke(new MethodInvoker(delegate { this.tsLabel.Text = u.projectname + " is copied."; }));
						File.Copy(Path.Combine(Application.StartupPath, u.filename), Path.Combine(this.targetpool, u.projectname), true);
						FileInfo finfo = new FileInfo(Path.Combine(this.targetpool, u.projectname));
						// Copying the source's write time onto the target lets the next run's
						// length-and-time check skip it.
						finfo.CreationTime = finfo.LastWriteTime = od;
						anzDateien--;
						fe++;
						worker.ReportProgress(fe);
					}
				}
				catch (Exception ex)
				{
					this.Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message); }));
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread after DoWork returns, also after a caught error; the relabelled
		/// Close button still carries DialogResult.Cancel.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.btnOK.Enabled = true;
			this.btnCancel.Enabled = true;
			this.btnCancel.Text = "&Close";
			this.tsLabel.Text = "Transfer Finished!";
			btnCancel.Select();
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The value must stay within 0 and the entry count set in btnOK_Click.
			this.tsPB.Value = e.ProgressPercentage;
		}
		#endregion - Programmende
	}
}
