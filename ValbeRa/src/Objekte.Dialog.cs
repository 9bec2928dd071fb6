/*
 * Lets the user pick the content and screen area of one display object, with one page per kind:
 * images, videos, Flash, web, scrolltext, static RTF text, serial, date and time, DVB and dynamic
 * text. Load resets every page to its defaults and, in layout edit mode, then fills them from an
 * existing node. Choosing a file from outside the pool folder starts a background copy into the
 * pool. The form's buttons and pages stay disabled until that copy ends, and a failed copy removes
 * the entry it created. OK turns the selected page into one result string, calls NeuerKnoten and
 * closes the dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO;
using System.Security.Permissions;
using System.Management;
using System.Resources;

namespace ValbeRa
{
	public partial class Objekte : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private XmlDocument xmlDoc = new XmlDocument();   
        public System.Xml.XmlDocument XmlDoc
        {
            get { return xmlDoc; }
            set { xmlDoc = value; }
        }    
		/// <summary>
		/// Screen size with X as width and Y as height; Load shows it, and the full-screen button
		/// copies it into the width and height fields.
		/// </summary>
		private Point screensize = Point.Empty;
		public Point Screensize
		{
			get{return screensize;}
			set{screensize = value;}
		}
		/// <summary>
		/// Initial position and size, copied into the four numeric fields at Load.
		/// </summary>
		private Rectangle rect = Rectangle.Empty;
		public Rectangle Rect
		{
			get{return rect;}
			set{rect = value;}
		}
		/// <summary>
		/// Pool folder beside the executable, set in the constructor; file dialogs start here,
		/// outside files are copied here, and list entries hold paths relative to it.
		/// </summary>
		private string apppollfolder = "";
		private string rootfolder = "";
		public string Rootfolder
		{
			get{return rootfolder;}
			set{rootfolder = value;}
		}
		/// <summary>
		/// Result string built by btnOK_Click from the selected page; if it is blank the dialog
		/// stays open.
		/// </summary>
		private string rueckgabe = "";
		/// <summary>
		/// When true, Load fills the pages from the existing node through LadeKnoten instead of
		/// selecting typewriter mode.
		/// </summary>
		private bool isLayoutEdit = false;
		public bool IsLayoutEdit
		{
			get{return isLayoutEdit;}
			set{isLayoutEdit = value;}
		}
		/// <summary>
		/// Path last returned by FileOpen, cut down to a pool-relative or bare file name before it
		/// goes into a list.
		/// </summary>
		string nodeFile = "";
		public System.IO.xDirectory xDirectory = new System.IO.xDirectory();
		/// <summary>
		/// Copy source and target shared with the background worker; FileOpen sets both before
		/// RunWorkerAsync, and the worker and its completion handler read them later.
		/// </summary>
		private string sourceFile = "";
		private string targetFile = "";
		private string sourceCopyPath = "";

		private ArrayList country = new ArrayList();
		private ArrayList datums = new ArrayList();
		private ArrayList zeiten = new ArrayList();

		string labelDTAlign = "Left";
		string labelDynAlign = "Left";
		/// <summary>
		/// Twelve type names, aligned index for index with the twelve entries of ControlPath.
		/// </summary>
		private string[] ControlElement = {
											  "MultiPicture.MultiPicture, MultiPicture",
											  "DSPlayer.DSplayer, DSPlayer",
											  "System.Windows.Forms.WebBrowser",
											  "MultiBrowser.MultiBrowser, MultiBrowser",
											  "TextAnimator.TextAnimation, TextAnimator",
											  "RTFBlock.RTFBlock, RTFBlock",
											  "Serial.Serial, Serial",
											  "TextDateTime.TextDateTime, TextDateTime",
											  "TV.TV, TV",
											  "DynText.DynText, DynText",
											  "VLCPlayer.VLCPlayer1, VLCPlayer",
											  "ScrollTextLib.LaufText, ScrollTextLib"
										  };
		private string[] ControlPath = {
										   "Filename",
										   "Filename",
										   "Navigate",
										   "Filename",
										   "Filename",
										   "Filename",
										   "Navigate",
										   "Filename",
										   "Code",
										   "Filename",
										   "Filename",
										   "Filename"
									   };

		#region Construktor
		public Objekte()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Built from the startup path, so the pool does not depend on the current working
			// directory.
			apppollfolder = Path.Combine(Application.StartupPath,"pool");
            
			// The copy component's handlers are attached once here rather than in Load, so
			// reloading the form does not attach them twice.
			xDirectory.CopyComplete += new System.IO.CopyCompleteEventHandler(xDirectory_CopyComplete);
			xDirectory.CopyError += new System.IO.CopyErrorEventHandler(xDirectory_CopyError);
			xDirectory.IndexComplete += new System.IO.IndexCompleteEventHandler(xDirectory_IndexComplete);
			xDirectory.ItemCopied += new System.IO.ItemCopiedEventHandler(xDirectory_ItemCopied);
			xDirectory.ItemIndexed += new System.IO.ItemIndexedEventHandler(xDirectory_ItemIndexed);
		}
		#endregion

		#region Load
		/// <summary>
		/// Resets every page before the layout-edit branch, so values that LadeKnoten loads are not
		/// overwritten by the defaults afterwards.
		/// </summary>
		private void Objekte_Load(object sender, System.EventArgs e)
		{
			ResourceTexte();    
			LadeListen();

			toolStripProgressBar.Value = 0;
			toolStripStatusLabel1.Text = "";
      
			// A screensize of (1920, 1080) shows as "1920 x 1080".
			kryptonLabelSize.Text = screensize.X.ToString() + " x " + screensize.Y.ToString();
			// Assigning a value outside a numeric field's Minimum to Maximum range throws, so rect
			// must fit the designer ranges of these fields.
			numLeft.Value = rect.X;
			numTop.Value = rect.Y;
			numWidth.Value = rect.Width;
			numHeight.Value = rect.Height;

			listViewImage.Items.Clear();
			listViewStaticText.Items.Clear();
			listViewVideo.Items.Clear();
			listViewWeb.Items.Clear();
			ckbVideoAudio.Checked = true;

			// Flash
			lblFlashFile.Text = "";
			textBoxFlashUrl.Text = "";
			textBoxFlashUrl.Enabled = false;
      
			// Scrolltext
			textBoxScrollText.Text = "";
			// 255 is the right end of the slider, which its tooltip describes as no transparency.
			trackBarTickerTrans.Value = 255;
			labelTickerVorschau.Text = "";

			lblSourceFolder.Text = "";
			btnCopyFolder.Enabled = false;
			btnCancelCopy.Enabled = false;
			toolStripProgressBar.Value = 0;

			// ticker
			tickerBgColor = Color.Yellow;
			tickerFontColor = Color.Red;
			tickerFont = new Font("Arial",32f);
			colorDialogTicker.Color = tickerBgColor;
			fontDialogTicker.Color = tickerFontColor;
			fontDialogTicker.Font = tickerFont;

			labelTickerVorschau.Font = tickerFont;
			labelTickerVorschau.BackColor = tickerBgColor;
			labelTickerVorschau.ForeColor = tickerFontColor;
			staticColor = Color.White;
			colorDialogStatic.Color = staticColor;

			// Datum Zeit
			lblDateTime.Text = "";
			DateTimeBgColor = Color.Yellow;
			DateTimeFontColor = Color.Red;
			DateTimeFont = new Font("Arial", 32f);
			colorDialogDateTime.Color = DateTimeBgColor;
			fontDialogDateTime.Color = DateTimeFontColor;
			fontDialogDateTime.Font = DateTimeFont;
			lblDateTime.Font = DateTimeFont;
			lblDateTime.BackColor = DateTimeBgColor;
			lblDateTime.ForeColor = DateTimeFontColor;
			AlignButtons();

			// DVB
			SetzeDVBNeu();

			//DynamicText
			labelDynamicText.Text = "";
			DynamicBgColor = Color.Yellow;
			DynamicFontColor = Color.Red;
			DynamicFont = new Font("Arial", 32f);
			colorDialogDynamic.Color = DynamicBgColor;
			fontDialogDynamic.Color = DynamicFontColor;
			fontDialogDynamic.Font = DynamicFont;
			labelDynamicText.Font = DynamicFont;
			labelDynamicText.BackColor = DynamicBgColor;
			labelDynamicText.ForeColor = DynamicFontColor;
			DynAlignButtons();

			if(isLayoutEdit)
			{
				LadeKnoten();
			}
			else
			{
				// A new object starts in typewriter mode.
				rbTypeWriter.Checked = true;
			}
		}

		/// <summary>
		/// Resets the DVB page to satellite mode with -1 in every numeric tuning field, then fills
		/// the three oscillator lists from device\dvbs.xml under the startup path. The root's low,
		/// high and lnb attributes replace the built-in defaults only when they are non-blank. A
		/// list gets its default text only if the file gave it at least one choice. A missing file,
		/// a missing attribute or any other failure shows its message and keeps whatever was set
		/// before the failure.
		/// </summary>
		private void SetzeDVBNeu()
		{
			/* DVBS defaulf values*/
			string lowosc = "9750000";
			string highosc = "10600000";
			string lnbswitch = "11700000";

			rdbDvbs.Checked = true;
      
			// Each tuning field starts at -1, next to the NotSet polarisation, so the fields'
			// minimum must allow -1 or the assignment throws.
			txtFrequenz.Value = -1;
			txtSymbolrate.Value = -1;
			txtOnid.Value = -1;
			txtTsid.Value = -1;
			txtSid.Value = -1;
			cbPolarisation.Text = "NotSet";
     
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(Path.Combine(Application.StartupPath,"device\\dvbs.xml"));

				XmlNode dvb = doc.DocumentElement;
				// default oscillator?
				if (dvb.Attributes["low"].Value.Trim() != string.Empty)
				{
					lowosc = dvb.Attributes["low"].Value.Trim();
				}
				if (dvb.Attributes["high"].Value.Trim() != string.Empty)
				{
					highosc = dvb.Attributes["high"].Value.Trim();
				}
				if (dvb.Attributes["lnb"].Value.Trim() != string.Empty)
				{
					lnbswitch = dvb.Attributes["lnb"].Value.Trim();
				}

				// The leading // searches the whole document; dvb is the root here, so this finds
				// the same elements as a search below dvb.
				XmlNodeList lo = dvb.SelectNodes("//LowOscillator");
				XmlNodeList ho = dvb.SelectNodes("//HighOscillator");
				XmlNodeList lnb = dvb.SelectNodes("//LNBSwitch");

				if(lo.Count>0)
				{
					foreach(XmlNode n in lo)
					{
						// Each matching element adds its trimmed freq attribute as a choice; an
						// element without freq throws and ends the loading in the catch below.
						cbLowOsc.Items.Add(n.Attributes["freq"].Value.Trim());
					}
					cbLowOsc.Text = lowosc;
				}
				if(ho.Count>0)
				{
					foreach(XmlNode n in ho)
					{
						cbHighOsc.Items.Add(n.Attributes["freq"].Value.Trim());
					}
					cbHighOsc.Text = highosc;
				}
				if(lnb.Count>0)
				{
					foreach(XmlNode n in lnb)
					{
						cbLnb.Items.Add(n.Attributes["freq"].Value.Trim());
					}
					cbLnb.Text = lnbswitch;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		private void rdbDvbs_CheckedChanged(object sender, System.EventArgs e)
		{
			SetzeDVBSNeu();
		}

		private void rdbDvbt_CheckedChanged(object sender, System.EventArgs e)
		{
			SetzeDVBSNeu();
		}

		/// <summary>
		/// Enables fields by reception mode. Terrestrial uses only the frequency and the three ids.
		/// Satellite adds polarisation, symbol rate and the oscillator lists. With neither mode
		/// checked, every field is disabled. The satellite and fallback branches also reset
		/// polarisation to NotSet, so switching modes drops an earlier choice.
		/// </summary>
		private void SetzeDVBSNeu()
		{
			if(rdbDvbt.Checked)
			{
				txtFrequenz.Enabled = true;
				txtOnid.Enabled = true;
				txtSid.Enabled = true;
				txtTsid.Enabled = true;
        
				cbPolarisation.Enabled = false;
				txtSymbolrate.Enabled = false;

				cbLnb.Enabled = false;
				cbHighOsc.Enabled = false;
				cbLowOsc.Enabled = false;
			}
			else if(rdbDvbs.Checked)
			{
				txtFrequenz.Enabled = true;
				txtOnid.Enabled = true;
				txtSid.Enabled = true;
				txtTsid.Enabled = true;
        
				cbPolarisation.Enabled = true;
				txtSymbolrate.Enabled = true;
            
				cbPolarisation.Text = "NotSet";

				cbLnb.Enabled = true;
				cbHighOsc.Enabled = true;
				cbLowOsc.Enabled = true;
			}
			else
			{
				txtFrequenz.Enabled = false;
				txtOnid.Enabled = false;
				txtSid.Enabled = false;
				txtTsid.Enabled = false;
        
				cbPolarisation.Enabled = false;
				txtSymbolrate.Enabled = false;
            
				cbPolarisation.Text = "NotSet";
        
				cbLnb.Enabled = false;
				cbHighOsc.Enabled = false;
				cbLowOsc.Enabled = false;
			}
		}

		private void ResourceTexte()
		{
			kryptonLabelLeft.Text = ValbeRa.Properties.Resources.objectsLabelLeft;
			kryptonLabelTop.Text = ValbeRa.Properties.Resources.objectsLabelTop;
			kryptonLabelWidth.Text = ValbeRa.Properties.Resources.objectsLabelWidth;
			kryptonLabelHeight.Text = ValbeRa.Properties.Resources.objectsLabelHeight;
			btnFullScreen.Text = ValbeRa.Properties.Resources.objectsButtonFullscreen;
		}
		private void kryptonButtonFullScreen_Click(object sender, System.EventArgs e)
		{
			// Full screen means origin 0,0 with the whole screensize, e.g. 0, 0, 1920, 1080.
			numLeft.Value = 0;
			numTop.Value = 0;
			numWidth.Value = screensize.X;
			numHeight.Value = screensize.Y;
		}
		#endregion

		#region OK - Button
		/// <summary>
		/// Encodes the selected page into rueckgabe and closes with OK only when the result is
		/// non-blank and the page allowed closing. In every other case the dialog stays open, and
		/// only a bad variable name shows a message. NeuerKnoten is called only in the closing
		/// case, before DialogResult is set.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool mayClose = false;
			rueckgabe = "";
			// Bild
			if(kryptonNavigator1.SelectedPage.Name =="kryptonPageImages")
			{
				if(listViewImage.Items.Count>0)
				{
					int i = 0;							
					foreach(ListViewItem item in listViewImage.Items)
					{
						if(i>0)
						{
							rueckgabe = rueckgabe + ";";
						}
						// Entries are joined with ";" and each one is "|StartupPath|\name+loop".
						// For example, a.jpg with 10 and b.png with 20 give
						// |StartupPath|\a.jpg+10;|StartupPath|\b.png+20.
						rueckgabe = rueckgabe + "|StartupPath|\\" + item.Text.Trim();
						rueckgabe = rueckgabe + "+" + item.SubItems[1].Text.Trim();
						i++;
					}
					mayClose = true;
				}
			}
				// Video
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageVideos")
			{
				if(listViewVideo.Items.Count>0)
				{
					int i = 0;
					foreach(ListViewItem item in listViewVideo.Items)
					{
						if(i>0)
						{
							rueckgabe = rueckgabe + ";";
						}
						// Video entries carry no "+time" part, matching the video list, which
						// stores no loop value.
						rueckgabe = rueckgabe + "|StartupPath|\\" + item.Text.Trim();
						i++;
					}
					mayClose = true;
				}
			}
				// Flash
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageFlash")
			{
				// If the URL box is not checked and no file was chosen, rueckgabe stays empty, and
				// the final check keeps the dialog open even though mayClose is true.
				if(checkBoxUrl.Checked)
				{
					rueckgabe = textBoxFlashUrl.Text.Trim();
				}
				else if(lblFlashFile.Text.Trim() != "")
				{
					rueckgabe = "|StartupPath|\\" + lblFlashFile.Text.Trim();
				}
				mayClose = true;
			}
				// Web
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageWeb")
			{
				if(listViewWeb.Items.Count>0)
				{
					int i = 0;							
					foreach(ListViewItem item in listViewWeb.Items)
					{
						if(i>0)
						{
							rueckgabe += ";";
						}
						// Image index 1 marks a typed URL, written as it stands, and index 2 marks
						// a pool file, written with the |StartupPath| prefix; an item with any
						// other index contributes only its "+time" part.
						if(item.ImageIndex == 1)
						{
							rueckgabe += item.Text.Trim();
						}
						else if(item.ImageIndex==2)
						{
							rueckgabe = rueckgabe + "|StartupPath|\\" + item.SubItems[0].Text.Trim();
						}
						rueckgabe = rueckgabe + "+" + item.SubItems[1].Text.Trim();
						i++;
					}
					mayClose = true;
				}
			}
				// Scrolltext
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageScrolltext")
			{
				rueckgabe = textBoxScrollText.Text.Trim();
				mayClose = true;
			}
				// Static
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageStatic")
			{
				if(listViewStaticText.Items.Count>0)
				{
					int i = 0;							
					foreach(ListViewItem item in listViewStaticText.Items)
					{
						if(i>0)
						{
							rueckgabe += ";";
						}
						rueckgabe = rueckgabe + "|StartupPath|\\" + item.Text.Trim();
						rueckgabe = rueckgabe + "+" + item.SubItems[1].Text.Trim();
            
						i++;
					}
					mayClose = true;
				}
			}
				// Serial
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageSerial")
			{
				// The serial page adds no content, so a fixed non-blank value is what lets the
				// dialog close.
				rueckgabe = "ok";
				mayClose = true;
			}
				// DateTimeText
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageDateTime")
			{
				rueckgabe = textBoxDateTime.Text.Trim();
				mayClose = true;
			}
				// DVB
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageDVB")
			{
				// Satellite gives nine colon-separated fields:
				// low:high:lnb:frequency:polarisation:symbolrate:onid:tsid:sid. Terrestrial gives
				// frequency:onid:tsid:sid. With neither mode checked, the fixed text VideoIn is
				// used.
				if(rdbDvbs.Checked)
				{
					rueckgabe = cbLowOsc.Text;
					rueckgabe = rueckgabe + ":" + cbHighOsc.Text;
					rueckgabe = rueckgabe + ":" + cbLnb.Text;
          
					rueckgabe = rueckgabe + ":" + txtFrequenz.Value.ToString();
					rueckgabe = rueckgabe + ":" + cbPolarisation.Text;
					rueckgabe = rueckgabe + ":" + txtSymbolrate.Value.ToString();          
					rueckgabe = rueckgabe + ":" + txtOnid.Value.ToString();
					rueckgabe = rueckgabe + ":" + txtTsid.Value.ToString();
					rueckgabe = rueckgabe + ":" + txtSid.Value.ToString();
				}
				else if(rdbDvbt.Checked)
				{
					rueckgabe = txtFrequenz.Value.ToString();
					rueckgabe = rueckgabe + ":" + txtOnid.Value.ToString();
					rueckgabe = rueckgabe + ":" + txtTsid.Value.ToString();
					rueckgabe = rueckgabe + ":" + txtSid.Value.ToString();
				}
				else
				{
					rueckgabe = "VideoIn";
				}
				mayClose = true;
			}
			else if(kryptonNavigator1.SelectedPage.Name =="kryptonPageDynamic")
			{
				// The variable name is only validated here and is not added to rueckgabe; a blank
				// dynamic text keeps the dialog open even when the name is valid.
				rueckgabe = textBoxDynamic.Text.Trim();

				// check if the variable use only letters and numbers
				// match a pattern
				if(Regex.IsMatch(textBoxVariable.Text.Trim(),@"^[a-zA-Z][0-9a-zA-Z]*$"))
				{
					mayClose = true;
				}
				else
				{
					mayClose = false;
					MessageBox.Show("Please pay attention to the correct input of the variable.Use only letters and numbers. The variable must begin with a letter.\nFor example, var1","Input error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

			}

			if(rueckgabe.Trim()!="")
			{
				if(mayClose)
				{
					NeuerKnoten();
					this.DialogResult = DialogResult.OK;
				}
			}
		}
		#endregion
    
		#region OpenDokument
		/// <summary>
		/// Shows a single-file dialog that opens in the pool folder and returns the chosen full
		/// path, or an empty string on cancel. For video extensions it also stores the rounded
		/// duration in testtime, or 0 if the duration cannot be read. For a file outside the pool
		/// it starts the copy and returns at once, before the copy is done. The form's buttons and
		/// pages stay disabled until RunWorkerCompleted.
		/// </summary>
		private string FileOpen(string Filter)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = Filter;
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.Multiselect = false;
			openFileDialog1.InitialDirectory = apppollfolder;

			if(openFileDialog1.ShowDialog() == DialogResult.OK) 
			{
				string pfad = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);

				testtime = 0;
				if(pfad!="")
				{
                    string fileName = openFileDialog1.FileName.ToLower().Trim();
					// Each test asks whether the extension text occurs anywhere after the first
					// character of the lowercased path, e.g. c:\clips\a.avi matches ".avi".
					if(fileName.LastIndexOf(".avi")>0 || fileName.LastIndexOf(".mpg")>0 || fileName.LastIndexOf(".mpeg")>0 || fileName.LastIndexOf(".wmv")>0 || fileName.LastIndexOf(".divx")>0)
					{
						try
						{
							Microsoft.DirectX.AudioVideoPlayback.Video videofile =  Microsoft.DirectX.AudioVideoPlayback.Video.FromFile(openFileDialog1.FileName.Trim());
							// The duration is rounded to the nearest whole number, e.g. 12.6
							// becomes 13; the file is disposed straight away because only its
							// length is needed.
							testtime = (int)Math.Round(videofile.Duration);
							videofile.Dispose();
						}
						catch(Exception)
						{
							testtime = 0;
						}
					}
				}
				// File kopieren
				if(pfad!=apppollfolder && !pfad.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
				{
					btnCancel.Enabled=false;
					btnOK.Enabled=false;
					kryptonNavigator1.Enabled=false;
					// Outside files land directly in the pool root under their own name, so two
					// files with the same name from different folders share one target path.
					string destPath = Path.Combine(apppollfolder, System.IO.Path.GetFileName(openFileDialog1.FileName));
					try
					{
						toolStripProgressBar.Value = 0;
						sourceFile = openFileDialog1.FileName;
						targetFile = destPath;
						// RunWorkerAsync throws if a copy is still running, and the catch reports
						// that as a warning.
						backgroundWorker1.RunWorkerAsync();                        
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"WARNING");
					}
				}
				// Returns the original path rather than the pool copy; the add handlers reduce it
				// to the name the copy will have in the pool.
				return openFileDialog1.FileName.Trim();
			}
			return "";
		}
		#endregion
    
		#region Fortschritt
		/// <summary>
		/// Runs on a worker thread. It demands read access to the source and write access to the
		/// target, then copies with CopyFileEx, using Fortschrittsanzeige as the progress callback.
		/// A false result becomes an IOException carrying the last Win32 error, and the worker
		/// passes it to RunWorkerCompleted as e.Error.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			new FileIOPermission(FileIOPermissionAccess.Read,sourceFile).Demand();
			new FileIOPermission(FileIOPermissionAccess.Write,targetFile).Demand();

			Fortschritt fortschritt = new Fortschritt(Fortschrittsanzeige);
			bool canceled = false;
			if (!CopyFileEx(sourceFile, targetFile, fortschritt, IntPtr.Zero, ref canceled,COPY_FILE_RESTARTABLE))
			{
				throw new System.IO.IOException(new Win32Exception().Message);
			}
		}
		/// <summary>
		/// Raised on the form's thread, so it can set controls directly; a value of 42 shows "42%
		/// Transfer to Pool".
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			toolStripProgressBar.Value = e.ProgressPercentage;
			toolStripStatusLabel1.Text = e.ProgressPercentage.ToString() + "% Transfer to Pool";
		}
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A copy that failed is reported, and the entry made for a file that is not in the pool is taken out again.
			if(e.Error != null)
			{
				MessageBox.Show(e.Error.Message,"WARNING");
				// Entries are removed only when the target file is really absent, so a failure
				// after the file was written keeps its entry.
				if(!File.Exists(targetFile))
				{
					string name = Path.GetFileName(targetFile);
					// This works because the copy ends after the add handler has already stored
					// the bare file name, the same name compared here.
					foreach(ListView liste in new ListView[]{listViewImage, listViewVideo, listViewWeb, listViewStaticText})
					{
						// The loop runs backwards so that removing an item does not shift the
						// indices still to be visited.
						for(int i = liste.Items.Count-1; i >= 0; i--)
						{
							if(liste.Items[i].Text == name)
								liste.Items.RemoveAt(i);
						}
					}
					if(lblFlashFile.Text == name)
						lblFlashFile.Text = "";
				}
			}
			// Runs on success and on failure alike and re-enables what FileOpen disabled.
			btnCancel.Enabled=true;
			btnOK.Enabled=true;
			kryptonNavigator1.Enabled=true;
			toolStripProgressBar.Value = 0;
		}
		/// <summary>
		/// Progress callback for CopyFileEx, called on the copying thread, that turns bytes into a
		/// percentage. For example, 250 of 1000 bytes reports 25. Multiplying before dividing in
		/// 64-bit arithmetic avoids rounding to 0 early. A zero-size file reports nothing, and
		/// PROGRESS_CONTINUE lets the copy go on.
		/// </summary>
		public int Fortschrittsanzeige(Int64 totalFileSize, Int64 totalBytesTransferred, Int64 streamSize, Int64 streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
		{
			if(totalFileSize > 0)
			{
				// ReportProgress throws unless the worker has WorkerReportsProgress enabled.
				backgroundWorker1.ReportProgress((int)(100 * totalBytesTransferred / totalFileSize));
			}
			return PROGRESS_CONTINUE;
		}
		#endregion
    
		#region ListView Anzeigebilder
		/// <summary>
		/// Adds the chosen image together with the current loop value. A file inside the pool is
		/// stored relative to the pool, and any other file by its bare name, which is where
		/// FileOpen copies it. A cancelled dialog returns an empty string, so nothing is added.
		/// </summary>
		private void btnImageOpen_Click(object sender, System.EventArgs e)
		{
			nodeFile = FileOpen("Image Files |*.jpg;*.bmp;*.png");
			if(nodeFile.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
			{
				// Skips the pool folder and its separator: with the pool at C:\app\pool, the path
				// C:\app\pool\sub\a.jpg becomes sub\a.jpg.
				nodeFile = nodeFile.Substring(apppollfolder.Length+1,nodeFile.Length-apppollfolder.Length-1);
			}
			else
			{
				nodeFile = System.IO.Path.GetFileName(nodeFile);
			}
            
			if(nodeFile!="")
			{
				ListViewItem item = listViewImage.Items.Add(nodeFile);
				item.SubItems.Add(numImageLoop.Value.ToString());
			}
		}
        
		/// <summary>
		/// Yes deletes the file from the pool and then removes the entry, even if the delete
		/// failed; No removes only the entry; Cancel changes nothing.
		/// </summary>
		private void btnImageDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewImage.SelectedItems.Count>0 && listViewImage.SelectedItems != null && listViewImage.SelectedItems[0].Text.Trim()!="")
			{
				DialogResult result = MessageBox.Show("Would you like delete " + listViewImage.SelectedItems[0].SubItems[0].Text + " from pool-Directory?", "DELETE",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					// Combining with a relative entry keeps its subfolders, so sub\a.jpg refers to
					// pool\sub\a.jpg.
					string file = Path.Combine(apppollfolder, listViewImage.SelectedItems[0].Text.Trim());
					try
					{
						// Delete from Pool folder
						if(File.Exists(file))
							File.Delete(file);
					}
					catch(Exception osx)
					{
						MessageBox.Show(osx.Message);
					}
					// Delete from List
					listViewImage.Items.Remove(listViewImage.SelectedItems[0]);
				}
				else if(result == DialogResult.No)
				{
					listViewImage.Items.Remove(listViewImage.SelectedItems[0]);
				}
			}
		}
        
		/// <summary>
		/// Sorting is switched off first because a sorted list puts an inserted item back in sort
		/// order; the item is then removed and reinserted one place higher.
		/// </summary>
		private void btnImageUp_Click(object sender, System.EventArgs e)
		{
			// move the item up in list
			if(listViewImage.SelectedItems.Count>0)
			{
				if(listViewImage.SelectedItems[0].Index>0)
				{
					listViewImage.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewImage.SelectedItems[0];
					int position = listViewImage.SelectedItems[0].Index;
					listViewImage.Items.RemoveAt(listViewImage.SelectedItems[0].Index);
					listViewImage.Items.Insert(position-1,temp);
				}
			}
		}

		private void btnImageDown_Click(object sender, System.EventArgs e)
		{
			// move the item down in list
			if(listViewImage.SelectedItems.Count>0)
			{
				if(listViewImage.SelectedItems[0].Index<listViewImage.Items.Count-1)
				{
					listViewImage.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewImage.SelectedItems[0];
					int position = listViewImage.SelectedItems[0].Index;
					listViewImage.Items.RemoveAt(listViewImage.SelectedItems[0].Index);
					listViewImage.Items.Insert(position+1,temp);
				}
			}
		}
		/// <summary>
		/// Any state other than Ascending, including None after a manual move, switches to
		/// Ascending.
		/// </summary>
		private void listViewImage_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// toggle sorting
			if(listViewImage.Sorting == SortOrder.Ascending)
				listViewImage.Sorting = SortOrder.Descending;
			else
				listViewImage.Sorting = SortOrder.Ascending;
		}
		#endregion
   
		#region ListView Anzeigevideos
		/// <summary>
		/// Uses the same pool-relative naming as the image list, but adds no loop value because
		/// video entries are encoded without a time.
		/// </summary>
		private void btnVideoOpen_Click(object sender, System.EventArgs e)
		{
            nodeFile = FileOpen("Media Files |*.mpeg;*.mpg;*.avi;*.wmv;*mp3");
			if(nodeFile.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
			{
				nodeFile = nodeFile.Substring(apppollfolder.Length+1,nodeFile.Length-apppollfolder.Length-1);
			}
			else
			{
				nodeFile = System.IO.Path.GetFileName(nodeFile);
			}
            
			if(nodeFile!="")
			{
				listViewVideo.Items.Add(nodeFile);
			}
		}
        
		private void btnVideoDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewVideo.SelectedItems.Count>0 && listViewVideo.SelectedItems != null && listViewVideo.SelectedItems[0].Text.Trim()!="")
			{
				DialogResult result = MessageBox.Show("Would you like delete " + listViewVideo.SelectedItems[0].SubItems[0].Text + " from pool-Directory?", "DELETE",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					string file = Path.Combine(apppollfolder, listViewVideo.SelectedItems[0].Text.Trim());
					try
					{
						// Delete from Pool folder
						if(File.Exists(file))
							File.Delete(file);
					}
					catch(Exception osx)
					{
						MessageBox.Show(osx.Message);
					}
					// Delete from List
					listViewVideo.Items.Remove(listViewVideo.SelectedItems[0]);
				}
				else if(result == DialogResult.No)
				{
					listViewVideo.Items.Remove(listViewVideo.SelectedItems[0]);
				}
			}
		}
        
		private void btnVideoUp_Click(object sender, System.EventArgs e)
		{
			// move the item up in list
			if(listViewVideo.SelectedItems.Count>0)
			{
				if(listViewVideo.SelectedItems[0].Index>0)
				{
					listViewVideo.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewVideo.SelectedItems[0];
					int position = listViewVideo.SelectedItems[0].Index;
					listViewVideo.Items.RemoveAt(listViewVideo.SelectedItems[0].Index);
					listViewVideo.Items.Insert(position-1,temp);
				}
			}
		}
        
		private void btnVideoDown_Click(object sender, System.EventArgs e)
		{
			// move the item down in list
			if(listViewVideo.SelectedItems.Count>0)
			{
				if(listViewVideo.SelectedItems[0].Index<listViewVideo.Items.Count-1)
				{
					listViewVideo.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewVideo.SelectedItems[0];
					int position = listViewVideo.SelectedItems[0].Index;
					listViewVideo.Items.RemoveAt(listViewVideo.SelectedItems[0].Index);
					listViewVideo.Items.Insert(position+1,temp);
				}
			}
		}
		private void listViewVideo_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// toggle sorting
			if(listViewVideo.Sorting == SortOrder.Ascending)
				listViewVideo.Sorting = SortOrder.Descending;
			else
				listViewVideo.Sorting = SortOrder.Ascending;
		}
		#endregion
    
		#region ListView Webseite
		/// <summary>
		/// Adds a placeholder with image index 1, the index that btnOK_Click writes as a typed URL
		/// and the only one this page lets the user edit or delete.
		/// </summary>
		private void btnWebNew_Click(object sender, System.EventArgs e)
		{
			ListViewItem new_item = listViewWeb.Items.Add("Please click for editing here. ",1);
			new_item.SubItems.Add(numWebLoop.Value.ToString());
		}
		/// <summary>
		/// Only URL entries with image index 1 are removed; file entries with index 2 stay in the
		/// list.
		/// </summary>
		private void btnWebDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewWeb.SelectedItems.Count>0 && listViewWeb.SelectedItems != null && listViewWeb.SelectedItems[0].ImageIndex==1)
			{
				listViewWeb.Items.Remove(listViewWeb.SelectedItems[0]);
			}
		}
		//Sort
		private void listViewWeb_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// toggle sorting
			if(listViewWeb.Sorting == SortOrder.Ascending)
				listViewWeb.Sorting = SortOrder.Descending;
			else
				listViewWeb.Sorting = SortOrder.Ascending;
		}
        
		private void btnWebUp_Click(object sender, System.EventArgs e)
		{
			// move the item up in list
			if(listViewWeb.SelectedItems.Count>0)
			{
				if(listViewWeb.SelectedItems[0].Index>0)
				{
					listViewWeb.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewWeb.SelectedItems[0];
					int position = listViewWeb.SelectedItems[0].Index;
					listViewWeb.Items.RemoveAt(listViewWeb.SelectedItems[0].Index);
					listViewWeb.Items.Insert(position-1,temp);
				}
			}
		}
        
		private void btnWebDown_Click(object sender, System.EventArgs e)
		{
			// move the item down in list
			if(listViewWeb.SelectedItems.Count>0)
			{
				if(listViewWeb.SelectedItems[0].Index<listViewWeb.Items.Count-1)
				{
					listViewWeb.Sorting = SortOrder.None;
					// Move items
					ListViewItem temp = listViewWeb.SelectedItems[0];
					int position = listViewWeb.SelectedItems[0].Index;
					listViewWeb.Items.RemoveAt(listViewWeb.SelectedItems[0].Index);
					listViewWeb.Items.Insert(position+1,temp);
				}
			}
		}

		/// <summary>
		/// Allows label editing only for URL entries and copies the selected entry's time into
		/// numWebLoop.
		/// </summary>
		private void listViewWeb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listViewWeb.SelectedItems.Count>0)
			{
				if(listViewWeb.SelectedItems[0].ImageIndex == 1)
				{
					listViewWeb.LabelEdit = true;
					btnWebEdit.Enabled = true;
				}
				else
				{
					listViewWeb.LabelEdit = false;
					btnWebEdit.Enabled = false;
				}
				if(listViewWeb.SelectedItems[0].SubItems.Count>1)
				{
					// int.Parse throws if the time text is not a whole number, and a value outside
					// the field's 5 to 86400 range throws on assignment.
					numWebLoop.Value  = int.Parse(listViewWeb.SelectedItems[0].SubItems[1].Text);
				}
			}
			else
			{
				listViewWeb.LabelEdit = false;
				btnWebEdit.Enabled = false;
			}
		}

		private void btnWebEdit_Click(object sender, System.EventArgs e)
		{
			if(listViewWeb.SelectedItems.Count>0)
			{
				// BeginEdit needs LabelEdit to be on, which the selection handler turns on only
				// for URL entries.
				listViewWeb.SelectedItems[0].BeginEdit();
			}
		}
		#endregion
    
		#region ListView StaticText
		/// <summary>
		/// Uses the same pool-relative naming and loop value as the image list, here for RTF files.
		/// </summary>
		private void btnStaticAdd_Click(object sender, System.EventArgs e)
		{
			nodeFile = FileOpen("RTF Files |*.rtf");
			if(nodeFile.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
			{
				nodeFile = nodeFile.Substring(apppollfolder.Length+1,nodeFile.Length-apppollfolder.Length-1);
			}else
			{
				nodeFile = System.IO.Path.GetFileName(nodeFile);
			}
			if(nodeFile!="")
			{
				ListViewItem item = listViewStaticText.Items.Add(nodeFile);
				item.SubItems.Add(numStaticLoop.Value.ToString());
			}
		}
        
		/// <summary>
		/// Unlike the image and video lists, this removes only the list entry; the RTF file stays
		/// in the pool.
		/// </summary>
		private void btnStaticDelete_Click(object sender, System.EventArgs e)
		{
			if(listViewStaticText.SelectedItems.Count>0 && listViewStaticText.SelectedItems != null && listViewStaticText.SelectedItems[0].Text.Trim()!="")
			{
				DialogResult result = MessageBox.Show("Would you like delete " + listViewStaticText.SelectedItems[0].SubItems[0].Text + " from list?", "DELETE",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
				if (result == DialogResult.OK)
				{
					// Delete from List
					listViewStaticText.Items.Remove(listViewStaticText.SelectedItems[0]);
				}
			}
		}
		#endregion
	}
}
