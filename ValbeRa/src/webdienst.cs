/*
 * Uploads a chosen project, its layouts and their content files to a web service, one file at a
 * time in chunks. Picking a project reads its XML, lists the .lot layouts (including those named
 * by .grp groups) and collects the content paths used by each layout's controls. Transfer tests
 * the connection, fills ueListe with content, then layouts, then one project copy per selected
 * player, and starts the background worker. The worker skips files the service already reports as
 * matching, otherwise sends them chunk by chunk and resends until the check passes. The progress
 * and completion handlers update the form and copy the status list into a daily log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;
using ValbeRa.Properties;
using ValbeRa.localhost;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;


namespace ValbeRa
{
	public partial class webdienst : KryptonForm
	{
		/// <summary>
		/// Every connection test, file check and chunk upload goes through this object; its Url,
		/// Credentials and Timeout come from the settings in the constructor.
		/// </summary>
		wbd wsv = new wbd();
		Properties.Settings Props = Properties.Settings.Default;
		private string wsvURL = "";
		private string wsvUser = "";
		private string wsvPassword = "";
		
		/// <summary>
		/// Filled by btnTransfer_Click before the worker starts and read by worker_DoWork; each
		/// entry holds a path relative to the startup folder and, optionally, the name the service
		/// stores it under.
		/// </summary>
		private List<UebertragungsListen> ueListe = new List<UebertragungsListen>();
		
		/// <summary>
		/// Static so the worker thread can record the file in progress for worker_ProgressChanged
		/// to show.
		/// </summary>
		private static string dateiname = string.Empty;

		private XmlDocument xmlDoc = new XmlDocument();



		/// <summary>
		/// Must be set before the form loads, because Laden reads its DocumentElement on Load.
		/// </summary>
		public XmlDocument XmlDoc
		{
			get {return xmlDoc;}
			set { xmlDoc = value;}
		}
		
		private string projekt ="";
		
		public string Projekt {
			get { return projekt; }
			set { projekt = value; }
		}

		
		/// <summary>
		/// Transfer stays disabled until a project with at least one layout is chosen.
		/// </summary>
		public webdienst()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			label1.Text="";

			btnTransfer.Enabled = false;
			
			lbxStatus.Items.Clear();
			LadeProjekteinComboBox();
		
			// Setzen der Connection-Parameter
			wsvURL = Props.ServiceUrl.Trim();
			wsvUser = Props.WebUser.Trim();
			wsvPassword = Props.WebPassword.Trim();
			wsv.Url = wsvURL;
			wsv.Credentials = new NetworkCredential( wsvUser, wsvPassword);
			// A timeout of -1 means no limit, so a long chunk call is not cut off by the client.
			wsv.Timeout = -1;
		}
		
		
		public void StarteForm()
		{
			cbProjekte.Text = projekt;
		}
		
		
		/// <summary>
		/// Only file names are stored; later code rebuilds the path with "projects\\".
		/// </summary>
		private void LadeProjekteinComboBox()
		{
			DirectoryInfo dirInfo_Projekte = new DirectoryInfo(System.IO.Path.Combine (System.Windows.Forms.Application.StartupPath,"projects"));
			cbProjekte.Items.Clear();
			foreach (FileInfo file in dirInfo_Projekte.GetFiles("*.projekt"))
			{
				cbProjekte.Items.Add(file.Name);
			}
		}


		/// <summary>
		/// Rebuilds both lists for the selected project; any failure is shown in a message box and
		/// ends the rebuild.
		/// </summary>
		void cbProjekte_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A local document, so the player data in the field XmlDoc is left untouched.
				XmlDocument xmlDoc = new XmlDocument();
				if (cbProjekte.Text.Trim() != "")
				{
					xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "projects\\" + cbProjekte.Text.Trim()));
					XmlNode rootNode = xmlDoc.DocumentElement;
					XmlNodeList layouts = rootNode.SelectNodes("//Event");
					lbxLayouts.Items.Clear();
					if (layouts.Count > 0)
					{
						lbxLayouts.BeginUpdate();
						foreach (XmlNode layout in layouts)
						{
							// An Event without a name attribute makes this throw.
							if (layout.Attributes["name"].Value.EndsWith(".lot"))
							{
								// FindStringExact gives -1 when nothing matches, so each layout
								// appears once even if several events or groups use it.
								if (lbxLayouts.FindStringExact(layout.Attributes["name"].Value.Trim()) == -1)
								{
									lbxLayouts.Items.Add(layout.Attributes["name"].Value.Trim());
								}
							}
							else if (layout.Attributes["name"].Value.EndsWith(".grp"))
							{
								if (lbxLayouts.FindStringExact(layout.Attributes["name"].Value.Trim()) == -1)
								{
									lbxLayouts.Items.Add(layout.Attributes["name"].Value.Trim());
								}
								
								XmlDocument doc = new XmlDocument();
								doc.Load(System.IO.Path.Combine(Application.StartupPath, "layouts//" + layout.Attributes["name"].Value.Trim()));
								
								XmlNode grpRootNode = doc.DocumentElement;
								XmlNodeList ctrllayouts = grpRootNode.SelectNodes("//Control");
								if (ctrllayouts.Count > 0)
								{
									foreach (XmlNode ctrllayout in ctrllayouts)
									{
										// A group control with Layout="Main" adds "Main.lot".
										if (lbxLayouts.FindStringExact(ctrllayout.Attributes["Layout"].Value.Trim() + ".lot") == -1)
										{
											lbxLayouts.Items.Add(ctrllayout.Attributes["Layout"].Value.Trim() + ".lot");
										}
									}
								}
								
							}
						}

						lbxLayouts.EndUpdate();
					}
					
					if (lbxLayouts.Items.Count > 0)
					{
						btnTransfer.Enabled = true;
					}
					else
					{
						btnTransfer.Enabled = false;
					}
					
				}
				
				lbxContent.Items.Clear();
				if (lbxLayouts.Items.Count > 0)
				{
					lbxContent.BeginUpdate();
					for (int i= 0; i < lbxLayouts.Items.Count; i++)
					{
						// Duplicates across layouts are dropped in SchreibeContentinBox.
						LadeContent(lbxLayouts.Items[i].ToString());
					}
					lbxContent.EndUpdate();
					
				}
				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			
		}

		
		/// <summary>
		/// A control contributes only the first of BackgroundImage, Filename or Navigate it has; a
		/// load error is shown and only this layout is skipped.
		/// </summary>
		private void LadeContent(string file)
		{
			XmlDocument xd = new XmlDocument();
			
			try
			{
				xd.Load(System.IO.Path.Combine(Application.StartupPath, "layouts\\" + file.Trim()));

				XmlNode rootNode = xd.DocumentElement;
				XmlNodeList controlNodeList = rootNode.SelectNodes("//Control");
				if (controlNodeList.Count > 0)
				{
					foreach (XmlElement ctrlNode in controlNodeList)
					{
						if (ctrlNode.HasAttribute("BackgroundImage"))
						{
							// Pictureboxen des Layouts
							SchreibeContentinBox(ctrlNode.Attributes["BackgroundImage"].Value.Trim());
						}
						else if (ctrlNode.HasAttribute("Filename"))
						{
							// Multimediacontroll
							SchreibeContentinBox(ctrlNode.Attributes["Filename"].Value.Trim());
						}
						else if (ctrlNode.HasAttribute("Navigate"))
						{
							// Browser
							SchreibeContentinBox(ctrlNode.Attributes["Navigate"].Value.Trim());
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


		/// <summary>
		/// Only ;-separated items starting with "|StartupPath|" count; the text after the first
		/// backslash is kept and cut at the last plus if that plus is past position 0. Example:
		/// "|StartupPath|\a.jpg+5" gives "a.jpg", later queued as "pool\a.jpg".
		/// </summary>
		private void SchreibeContentinBox(string content)
		{
			String[] conitems = content.Split(';');
			
			foreach (string item in conitems)
			{
				if (item.StartsWith("|StartupPath|"))
				{
					String onlycontent = item.Substring(item.IndexOf("\\") +1).Trim();
					if (onlycontent.LastIndexOf("+") > 0)
					{
						onlycontent = onlycontent.Substring(0, onlycontent.LastIndexOf("+"));
					}
					if (lbxContent.FindStringExact(onlycontent) == -1)
					{
						lbxContent.Items.Add(onlycontent);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Failures and exceptions both go to the status list and log and return false; nothing is
		/// thrown.
		/// </summary>
		private bool TestConnection()
		{
			try
			{
				if (wsv.VerbindungsTest())
				{
					lbxStatus.Items.Add("Connection to " + wsvURL + " OK.");
					SchreibeLogDateien("Connection to " + wsvURL + " OK.");
					return true;
				}
				else
				{
					lbxStatus.Items.Add("No Connection to " + wsvURL);
					SchreibeLogDateien("No Connection to " + wsvURL);
					return false;
				}
			}
			catch (Exception ex)
			{
				lbxStatus.Items.Add(ex.Message);
				SchreibeLogDateien(ex.Message);
				return false;
			}
		}

		
		/// <summary>
		/// Needs at least one selected player row; the controls locked here are unlocked in
		/// worker_RunWorkerCompleted or at once when the connection test fails.
		/// </summary>
		void btnTransfer_Click(object sender, EventArgs e)
		{

			if (listViewPlayer.SelectedItems.Count > 0)
			{
				// Button das man beim Upload nicht mehr draufdrücken kann
				btnTransfer.Enabled = false;
				btnClose.Enabled = false;
				cbProjekte.Enabled = false;

				lbxStatus.Items.Clear();
				ueListe.Clear();
				if (TestConnection())
				{
					UebertrageContent();
					UebertrageLayouts();
					for (int i= 0; i < listViewPlayer.SelectedItems.Count; i++)
					{
						// The item text is the player name column.
						UebertrageProjekt(listViewPlayer.SelectedItems[i].Text);
					}
					
					label1.Text = "";
					pictureBox1.Visible = true;
					// Transfer stays disabled until the run completes, so the worker is not
					// started again while busy.
					this.worker.RunWorkerAsync();
				}
				else
				{
					MessageBox.Show("No connection to the WebService!");
					// Nothing is sent, so the buttons are free again at once.
					btnTransfer.Enabled = true;
					btnClose.Enabled = true;
					cbProjekte.Enabled = true;
				}
			}
			else
			{
				MessageBox.Show("You must select a player.");
			}
		}
		

		private void UebertrageContent()
		{
			if (lbxContent.Items.Count > 0)
			{
				for (int i= 0; i < lbxContent.Items.Count; i++)
				{
					// No target name, so the service stores the file under this relative path.
					ueListe.Add(new UebertragungsListen("pool\\" + lbxContent.Items[i].ToString(), ""));
				}
			}
		}
		
		
		private void UebertrageLayouts()
		{
			if (lbxLayouts.Items.Count > 0)
			{
				for (int i= 0; i < lbxLayouts.Items.Count; i++)
				{
					ueListe.Add(new UebertragungsListen("layouts\\" + lbxLayouts.Items[i].ToString(), ""));
				}
			}
		}
		
		/// <summary>
		/// Stamps the root attribute ua with "2" plus the current ticks and saves, then queues the
		/// file for target "players\&lt;player&gt;.projekt". It runs once per player, and the
		/// worker reads the file only later, so every player receives the last stamp. The entry is
		/// queued even if stamping failed.
		/// </summary>
		private void UebertrageProjekt(string player)
		{
			
			if (cbProjekte.Text.Trim() != "")
			{
				XmlDocument projektDoc = new XmlDocument();
				try
				{
					projektDoc.Load(System.IO.Path.Combine(Application.StartupPath, "projects\\" + cbProjekte.Text.Trim()));
					XmlElement proj = projektDoc.DocumentElement;
					if (proj.HasAttribute("ua"))
					{
						proj.Attributes["ua"].Value = "2" + DateTime.Now.Ticks.ToString();
					}
					else
					{
						XmlAttribute att = projektDoc.CreateAttribute("ua");
						att.Value = "2" + DateTime.Now.Ticks.ToString();
						proj.Attributes.Append(att);
					}
					
					projektDoc.Save(System.IO.Path.Combine(Application.StartupPath, "projects\\" + cbProjekte.Text.Trim()));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}

				ueListe.Add(new UebertragungsListen("projects\\" + cbProjekte.Text.Trim(), "players\\" + player.Trim() + ".projekt"));
			}
		}
		
		
		void webdienst_Load(object sender, EventArgs e)
		{
			Laden();
		}
		
		
		
		/// <summary>
		/// Uses only direct Player children with art='webservice'; the name, ip, user and pw
		/// attributes fill the four columns, and a missing one throws.
		/// </summary>
		private void Laden()
		{
			XmlNode rootNode = xmlDoc.DocumentElement;
			XmlNodeList rootlist = rootNode.SelectNodes("child::Player[@art='webservice']");
			listViewPlayer.Items.Clear();
			
			if (rootlist.Count > 0)
			{
				listViewPlayer.BeginUpdate();
				foreach (XmlNode player in rootlist)
				{
					ListViewItem lviPlayer = new ListViewItem(player.Attributes["name"].Value);
					listViewPlayer.Items.Add(lviPlayer);
					lviPlayer.SubItems.Add(player.Attributes["ip"].Value);
					lviPlayer.SubItems.Add(player.Attributes["user"].Value);
					lviPlayer.SubItems.Add(player.Attributes["pw"].Value);
					lviPlayer.Checked = true;
				}
				listViewPlayer.EndUpdate();
			}
		}
		
		/// <summary>
		/// Uses 1024-based units rounded to one decimal. Example: 1536 is at least 2^10 but below
		/// 2^20, so 1536/1024 gives "1.5 KB"; below 1024 the raw count with " Bytes" is returned.
		/// </summary>
		string formatFileSize(long amt)
		{
			if (amt >= Math.Pow(2, 80)) {
				return Math.Round(amt/Math.Pow(2,70), 1) + " YB";
			} 
			else if (amt >= Math.Pow(2, 70)) {
				return Math.Round(amt/Math.Pow(2,70), 1) + " ZB";
			} 
			else if (amt >= Math.Pow(2, 60)) {
				return Math.Round(amt/Math.Pow(2,60), 1) + " EB";
			} 
			else if (amt >= Math.Pow(2, 50)) {
				return Math.Round(amt/Math.Pow(2,50), 1) + " PB";
			} 
			else if (amt >= Math.Pow(2, 40)) {
				return Math.Round(amt/Math.Pow(2,40), 1) + " TB";
			} 
			else if (amt >= Math.Pow(2, 30)) {
				return Math.Round(amt/Math.Pow(2,30), 1) + " GB";
			} 
			else if (amt >= Math.Pow(2, 20)) {
				return Math.Round(amt/Math.Pow(2,20), 1) + " MB";
			} 
			else if (amt >= Math.Pow(2, 10)) {
				return Math.Round(amt/Math.Pow(2,10), 1) + " KB";
			} 
			else return amt + " Bytes";
		}

		
		/// <summary>
		/// One file per day and project, logs\&lt;ddMMyyyy&gt;_&lt;project&gt;.log; write errors
		/// are swallowed, but opening the file can still throw to the caller.
		/// </summary>
		private void SchreibeLogDateien(string infos)
		{
			String logdatei = DateTime.Now.ToString("ddMMyyyy");
			logdatei += "_" + cbProjekte.Text.Trim() + ".log";
			StreamWriter sw=File.AppendText(System.IO.Path.Combine (Application.StartupPath,"logs\\" + logdatei));
			
			try
			{
				try
				{
					LogAnhaengen(infos, sw);
				}
				catch {}
			}
			finally
			{
				sw.Close();
			}
		}
		
		
		private void LogAnhaengen(String msg,TextWriter wr)
		{
			try
			{
				// Each line is "<time>;<message>" in the current culture's date format.
				wr.WriteLine("{0};{1}",DateTime.Now.ToString(),msg);
				wr.Flush();
			}
			catch {}
		}
		
		
		void cbProjekte_Click(object sender, EventArgs e)
		{
		}
		
		
		/// <summary>
		/// Runs off the UI thread, so form updates go through Invoke or ReportProgress. The target
		/// name is projectname if set, else the local path.
		/// </summary>
		void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				foreach (UebertragungsListen ue in ueListe)
				{
					// A cancel also stops the files still waiting.
					if (this.worker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}
					string filename = ue.filename;
					dateiname = filename; // das wird im ProgressChangedEventHandler benötigt
	
					string projectname = ue.projectname;
					System.IO.FileInfo fileToSend = new System.IO.FileInfo(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,filename));
					DateTime lastWriteTime = fileToSend.LastWriteTime;
					long groesse = fileToSend.Length;
					String name;
					if (projectname.Trim() == "")
					{
						name = filename.Trim();
					}
					else
					{
						name = projectname.Trim();
					}
		
					// The default 256 gives 262144 bytes; the control's range of 4 to 50000 keeps
					// it between 4096 and 51200000.
					int chunkSize = (int)numericChunk.Value * 1024; // Size des Buffers
		
					// A file whose name, size and last write time already match on the service is
					// not sent.
					if (wsv.IsFileOK(name, groesse, lastWriteTime)== false )
					{
						bool bTransferOK;
						do
						{
							lbxStatus.Invoke(new MethodInvoker(delegate { lbxStatus.Items.Add("Transfer: " + name + " / " + formatFileSize(groesse) + " / " + System.DateTime.Now.ToString(" dd. MMM yy HH:mm")); }));
							label1.Invoke(new MethodInvoker(delegate {  label1.Text = "Transfer: " + name; }));
							
							// Send a byte array
							using (FileStream fs = new FileStream(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,filename), FileMode.Open, FileAccess.Read, FileShare.Read))
							{
								Byte[] chunk = new Byte[chunkSize];
								long dataread = 0;
								long bytesread = 0;
								
								while ((dataread = fs.Read(chunk, 0, chunkSize)) > 0)
								{
									// A short read is copied into an exact-size array so the
									// service gets only the bytes read.
									if (dataread != chunk.Length)
									{
										chunkSize = (int)dataread;
										Byte[] chunkSmaller = new Byte[dataread];
										Array.Copy(chunk, chunkSmaller, dataread);
										chunk = chunkSmaller;
									}
									
									// bytesread is this chunk's offset, passed before it advances;
									// with 4096-byte chunks the second call sends offset 4096.
									wsv.AppendChunk(name, chunk, bytesread, lastWriteTime);
									bytesread += dataread;
									// Computed in double to avoid overflow; 8192 of 10000 bytes
									// reports 81.
									worker.ReportProgress((int)((bytesread * 100.0) / fs.Length));
									e.Result = filename;
								}
							}
							
							if (wsv.IsFileOK(name, groesse, lastWriteTime))
							{
								bTransferOK = true;
								lbxStatus.Invoke(new MethodInvoker(delegate { lbxStatus.Items.Add(name + " ok"); }));
							}
							else
							{
								bTransferOK = false;
								lbxStatus.Invoke(new MethodInvoker(delegate { lbxStatus.Items.Add(name + " transfer again"); }));
							}
							
							// Stops retrying once cancel is requested; break leaves only the retry
							// loop, and the check at the top of the next entry ends the rest.
							if (this.worker.CancellationPending)
							{
								e.Cancel = true;
								break;
							}
						}
						while (bTransferOK == false);
					}
					else
					{
						lbxStatus.Invoke(new MethodInvoker(delegate { lbxStatus.Items.Add(name + ": File already available!" + System.DateTime.Now.ToString(" dd. MMM yy HH:mm")); }));
					}
				}
			}
			catch (Exception ex)
			{
				// Shown on the form's thread; thrown on, so the run ends as failed, not completed.
				this.Invoke(new MethodInvoker(delegate { MessageBox.Show("Error: " + ex.Message); }));
				// Rethrowing makes e.Error non-null in worker_RunWorkerCompleted.
				throw;
			}
		}
		
		
		/// <summary>
		/// Runs on the UI thread, pairing the percentage with the name stored in dateiname.
		/// </summary>
		void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			progressBar1.Value = e.ProgressPercentage;
			label1.Text = dateiname + ": " + e.ProgressPercentage + "%";
		}
		
		
		/// <summary>
		/// Runs on the UI thread after the worker ends, whatever the outcome.
		/// </summary>
		void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				label1.Text = "The transfer was abborted.";
			}
			else if (e.Error != null)
			{
				label1.Text = "Error: " + e.Error.Message;
			}
			else
			{
				label1.Text = "The transfer was completed.";
			}
			if (lbxStatus.Items.Count > 0)
			{
				for (int i = 0; i < lbxStatus.Items.Count; i++)
				{
					// The whole status list goes to the log only here, after the run.
					SchreibeLogDateien(lbxStatus.Items[i].ToString());
				}
			}
			
			progressBar1.Value = 0;
			pictureBox1.Visible = false;
			btnTransfer.Enabled = true;
			btnClose.Enabled = true;
			cbProjekte.Enabled = true;
		}
		
		
		void btnAbbruch_Click(object sender, EventArgs e)
		{
			// Only a request; the worker notices it before the next file or after the current send
			// attempt.
			this.worker.CancelAsync();
		}
	}
}
