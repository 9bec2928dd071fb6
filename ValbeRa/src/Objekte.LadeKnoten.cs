/*
 * Loads one stored Control element from the layout XML into the editing form, and handles the
 * events of the form's image, web, static-text, date-time and dynamic-text pages. LadeKnoten finds
 * the element in xmlDoc by the position and size in rect, picks the page whose index matches the
 * element's entry in ControlElement, and copies its attributes into that page's controls. The
 * date-time page shares the lists datums, zeiten and country, which LadeListen fills from a file.
 * LadeListen has to run before a date-time element is loaded, because the format boxes are built
 * from those lists and their indexes are matched against them. The flag isFertig stops the format
 * boxes' change handlers from rendering a preview while LadeComboBoxen rebuilds them. The small
 * class gruppencontainer holds a layout name and a layout time that are fixed at construction.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ValbeRa
{
    public partial class Objekte : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
		/// <summary>
		/// Most attributes are read with no check, so a missing one throws NullReferenceException
		/// and a non-numeric one throws FormatException. Only the attributes wrapped in try blocks
		/// or HasAttribute checks below are optional. If no element matches rect, xmlnode is null
		/// and the first attribute read throws.
		/// </summary>
		private void LadeKnoten()
		{
			// Filename holds several entries separated by ';', and each entry may end with '+' and
			// a time.
			char[] anf_Imageart = new char[1] { ';' };
			char[] anf_Imageartspeed = new char[1] { '+' };
			
			string[] eintraege;
			// Stripping removes the marker's length plus one character, so the separator after the
			// marker goes too. For example, "|StartupPath|" is 13 characters, so 14 are removed
			// and "|StartupPath|\pic.jpg" becomes "pic.jpg".
			string sorceroot = "|StartupPath|";
			
			XmlNode Root = xmlDoc.DocumentElement;
            // The XPath compares attribute strings, so the element's stored values must be written
            // exactly as the integers in rect print. A stored "010" would not match a Left of 10.
            XmlNode xmlnode = Root.SelectSingleNode("child::Control[@Left='" + rect.Left + "' and @Top='" + rect.Top + "' and @Width='" + rect.Width + "' and @Height='" + rect.Height + "']");

            // NumericUpDown.Value throws if the parsed number lies outside the control's Minimum
            // and Maximum.
            numLeft.Value = int.Parse(xmlnode.Attributes["Left"].Value);
            numTop.Value = int.Parse(xmlnode.Attributes["Top"].Value);

			// A width above numWidth.Maximum is replaced by screensize.X instead of being
			// assigned, because assigning it would throw. A width below the Minimum is not caught
			// here.
			if (int.Parse(xmlnode.Attributes["Width"].Value) <= numWidth.Maximum)
			{
				numWidth.Value = int.Parse(xmlnode.Attributes["Width"].Value);
			}
			else { numWidth.Value = screensize.X; }
			
			// Height is handled like width, with screensize.Y as the replacement.
			if (int.Parse(xmlnode.Attributes["Height"].Value) <= numHeight.Maximum)
			{
				numHeight.Value = int.Parse(xmlnode.Attributes["Height"].Value);
			}
			else { numHeight.Value = screensize.Y; }

			// UMSTELLUNG !
			if (xmlnode.Attributes["type"].Value == "TextEff.TextEffekte, TextEff")
			{
				// Two older type names are rewritten to the TextAnimator type inside the XML node
				// itself. The in-memory document is changed, and the type comparisons below see
				// the new name.
				xmlnode.Attributes["type"].Value = "TextAnimator.TextAnimation, TextAnimator";
			}
			if (xmlnode.Attributes["type"].Value == "ScrollTextLib.LaufText, ScrollTextLib")
			{
				xmlnode.Attributes["type"].Value = "TextAnimator.TextAnimation, TextAnimator";
			}
			
			// Branch on the element type. Each branch sets the navigator page with the same index
			// as the matching ControlElement entry.
			if (xmlnode.Attributes["type"].Value == ControlElement[0])
			{
				kryptonNavigator1.SelectedIndex = 0;
				// Each ';'-separated entry becomes one row in the list, with the file name in the
				// first column and its time in the second.
				eintraege = xmlnode.Attributes["Filename"].Value.Split(anf_Imageart);
				// The list is cleared before numImageLoop is set. With no selected row,
				// numImageLoop_ValueChanged then has no row to write the loop time into.
				listViewImage.Items.Clear();
                numImageLoop.Value = int.Parse(xmlnode.Attributes["LoopTime"].Value);

				// Only the exact string "true" checks the box, so "True" leaves it unchecked.
				if (xmlnode.Attributes["Stretch"].Value == "true") { ckbStretch.Checked = true; } else { ckbStretch.Checked = false; }
				
				for (int i = 0; i < eintraege.Length; i++)
				{
					string strNameFilter = eintraege[i].Trim();
					string[] parameter;
					// The '+' split is used only to detect a time and to take its last piece. For
					// example, "a+b.jpg+5000" splits into three pieces: the name becomes "a+b.jpg"
					// and the time "5000".
					parameter = strNameFilter.Split(anf_Imageartspeed);

					if (parameter.Length > 1)
					{
						// The name is cut at the last '+', and what follows that '+' is the time,
						// so a '+' inside the name stays.
						strNameFilter = strNameFilter.Substring(0, strNameFilter.LastIndexOf('+'));
					}

					System.Windows.Forms.ListViewItem item;
					if (strNameFilter.StartsWith("|StartupPath|"))
					{
						item = listViewImage.Items.Add(strNameFilter.Remove(0, sorceroot.Length + 1));
					}
					else
					{ item = listViewImage.Items.Add(strNameFilter); }

					// An entry with no time gets the element's LoopTime, which was just put into
					// numImageLoop.
					if (parameter.Length > 1)
					{ item.SubItems.Add(parameter[parameter.Length - 1].Trim()); }
					else
					{ item.SubItems.Add(numImageLoop.Value.ToString()); }
				}
				
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[1])
			{
				kryptonNavigator1.SelectedIndex = 1;
				// Video entries carry no time, so each row holds only the name.
				eintraege = xmlnode.Attributes["Filename"].Value.Split(anf_Imageart);
				listViewVideo.Items.Clear();
				
				for (int i = 0; i < eintraege.Length; i++)
				{
					string help;
					help = eintraege[i].Trim();

					if (help.StartsWith("|StartupPath|"))
					{
						listViewVideo.Items.Add(help.Remove(0, sorceroot.Length + 1));
					}
					else
					{
						listViewVideo.Items.Add(help);
					}
				}
				
				// Nosound is optional: when it is missing, the NullReferenceException is
				// swallowed. Only "true" unchecks ckbVideoAudio, and any other value leaves the
				// box as it was.
				try
				{
					if (xmlnode.Attributes["Nosound"].Value == "true")
					{
						ckbVideoAudio.Checked = false;
					}
				}
				catch { }
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[2])
			{
				kryptonNavigator1.SelectedIndex = 2;

				// Only the exact text "False" is treated as a local file. Every other value,
				// "false" included, takes the URL path.
				if (xmlnode.Attributes["isURI"].Value == "False")
				{
					if (xmlnode.Attributes["Navigate"].Value.Trim().StartsWith("|StartupPath|"))
					{
						lblFlashFile.Text = xmlnode.Attributes["Navigate"].Value.Trim().Remove(0, sorceroot.Length + 1);
					}
					else
					{
						lblFlashFile.Text = xmlnode.Attributes["Navigate"].Value.Trim();
					}
					checkBoxUrl.Checked = false;
				}
				else
				{
					checkBoxUrl.Checked = true;
					textBoxFlashUrl.Text = xmlnode.Attributes["Navigate"].Value.Trim();
				}
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[3])
			{
				// Web rows get image index 2 when they carry the start-path marker and 1
				// otherwise. btnWebFlashDelete_Click only deletes rows with index 2.
				kryptonNavigator1.SelectedIndex = 3;
				eintraege = xmlnode.Attributes["Filename"].Value.Split(anf_Imageart);
				listViewWeb.Items.Clear();
				numWebLoop.Value = int.Parse(xmlnode.Attributes["LoopTime"].Value);
				
				for (int i = 0; i < eintraege.Length; i++)
				{
					string nodefile;
					nodefile = eintraege[i].Trim();
					
					string[] parameter;
					parameter = nodefile.Split(anf_Imageartspeed);

					if (parameter.Length > 1)
					{
						nodefile = nodefile.Substring(0, nodefile.LastIndexOf('+'));
					}

					System.Windows.Forms.ListViewItem item;
					if (nodefile.Trim().StartsWith("|StartupPath|"))
					{
						item = listViewWeb.Items.Add(nodefile.Remove(0, sorceroot.Length + 1), 2);
					}
					else
					{
						item = listViewWeb.Items.Add(nodefile, 1);
					}

					if (parameter.Length > 1)
					{ item.SubItems.Add(parameter[parameter.Length - 1].Trim()); }
					else
					{ item.SubItems.Add(numWebLoop.Value.ToString()); }
				}
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[4])
			{
				kryptonNavigator1.SelectedIndex = 4;

				// Konvertierung turns the stored invariant strings into a Font and Colors. The
				// same values go into the dialogs, so reopening a dialog starts from the stored
				// setting.
				tickerFont = Konvertierung.InvariantStringInFont(xmlnode.Attributes["Font"].Value);
				fontDialogTicker.Font = tickerFont;
				labelTickerVorschau.Font = tickerFont;

				tickerFontColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["ForeColor"].Value);
				fontDialogTicker.Color = tickerFontColor;
				labelTickerVorschau.ForeColor = tickerFontColor;

				tickerBgColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["BackColor"].Value.Trim());
				colorDialogTicker.Color = tickerBgColor;

				// The text before the first ';' of BackColor is read as the transparency. For
				// example, "128;..." gives 128. A BackColor with no ';' makes IndexOf return -1,
				// and Substring then throws.
				string transparenz = xmlnode.Attributes["BackColor"].Value;
				int stelle = transparenz.IndexOf(";");
				transparenz = transparenz.Substring(0, stelle);

				trackBarTickerTrans.Value = int.Parse(transparenz);
				labelTickerVorschau.BackColor = tickerBgColor;

                numTickerLoop.Value = int.Parse(xmlnode.Attributes["LoopTime"].Value);

				// LongDelay is optional and falls back to 1000 when it is missing or not a number.
				try { numLongDelay.Value = int.Parse(xmlnode.Attributes["LongDelay"].Value); }
				catch { numLongDelay.Value = 1000; }

				// Typewriter takes precedence over GraphicsText. If either attribute it needs to
				// read is missing, the catch selects the plain ticker. For example, Typewriter
				// "false" with no GraphicsText ends up as a ticker.
				try
				{
					if (xmlnode.Attributes["Typewriter"].Value == "true")
					{
						rbTypeWriter.Checked = true;
					}
					else
					{
						if (xmlnode.Attributes["GraphicsText"].Value == "true")
						{
							rbScrolltext.Checked = true;
						}
						else { rbTicker.Checked = true; }
					}
				}
				catch { rbTicker.Checked = true; }

				// Both attributes share one try block. If RssActivate is "true" but RssRefresh is
				// missing or not a number, the catch unchecks ckbRSS again and sets the refresh to
				// 60.
				try
				{
					if (xmlnode.Attributes["RssActivate"].Value == "true")
					{
						ckbRSS.Checked = true;
					}
					else { ckbRSS.Checked = false; }

                    numRSSRefresh.Value = int.Parse(xmlnode.Attributes["RssRefresh"].Value);
				}
				catch
				{
					ckbRSS.Checked = false;
					numRSSRefresh.Value = 60;
				}

				// For this type, Filename holds the ticker text itself rather than file names.
				textBoxScrollText.Text = xmlnode.Attributes["Filename"].Value;
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[5])
			{
				kryptonNavigator1.SelectedIndex = 5;

				// Static-text entries are parsed the same way as image entries, with numStaticLoop
				// as the default time.
				eintraege = xmlnode.Attributes["Filename"].Value.Split(anf_Imageart);
				listViewStaticText.Items.Clear();
				numStaticLoop.Value = int.Parse(xmlnode.Attributes["LoopTime"].Value);
				
				for (int i = 0; i < eintraege.Length; i++)
				{
					string strNameFilter = eintraege[i].Trim();
					string[] parameter;
					parameter = strNameFilter.Split(anf_Imageartspeed);

					if (parameter.Length > 1)
					{
						strNameFilter = strNameFilter.Substring(0, strNameFilter.LastIndexOf('+'));
					}

					System.Windows.Forms.ListViewItem item;
					if (strNameFilter.StartsWith("|StartupPath|"))
					{
						item = listViewStaticText.Items.Add(strNameFilter.Remove(0, sorceroot.Length + 1));
					}
					else
					{ item = listViewStaticText.Items.Add(strNameFilter); }

					if (parameter.Length > 1)
					{ item.SubItems.Add(parameter[parameter.Length - 1].Trim()); }
					else
					{ item.SubItems.Add(numStaticLoop.Value.ToString()); }
				}

				staticColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["BackColor"].Value.Trim());
				colorDialogStatic.Color = staticColor;

				// As on the ticker page, the part of BackColor before the first ';' becomes the
				// transparency value.
				string transparenz = xmlnode.Attributes["BackColor"].Value;
				int stelle = transparenz.IndexOf(";");
				transparenz = transparenz.Substring(0, stelle);

				numStaticTransparenz.Value = int.Parse(transparenz);
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[6])
			{
				kryptonNavigator1.SelectedIndex = 6;
				// The two signal strings are copied as stored, without trimming.
				txbSerialStart.Text = xmlnode.Attributes["Signal1"].Value;
				txbSerialEnd.Text = xmlnode.Attributes["Signal2"].Value;
    			
				XmlElement xl = xmlnode as XmlElement;

				// Delayed is optional. It defaults to 100 when it is absent, and the try covers a
				// value that is present but not a number.
				if (xl.HasAttribute("Delayed"))
				{
					try { numHexVerzoegerung.Value = int.Parse(xmlnode.Attributes["Delayed"].Value); }
					catch { numHexVerzoegerung.Value = 100; }
				}
				else { numHexVerzoegerung.Value = 100; }
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[7])
			{
				kryptonNavigator1.SelectedIndex = 7;

				DateTimeFont = Konvertierung.InvariantStringInFont(xmlnode.Attributes["Font"].Value);
				fontDialogDateTime.Font = DateTimeFont;
				lblDateTime.Font = DateTimeFont;

				DateTimeFontColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["ForeColor"].Value);
				fontDialogDateTime.Color = DateTimeFontColor;
				lblDateTime.ForeColor = DateTimeFontColor;

				// The full BackColor string is handed to the converter here without Trim, unlike
				// the ticker and dynamic pages.
				DateTimeBgColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["BackColor"].Value);
				colorDialogDateTime.Color = DateTimeBgColor;

				string transparenz = xmlnode.Attributes["BackColor"].Value;
				int stelle = transparenz.IndexOf(";");
				transparenz = transparenz.Substring(0, stelle);

				trackBarDateTime.Value = int.Parse(transparenz);
				lblDateTime.BackColor = DateTimeBgColor;

				labelDTAlign = xmlnode.Attributes["Align"].Value;
				// AlignButtons only updates the buttons' Enabled states. The label's TextAlign is
				// not changed on load.
				AlignButtons();

				// Culture ist notwendig für nächste Schritte, von hier aus alle Zeiten/Date prüfen

				cboCulture.SelectedItem = xmlnode.Attributes["Culture"].Value;
				// Assigning cboCulture.SelectedItem raises cboCulture_SelectedIndexChanged when
				// the selection changes, which rebuilds the format boxes from datums and zeiten in
				// list order. Because of that order, the position pa in datums equals the box
				// index. If no stored format matches, the box keeps its previous selection.
				int pa = 0;

				if (datums.Count > 0)
				{
					foreach (string str in datums)
					{
						if (str == xmlnode.Attributes["Dateformat"].Value)
						{
							cboDateformat.SelectedIndex = pa;
							break;
						}
						pa++;
					}
				}

				// The time format is matched the same way against zeiten and cboTimeformat.
				pa = 0;
				if (zeiten.Count > 0)
				{
					foreach (string str in zeiten)
					{
						if (str == xmlnode.Attributes["Timeformat"].Value)
						{
							cboTimeformat.SelectedIndex = pa;
							break;
						}
						pa++;
					}
				}

				// Setting the text raises textBoxDateTime_TextChanged, which renders the preview
				// with the selections made above.
				textBoxDateTime.Text = xmlnode.Attributes["Filename"].Value;
			}
			else if (xmlnode.Attributes["type"].Value == ControlElement[8])
			{
				kryptonNavigator1.SelectedIndex = 8;

				// Code holds ':'-separated fields whose count depends on Art. Too few fields throw
				// IndexOutOfRangeException.
				string[] code = xmlnode.Attributes["Code"].Value.Split(':');

				// For "s", fields 0 to 8 fill the oscillator, LNB, frequency, polarisation, symbol
				// rate and the three ids in that order. For "t", fields 0 to 3 fill the frequency
				// and the three ids. Any other Art selects the video input, and Code is not read.
				if (xmlnode.Attributes["Art"].Value == "s")
				{
					rdbDvbs.Checked = true;
					cbLowOsc.Text = code[0].Trim();
					cbHighOsc.Text = code[1].Trim();
					cbLnb.Text = code[2].Trim();
					txtFrequenz.Value = int.Parse(code[3].Trim());
					cbPolarisation.Text = code[4].Trim();
					txtSymbolrate.Value = int.Parse(code[5].Trim());
					txtOnid.Value = int.Parse(code[6].Trim());
					txtTsid.Value = int.Parse(code[7].Trim());
					txtSid.Value = int.Parse(code[8].Trim());
				}
				else if (xmlnode.Attributes["Art"].Value == "t")
				{
					rdbDvbt.Checked = true;
					txtFrequenz.Value = int.Parse(code[0].Trim());
					txtOnid.Value = int.Parse(code[1].Trim());
					txtTsid.Value = int.Parse(code[2].Trim());
					txtSid.Value = int.Parse(code[3].Trim());
				}
				else
				{
					rdbVideoIn.Checked = true;
				}
			} 
			else if (xmlnode.Attributes["type"].Value == ControlElement[9])
			{
				kryptonNavigator1.SelectedIndex = 9;

				DynamicFont = Konvertierung.InvariantStringInFont(xmlnode.Attributes["Font"].Value);
				fontDialogDynamic.Font = DynamicFont;
				labelDynamicText.Font = DynamicFont;

				DynamicFontColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["ForeColor"].Value);
				fontDialogDynamic.Color = DynamicFontColor;
				labelDynamicText.ForeColor = DynamicFontColor;

				// The dynamic page repeats the ticker pattern: font, colours, and a transparency
				// taken from the BackColor text before ';'.
				DynamicBgColor = Konvertierung.InvariantStringInColor(xmlnode.Attributes["BackColor"].Value.Trim());
				colorDialogDynamic.Color = DynamicBgColor;

				string transparenz = xmlnode.Attributes["BackColor"].Value;
				int stelle = transparenz.IndexOf(";");
				transparenz = transparenz.Substring(0, stelle);

				trackBarDynamicText.Value = int.Parse(transparenz);
				labelDynamicText.BackColor = DynamicBgColor;

				labelDynAlign = xmlnode.Attributes["Align"].Value;
				DynAlignButtons();

				// The variable name and the text are copied as stored.
				textBoxVariable.Text = xmlnode.Attributes["Variablename"].Value;
				textBoxDynamic.Text = xmlnode.Attributes["Filename"].Value;
			}
        }
		
		#region WEB-Tab

		/// <summary>
		/// The selected row's time is copied into numImageLoop. If that changes the value,
		/// numImageLoop_ValueChanged writes the same text back into the row. A time column that is
		/// not a plain integer throws here.
		/// </summary>
		private void listViewImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            int first = 0;
            int timeColumn = 1;

			if (listViewImage.SelectedItems.Count > first && listViewImage.SelectedItems[first].SubItems.Count > timeColumn)
			{
                numImageLoop.Value = int.Parse(listViewImage.SelectedItems[first].SubItems[timeColumn].Text);
			}
		}

		/// <summary>
		/// Only the first selected row is updated. A row with no time column gets one added.
		/// </summary>
		private void numImageLoop_ValueChanged(object sender, System.EventArgs e)
		{
			if (listViewImage.SelectedItems.Count > 0)
			{
				if (listViewImage.SelectedItems[0].SubItems.Count > 1)
				{
					listViewImage.SelectedItems[0].SubItems[1].Text = numImageLoop.Value.ToString();
				}
				else
				{
					listViewImage.SelectedItems[0].SubItems.Add(numImageLoop.Value.ToString());
				}
			}
		}

		/// <summary>
		/// holt Datei über FileOpen() und trägt diese in listViewWeb ein
		/// </summary>
		private void btnWebFlashNew_Click(object sender, System.EventArgs e)
		{
			// The path from FileOpen is stored relative to apppollfolder when it lies under that
			// folder, and as a bare file name otherwise. For example, a file "web\a.htm" inside
			// apppollfolder keeps "web\a.htm".
			nodeFile = FileOpen( @"All Media Files |*.swf;*.htm;*.html;*.pps;*.ppt;*.pdf;*.jpg;*.gif;*.png;*.bmp;*.avi;*.mpg;*.mpeg;*.wmv;*.divx|"
			+ "Flash | *.swf|Web Files | *.html;*.htm;*.xml;*.rss|"
			+ "Powerpoint | *.ppt;*.pps|PDF | *.pdf|Pictures | *.jpg;*.gif;*.png;*.bmp|Videos | *.avi;*.mpg;*.mpeg;*.wmv");
			
			if (nodeFile.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
			{ nodeFile = nodeFile.Substring((apppollfolder.Length + 1), (nodeFile.Length - apppollfolder.Length -1)); }
			else { nodeFile = Path.GetFileName(nodeFile); }

			// No row is added when the resulting name is empty.
			if (nodeFile != "")
			{
				// Image index 2 marks the row as deletable by btnWebFlashDelete_Click.
				System.Windows.Forms.ListViewItem newitem = listViewWeb.Items.Add(nodeFile, 2);

				// A positive testtime overrides the loop time shown in numWebLoop.
				if (testtime > 0)
				{ newitem.SubItems.Add(testtime.ToString()); }
				else { newitem.SubItems.Add(numWebLoop.Value.ToString()); }
			}
		}

		/// <summary>
		/// Markieren sie das Ausgewählte Element in der Liste zum Löschen
		/// </summary>
		private void btnWebFlashDelete_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is considered, and only if it has image index 2 and
			// non-blank text. It is removed only after the user confirms with OK.
			if (listViewWeb.SelectedItems.Count > 0 && listViewWeb.SelectedItems != null)
			{
				if (listViewWeb.SelectedItems[0].ImageIndex == 2)
				{
					if (listViewWeb.SelectedItems[0].Text.Trim() != "")
					{
						DialogResult result = MessageBox.Show( "Would you like delete " + listViewWeb.SelectedItems[0].SubItems[0].Text + " from list?", "DELETE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question );
						if (result == DialogResult.OK)
						{
							listViewWeb.Items.Remove(listViewWeb.SelectedItems[0]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same write-back as the image list: the selected row's time column is set or added.
		/// </summary>
		private void numWebLoop_ValueChanged(object sender, System.EventArgs e)
		{
			if (listViewWeb.SelectedItems.Count > 0)
			{
				if (listViewWeb.SelectedItems[0].SubItems.Count > 1)
				{
					listViewWeb.SelectedItems[0].SubItems[1].Text = numWebLoop.Value.ToString();
				}
				else
				{
					listViewWeb.SelectedItems[0].SubItems.Add(numWebLoop.Value.ToString());
				}
			}
		}
		#endregion
		
		#region StaticText
		/// <summary>
		/// Mirrors the image list: selecting a row copies its time into numStaticLoop.
		/// </summary>
		private void listViewStaticText_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            int first = 0;
            int timeColumn = 1;

			if (listViewStaticText.SelectedItems.Count > first && listViewStaticText.SelectedItems[first].SubItems.Count > timeColumn)
			{
                numStaticLoop.Value = int.Parse(listViewStaticText.SelectedItems[first].SubItems[timeColumn].Text);
			}
		}

		/// <summary>
		/// Writes numStaticLoop's value into the selected static-text row, adding the time column
		/// if it is missing.
		/// </summary>
		private void numStaticLoop_ValueChanged(object sender, System.EventArgs e)
		{
			if (listViewStaticText.SelectedItems.Count > 0)
			{
				if (listViewStaticText.SelectedItems[0].SubItems.Count > 1)
				{
					listViewStaticText.SelectedItems[0].SubItems[1].Text = numStaticLoop.Value.ToString();
				}
				else
				{
					listViewStaticText.SelectedItems[0].SubItems.Add(numStaticLoop.Value.ToString());
				}
			}
		}
		#endregion
		
		#region RSS - Ticker/Typewriter

		private void ckbRSS_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		#region DATE TIME

		/// <summary>
		/// The token is appended at the end of the text, not at the caret. Anzeigen replaces it
		/// with the formatted date, and Select returns focus to the box.
		/// </summary>
		private void btnDate_Click(object sender, System.EventArgs e)
		{
			textBoxDateTime.AppendText("&[Date]");
			textBoxDateTime.Select();
		}

		private void btnTime_Click(object sender, System.EventArgs e)
		{
			textBoxDateTime.AppendText("&[Time]");
			textBoxDateTime.Select();
		}

		/// <summary>
		/// Reads every country, date and timeformat element anywhere in the file under the start-up
		/// folder. country always starts with "none" and "InvariantCulture", which the formatting
		/// code matches by text. On any exception the message is shown, and the boxes are still
		/// filled from whatever the lists hold.
		/// </summary>
		private void LadeListen()
		{
			XmlDocument z = new XmlDocument();
			
			try
			{
				z.Load(System.IO.Path.Combine(Application.StartupPath, "device\\cultureinfo.xml"));

				XmlNode node = z.DocumentElement;

				XmlNodeList landliste = node.SelectNodes("//country");
				XmlNodeList datliste = node.SelectNodes("//date");
				XmlNodeList zeitliste = node.SelectNodes("//timeformat");

				country.Clear();
				country.Add("none");
				country.Add("InvariantCulture");
				if (landliste.Count > 0)
				{
					foreach (XmlNode item in landliste)
					{
						country.Add(item.InnerText);
					}
				}

				datums.Clear();
				if (datliste.Count > 0)
				{
					foreach (XmlNode item in datliste)
					{
						datums.Add(item.InnerText);
					}
				}

				zeiten.Clear();
				if (zeitliste.Count > 0)
				{
					foreach (XmlNode item in zeitliste)
					{
						zeiten.Add(item.InnerText);
					}
				}
			}
			catch (Exception e)
			{ MessageBox.Show(e.Message); }

			// LadeLaender appends to cboCulture without clearing it, so each call adds the culture
			// names again.
			LadeLaender();
			LadeComboBoxen();
		}

		/// <summary>
		/// Selecting index 0 selects "none" and raises cboCulture_SelectedIndexChanged, which
		/// rebuilds the format boxes. LadeListen then rebuilds them once more.
		/// </summary>
		private void LadeLaender()
		{
			foreach (string str in country)
			{
				cboCulture.Items.Add(str);
			}
			// Without the culture list the boxes stay empty.
			if (cboCulture.Items.Count > 0)
				cboCulture.SelectedIndex = 0;
		}

		private void LadeComboBoxen()
		{
			// isFertig is false while both boxes are cleared and refilled. This keeps the change
			// handlers from rendering a preview while a box is empty or the two are out of step.
			isFertig = false;
			DateTime dataktuell = DateTime.Now;
			int datpa = 0;
			int zeitpa = 0;

			// Only an index above 0 is remembered. An empty box or index 0 both restore as 0.
			if (cboDateformat.SelectedIndex > 0)
			{ datpa = cboDateformat.SelectedIndex; }

			if (cboTimeformat.SelectedIndex > 0)
			{ zeitpa = cboTimeformat.SelectedIndex; }

			cboDateformat.Items.Clear();
			cboTimeformat.Items.Clear();
			
			// Each box item is the current time rendered with one format, so the box shows samples
			// instead of format strings. The item at index i always belongs to datums[i]. An
			// unknown culture name makes CreateSpecificCulture throw.
			foreach (string str in datums)
			{
				if (cboCulture.Text == "none" || cboCulture.Text == "")
				{
					cboDateformat.Items.Add(dataktuell.ToString(str));
				}
				else
				{
					if (cboCulture.Text == "InvariantCulture")
					{
						cboDateformat.Items.Add( dataktuell.ToString( str, System.Globalization.CultureInfo.InvariantCulture ) );
					}
					else
					{
						cboDateformat.Items.Add( dataktuell.ToString( str, System.Globalization.CultureInfo.CreateSpecificCulture( cboCulture.Text ) ) );
					}
				}
			}
			// The old selection is restored only if the new list is long enough, otherwise the box
			// stays unselected.
			if (cboDateformat.Items.Count > datpa)
				cboDateformat.SelectedIndex = datpa;
			
			foreach (string str in zeiten)
			{
				if (cboCulture.Text == "none" || cboCulture.Text == "")
				{
					cboTimeformat.Items.Add(dataktuell.ToString(str));
				}
				else
				{
					if (cboCulture.Text == "InvariantCulture")
					{
						cboTimeformat.Items.Add( dataktuell.ToString( str, System.Globalization.CultureInfo.InvariantCulture ) );
					}
					else
					{
						cboTimeformat.Items.Add( dataktuell.ToString( str, System.Globalization.CultureInfo.CreateSpecificCulture( cboCulture.Text ) ) );
					}
				}
			}
			if (cboTimeformat.Items.Count > zeitpa)
				cboTimeformat.SelectedIndex = zeitpa;
			
			isFertig = true;

			// After the rebuild, the preview is rendered once if there is text.
			if (textBoxDateTime.Text.Trim() != "" && isFertig)
			{
				Anzeigen();
			}
		}

		/// <summary>
		/// Needs a selection in both format boxes, because their indexes are used directly on
		/// datums and zeiten. An index of -1 throws.
		/// </summary>
		private void Anzeigen()
		{
			DateTime dataktuell = DateTime.Now;

			string strdat;
			if (cboCulture.Text == "none" || cboCulture.Text == "")
			{
				strdat = dataktuell.ToString( datums[cboDateformat.SelectedIndex].ToString() );
			}
			else
			{
				if (cboCulture.Text == "InvariantCulture")
				{
					strdat = dataktuell.ToString( datums[cboDateformat.SelectedIndex].ToString(), System.Globalization.CultureInfo.InvariantCulture );
				}
				else
				{
					strdat = dataktuell.ToString( datums[cboDateformat.SelectedIndex].ToString(), System.Globalization.CultureInfo.CreateSpecificCulture( cboCulture.Text ) );
				}
			}

			string strzeit;
			if (cboCulture.Text == "none" || cboCulture.Text == "")
			{
				strzeit = dataktuell.ToString( zeiten[cboTimeformat.SelectedIndex].ToString() );
			}
			else
			{
				if (cboCulture.Text == "InvariantCulture")
				{
					strzeit = dataktuell.ToString( zeiten[cboTimeformat.SelectedIndex].ToString(), System.Globalization.CultureInfo.InvariantCulture );
				}
				else
				{
					strzeit = dataktuell.ToString( zeiten[cboTimeformat.SelectedIndex].ToString(), System.Globalization.CultureInfo.CreateSpecificCulture( cboCulture.Text ) );
				}
			}

			string strLabel = textBoxDateTime.Text;
			// Every occurrence of each token is replaced, so "&[Date] / &[Date]" shows the date
			// twice.
			strLabel = strLabel.Replace("&[Date]", strdat);
			strLabel = strLabel.Replace("&[Time]", strzeit);
			
			lblDateTime.Text = strLabel;
		}

		/// <summary>
		/// A culture change re-renders every sample and re-selects the previous formats by index.
		/// </summary>
		private void cboCulture_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LadeComboBoxen();
		}

		private void cboDateformat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (textBoxDateTime.Text.Trim() != "" && isFertig)
			{
				Anzeigen();
			}
		}

		private void cboTimeformat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (textBoxDateTime.Text.Trim() != "" && isFertig)
			{
				Anzeigen();
			}
		}

		/// <summary>
		/// Unlike the format-box handlers, this one renders with no isFertig or empty-text check.
		/// </summary>
		private void textBoxDateTime_TextChanged(object sender, System.EventArgs e)
		{
			Anzeigen();
		}
		#endregion
		
		#region Dynamic DateTime

		private void btnDateTimeFont_Click(object sender, System.EventArgs e)
		{
			// The font dialog supplies both the font and the text colour.
			if (fontDialogDateTime.ShowDialog() == DialogResult.OK)
			{
				DateTimeFontColor = fontDialogDateTime.Color;
				DateTimeFont = fontDialogDateTime.Font;
				lblDateTime.Font = DateTimeFont;
				lblDateTime.ForeColor = DateTimeFontColor;
			}
		}

		private void btnDateTimeBackcolor_Click(object sender, System.EventArgs e)
		{
			if (colorDialogDateTime.ShowDialog() == DialogResult.OK)
			{
				DateTimeBgColor = colorDialogDateTime.Color;
				// FromArgb with an alpha and a colour keeps the chosen RGB and applies the track
				// bar value as alpha. The picked colour therefore keeps the current transparency.
				DateTimeBgColor = System.Drawing.Color.FromArgb(trackBarDateTime.Value, DateTimeBgColor);
				lblDateTime.BackColor = DateTimeBgColor;
			}
		}

		private void trackBarDateTime_Scroll(object sender, System.EventArgs e)
		{
			// Only the alpha is replaced, so repeated scrolling never changes the RGB of the
			// stored colour.
			DateTimeBgColor = System.Drawing.Color.FromArgb(trackBarDateTime.Value, DateTimeBgColor);
			lblDateTime.BackColor = DateTimeBgColor;
			kryptonLabel18.Text = "Transparenz: " + trackBarDateTime.Value.ToString();
		}

		private void dateTimeLeft_Click(object sender, System.EventArgs e)
		{
			// labelDTAlign is the text that AlignButtons and LadeKnoten's "Align" attribute use.
			labelDTAlign = "Left";
			lblDateTime.TextAlign = ContentAlignment.MiddleLeft;
			AlignButtons();
		}

		private void dateTimeMiddle_Click(object sender, System.EventArgs e)
		{
			labelDTAlign = "Middle";
			lblDateTime.TextAlign = ContentAlignment.MiddleCenter;
			AlignButtons();
		}

		private void dateTimeRight_Click(object sender, System.EventArgs e)
		{
			labelDTAlign = "Right";
			lblDateTime.TextAlign = ContentAlignment.MiddleRight;
			AlignButtons();
		}

		/// <summary>
		/// Disables the button of the current alignment and enables the other two. A value other
		/// than "Left", "Middle" or "Right" leaves all three unchanged.
		/// </summary>
		private void AlignButtons()
		{
			if (labelDTAlign == "Left")
			{
				dateTimeLeft.Enabled = false;
				dateTimeMiddle.Enabled = true;
				dateTimeRight.Enabled = true;
			}
			else
			{
				if (labelDTAlign == "Middle")
				{
					dateTimeLeft.Enabled = true;
					dateTimeMiddle.Enabled = false;
					dateTimeRight.Enabled = true;
				}
				else
				{
					if (labelDTAlign == "Right")
					{
						dateTimeLeft.Enabled = true;
						dateTimeMiddle.Enabled = true;
						dateTimeRight.Enabled = false;
					}
				}
			}
		}

		#endregion

		#region Dynamic Text

		private void trackBarDynamicText_Scroll(object sender, System.EventArgs e)
		{
			// Same alpha-only update as the date-time track bar, applied to the dynamic text
			// colour.
			DynamicBgColor = System.Drawing.Color.FromArgb(trackBarDynamicText.Value, DynamicBgColor);
			labelDynamicText.BackColor = DynamicBgColor;
			kryptonLabel31.Text = "Transparenz: " + trackBarDynamicText.Value.ToString();
		}

		/// <summary>
		/// Stores "Left", aligns the preview label and updates the buttons. The Middle and Right
		/// handlers below do the same with their own values.
		/// </summary>
		private void dynamicLeft_Click(object sender, System.EventArgs e)
		{
			labelDynAlign = "Left";
			labelDynamicText.TextAlign = ContentAlignment.MiddleLeft;
			DynAlignButtons();
		}

		private void dynamicMiddle_Click(object sender, System.EventArgs e)
		{
			labelDynAlign = "Middle";
			labelDynamicText.TextAlign = ContentAlignment.MiddleCenter;
			DynAlignButtons();
		}

		private void dynamicRight_Click(object sender, System.EventArgs e)
		{
			labelDynAlign = "Right";
			labelDynamicText.TextAlign = ContentAlignment.MiddleRight;
			DynAlignButtons();
		}

		/// <summary>
		/// Same rule as AlignButtons, for the dynamic-text buttons and labelDynAlign.
		/// </summary>
		private void DynAlignButtons()
		{
			if (labelDynAlign == "Left")
			{
				dynamicLeft.Enabled = false;
				dynamicMiddle.Enabled = true;
				dynamicRight.Enabled = true;
			}
			else
			{
				if (labelDynAlign == "Middle")
				{
					dynamicLeft.Enabled = true;
					dynamicMiddle.Enabled = false;
					dynamicRight.Enabled = true;
				}
				else
				{
					if (labelDynAlign == "Right")
					{
						dynamicLeft.Enabled = true;
						dynamicMiddle.Enabled = true;
						dynamicRight.Enabled = false;
					}
				}
			}
		}

		private void btnDynamicFont_Click(object sender, System.EventArgs e)
		{
			if (fontDialogDynamic.ShowDialog() == DialogResult.OK)
			{
				DynamicFontColor = fontDialogDynamic.Color;
				DynamicFont = fontDialogDynamic.Font;
				labelDynamicText.Font = DynamicFont;
				labelDynamicText.ForeColor = DynamicFontColor;
			}
		}

		/// <summary>
		/// The colour picked in the dialog gets the current track bar value as its alpha.
		/// </summary>
		private void btnDynamicBackColor_Click(object sender, System.EventArgs e)
		{
			if (colorDialogDynamic.ShowDialog() == DialogResult.OK)
			{
				DynamicBgColor = colorDialogDynamic.Color;
				DynamicBgColor = System.Drawing.Color.FromArgb(trackBarDynamicText.Value, DynamicBgColor);
				labelDynamicText.BackColor = DynamicBgColor;
			}
		}

		private void textBoxDynamic_TextChanged(object sender, System.EventArgs e)
		{
			DynamicAnzeigen();
		}

		/// <summary>
		/// The dynamic text is shown verbatim, with no token replacement.
		/// </summary>
		private void DynamicAnzeigen()
		{
			labelDynamicText.Text = textBoxDynamic.Text;
		}
		#endregion

		private delegate int Fortschritt(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);
	}
	
	/// <summary>
	/// Holds a layout name and a time. Both are set only through the constructor, and the
	/// parameterless constructor leaves an empty name and 0.
	/// </summary>
	public class gruppencontainer
	{
		private string layoutname = string.Empty;
		private int layouttime = 0;

		public gruppencontainer() { }

		public gruppencontainer(string strvalue, int intvalue)
		{
			layoutname = strvalue;
			layouttime = intvalue;
		}

		public string GetLayout() { return layoutname; }

		public int GetLayoutTime() { return layouttime; }
	}
}
