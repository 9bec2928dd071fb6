/*
 * Event handlers for an editor form that collects the settings for one display control and writes
 * them as a Control element into the shared xmlDoc. Pickers and sliders store their choices in
 * form fields such as staticColor, tickerBgColor, tickerFont and nodeFile, and update preview
 * labels as they change. NeuerKnoten later reads those fields together with the inputs on the page
 * currently selected in kryptonNavigator1. A copy section hands a chosen source folder to
 * xDirectory, whose events report back: IndexComplete sets the progress bar's maximum, ItemCopied
 * advances it and lists entries, CopyError logs failures and CopyComplete restores the buttons.
 * NeuerKnoten either appends the new element to the root or, when IsLayoutEdit is set, replaces
 * the element whose position and size match rect.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace ValbeRa
{
    public partial class Objekte : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Listview auf und ab 
        /// <summary>
        /// Toggles between ascending and descending on any column click. Any other state, including
        /// the None left by the move buttons, switches to ascending. Setting Sorting makes the
        /// ListView re-sort its items by their text at once.
        /// </summary>
        private void listViewStaticText_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (listViewStaticText.Sorting == SortOrder.Ascending)
                listViewStaticText.Sorting = SortOrder.Descending;
            else
                listViewStaticText.Sorting = SortOrder.Ascending;
        }
        private void btnStaticUp_Click(object sender, EventArgs e)
        {
            // Moving up needs a selected item that is not already first. With several items
            // selected, only the first one moves. For example, an item at index 3 is removed and
            // reinserted at index 2.
            if (listViewStaticText.SelectedItems.Count > 0 && listViewStaticText.SelectedItems[0].Index > 0)
            { 
                // Sorting is switched off first, because a sorted ListView places an inserted item
                // by its sort order rather than at the given index, so the move would have no
                // visible effect.
                listViewStaticText.Sorting = SortOrder.None;
                ListViewItem item = listViewStaticText.SelectedItems[0];
                // The index is read before removal, since once the item leaves the list
                // SelectedItems no longer refers to it.
                int i = listViewStaticText.SelectedItems[0].Index;
                listViewStaticText.Items.RemoveAt(listViewStaticText.SelectedItems[0].Index);
                listViewStaticText.Items.Insert(i - 1, item);
            }
        }

        private void btnStaticDown_Click(object sender, EventArgs e)
        {
            // Mirrors the up move: the last item (index Count-1) cannot move down. Otherwise an
            // item at index 2 is removed, which shifts later items up by one, and is reinserted at
            // index 3, after its former neighbour.
            if (listViewStaticText.SelectedItems.Count > 0 && listViewStaticText.SelectedItems[0].Index < listViewStaticText.Items.Count-1)
            {
                listViewStaticText.Sorting = SortOrder.None;
                ListViewItem item = listViewStaticText.SelectedItems[0];
                int i = listViewStaticText.SelectedItems[0].Index;
                listViewStaticText.Items.RemoveAt(listViewStaticText.SelectedItems[0].Index);
                listViewStaticText.Items.Insert(i + 1, item);
            }
        }
        #endregion
        #region Static
        private void btnStaticColor_Click(object sender, EventArgs e)
        {
            if (colorDialogStatic.ShowDialog() == DialogResult.OK)
            {
                staticColor = colorDialogStatic.Color;
                // Only the RGB part of the picked color is kept, and its alpha is replaced by the
                // transparency spinner, so the stored color always carries the current
                // transparency. Color.FromArgb throws unless that value lies between 0 and 255.
                staticColor = Color.FromArgb((int)numStaticTransparenz.Value, staticColor);
            }  
        }

        private void numStaticTransparenz_ValueChanged(object sender, EventArgs e)
        {
            // Reapplies the new alpha to the stored RGB, so changing the transparency before or
            // after picking a color gives the same result. NeuerKnoten reads the alpha from the
            // spinner again when it writes the color code.
            staticColor = Color.FromArgb((int)numStaticTransparenz.Value, staticColor);
        }
        #endregion
        #region Flash
        private void btnFlashOpenFile_Click(object sender, EventArgs e)
        {
            nodeFile = FileOpen("SWF Files |*.swf;*.htm;*.html");
            // Files inside the pool folder are stored relative to it, and all others by file name
            // only. For example, with apppollfolder "C:\pool", "C:\pool\sub\a.swf" becomes
            // "sub\a.swf" and "D:\x\a.swf" becomes "a.swf".
            if (nodeFile.StartsWith(apppollfolder + Path.DirectorySeparatorChar))
            {
                // Skips the pool path plus one separator character. The length is whatever
                // remains, so the substring runs to the end of the string.
                nodeFile = nodeFile.Substring(apppollfolder.Length + 1, nodeFile.Length - apppollfolder.Length - 1);
            }
            else
            {
                nodeFile = Path.GetFileName(nodeFile);
            }
            // An empty result leaves the label showing the previous file, although nodeFile itself
            // has already been overwritten with the empty string.
            if (nodeFile != "")
            {
                lblFlashFile.Text = nodeFile;
            }
        }

        private void checkBoxUrl_CheckedChanged(object sender, EventArgs e)
        {
            // The two sources exclude each other: either a local file chosen with the button or a
            // typed URL. NeuerKnoten records this choice in the isURI attribute.
            if (checkBoxUrl.Checked)
            {
                btnFlashOpenFile.Enabled = false;
                textBoxFlashUrl.Enabled = true;
            }
            else
            {
                btnFlashOpenFile.Enabled = true;
                textBoxFlashUrl.Enabled = false;
            }
        }
        #endregion
        #region ScrollText
        private void btnTickerFont_Click(object sender, EventArgs e)
        {
            if (fontDialogTicker.ShowDialog() == DialogResult.OK)
            {
                // The font and its color are kept in fields for NeuerKnoten and are also applied
                // to the preview label.
                tickerFontColor = fontDialogTicker.Color;
                tickerFont = fontDialogTicker.Font;
                labelTickerVorschau.Font = tickerFont;
                labelTickerVorschau.ForeColor = tickerFontColor;
            }
        }

        private void btnTickerBackColor_Click(object sender, EventArgs e)
        {
            if (colorDialogTicker.ShowDialog() == DialogResult.OK)
            {
                tickerBgColor = colorDialogTicker.Color;
                // As with the static color, the picked RGB takes its alpha from the transparency
                // track bar. For example, a track bar value of 128 and pure red give ARGB
                // 128,255,0,0, and the preview label shows the result.
                tickerBgColor = Color.FromArgb(trackBarTickerTrans.Value, tickerBgColor);
                labelTickerVorschau.BackColor = tickerBgColor;
            }
        }

        private void textBoxScrollText_TextChanged(object sender, EventArgs e)
        {
            // Keeps the preview label's text in step with the input box on every change.
            labelTickerVorschau.Text = textBoxScrollText.Text;
        }

        private void trackBarTickerTrans_Scroll(object sender, EventArgs e)
        {
            // Reapplies the slider value as alpha to the current background RGB and shows the
            // number in the label next to it.
            tickerBgColor = Color.FromArgb(trackBarTickerTrans.Value, tickerBgColor);
            labelTickerVorschau.BackColor = tickerBgColor;
            kryptonLabel5.Text = "Transparenz: " + trackBarTickerTrans.Value.ToString();
        }
        #endregion
        #region Copy
        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            // Choosing a folder arms the copy button and locks the folder button until a copy
            // completes or fails to start. Cancelling the dialog changes nothing.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Display the selected folder if the user clicked on the OK button.
                lblSourceFolder.Text = folderBrowserDialog1.SelectedPath;
                btnCopyFolder.Enabled = true;
                // StartCopy uses this trimmed path, while the label shows the untrimmed one.
                sourceCopyPath = folderBrowserDialog1.SelectedPath.Trim();
                btnSourceFolder.Enabled = false;
                btnCancelCopy.Enabled = false;
            }
        }

        private void StartCopy()
        {
            try
            {
                // Throwing here goes through the catch below, which restores the buttons before
                // the message is shown.
                if (string.IsNullOrEmpty(sourceCopyPath))
                {
                    throw new System.Exception("Source Directory cannot be empty.");
                }

                // The destination is a folder named after the last segment of the source path,
                // created inside the pool folder. For example, "D:\media\clips" becomes
                // "<pool>\clips". If the path ends in a separator, the segment is empty and the
                // files go straight into the pool folder.
                string destCopyPath = Path.GetFileName(sourceCopyPath);

                if (destCopyPath.Trim() != "")
                {
                    destCopyPath = Path.Combine(apppollfolder, destCopyPath);

                    if (!Directory.Exists(destCopyPath))
                    {
                        Directory.CreateDirectory(destCopyPath);
                    }
                }
                else
                {
                    destCopyPath = apppollfolder;
                }

                // Both DirectoryInfo objects are assigned before the copy starts. Constructing a
                // DirectoryInfo does not require the folder to exist.
                xDirectory.Source = new DirectoryInfo(sourceCopyPath);
                xDirectory.Destination = new DirectoryInfo(destCopyPath);

                // The result lists and the progress bar are cleared so that each run starts from
                // zero. The maximum is set later by the IndexComplete handler.
                lbDestination.Items.Clear();
                lbErrors.Items.Clear();
                toolStripProgressBar.Value = 0;

                xDirectory.StartCopy();
            }
            catch
            {
                // The buttons come back for another try, and the exception is rethrown so that
                // the button handler can report it in a message box.
                btnCopyFolder.Enabled = true;
                btnCancelCopy.Enabled = false;
                btnSourceFolder.Enabled = true;
                throw;
            }
        }

        private void btnCopyFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one copy may run at a time. This check fails before any button changes, so
                // the buttons stay as they were.
                if (xDirectory.Status != xDirectoryStatus.Standby)
                {
                    throw new System.Exception("Cannot Start a Copy Process while Already Copying.");
                }
                // The buttons are switched before starting. If StartCopy throws, its catch block
                // re-enables them and rethrows to the message box below.
                btnCopyFolder.Enabled = false;
                btnCancelCopy.Enabled = true;
                StartCopy();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void btnCancelCopy_Click(object sender, EventArgs e)
        {
            // Asks xDirectory to stop. This handler changes no buttons itself.
            xDirectory.CancelCopy();
        }

        private void xDirectory_ItemIndexed(object sender, ItemIndexedEventArgs e)
        {
            // Each indexed item only refreshes the status text. The progress bar is not touched
            // until indexing completes.
            toolStripStatusLabel1.Text = xDirectory.Status.ToString();
        }

        private void xDirectory_ItemCopied(object sender, ItemCopiedEventArgs e)
        {
            // Folders and files are both listed, but only files advance the progress bar, because
            // its maximum is the file count from IndexComplete. An Index of 0 shows 1, and a value
            // above Maximum makes the ProgressBar throw.
            lbDestination.Items.Add((e.IsFolder ? "[folder]: " : "[file]: ") + e.Destination);
            toolStripStatusLabel1.Text = xDirectory.Status.ToString();
            if (!e.IsFolder)
                toolStripProgressBar.Value = e.Index + 1;
        }

        private void xDirectory_IndexComplete(object sender, IndexCompleteEventArgs e)
        {
            toolStripStatusLabel1.Text = xDirectory.Status.ToString();
            // Sets the bar's range to the number of files found. For example, 40 files give a bar
            // from 0 to 40 that ItemCopied then fills.
            toolStripProgressBar.Maximum = e.FileCount;
        }

        private void xDirectory_CopyComplete(object sender, CopyCompleteEventArgs e)
        {
            toolStripStatusLabel1.Text = xDirectory.Status.ToString();
            // The copy button is not re-enabled here. A new run starts by choosing a source folder
            // again, which enables it.
            btnCancelCopy.Enabled = false;
            btnSourceFolder.Enabled = true;
        }

        private void xDirectory_CopyError(object sender, CopyErrorEventArgs e)
        {
            // Errors are only listed, together with both paths. The handler neither stops the copy
            // nor changes any button.
            lbErrors.Items.Add("Error: " + e.Exception.Message + " | Source: " + e.Source + " | Destination: " + e.Destination);            
            toolStripStatusLabel1.Text = xDirectory.Status.ToString();            
        }
        #endregion
        #region Knoten neu anlegen
        /// <summary>
        /// Builds a Control element from the selected navigator page. Every possible attribute is
        /// created and filled first, then only the set belonging to that page is appended, and the
        /// rest are dropped when the method ends. The type and the name of the path attribute are
        /// looked up by SelectedIndex in ControlElement and ControlPath, so those arrays must
        /// follow the page order of kryptonNavigator1. The path value rueckgabe is a form field not
        /// assigned in this method, and it also serves as the DVB Code.
        /// </summary>
        private void NeuerKnoten()
        {
            //Neues Control-Element erzeugen und Werte eintragen

            XmlNode neuesControl = xmlDoc.CreateElement("Control");
            XmlAttribute attrContype = xmlDoc.CreateAttribute("type");
            attrContype.Value = ControlElement[kryptonNavigator1.SelectedIndex];
            XmlAttribute attrPosLeft = xmlDoc.CreateAttribute("Left");
            XmlAttribute attrPosTop = xmlDoc.CreateAttribute("Top");
            XmlAttribute attrWidth = xmlDoc.CreateAttribute("Width");
            XmlAttribute attrHeight = xmlDoc.CreateAttribute("Height");

            // Position and size come from the numeric spinners as text. In edit mode, the old
            // element is later found by these four attributes, compared against rect.
            attrPosLeft.Value = numLeft.Value.ToString();
            attrPosTop.Value = numTop.Value.ToString();
            attrWidth.Value = numWidth.Value.ToString();
            attrHeight.Value = numHeight.Value.ToString();
            XmlAttribute attrPath = xmlDoc.CreateAttribute(ControlPath[kryptonNavigator1.SelectedIndex]);
            attrPath.Value = rueckgabe;

            // Nosound is appended only for videos whose audio box is unchecked. LoadFileName is
            // written for the images, videos, web, scrolltext and static pages.
            XmlAttribute attrNosound = XmlDoc.CreateAttribute("Nosound");
            attrNosound.Value = "true";

            XmlAttribute attrLoadFromPollfolder = XmlDoc.CreateAttribute("LoadFileName");
            attrLoadFromPollfolder.Value = "true";
            //Scrolltextattribute
            XmlAttribute attrFont = xmlDoc.CreateAttribute("Font");
            // Three separate Font attributes exist because each page takes its font from a
            // different field. Only one is ever appended, and each is converted to invariant text
            // by Konvertierung.
            attrFont.Value = Konvertierung.FontInInvariant(tickerFont);
            //DateTimeattribute
            XmlAttribute attrDTFont = xmlDoc.CreateAttribute("Font");
            attrDTFont.Value = Konvertierung.FontInInvariant(DateTimeFont);            
            //Dynamicattribute
            XmlAttribute attrDynFont = xmlDoc.CreateAttribute("Font");
            attrDynFont.Value = Konvertierung.FontInInvariant(DynamicFont);            

            // Background colors are written as alpha;R;G;B, with the alpha taken from the
            // transparency control rather than from the color's own A. For example, a track bar
            // value of 128 with red gives "128;255;0;0".
            string Colorcode = string.Format("{0};{1};{2};{3}", trackBarTickerTrans.Value, tickerBgColor.R,
                                                                  tickerBgColor.G, tickerBgColor.B);
            string ColorcodeStatic = string.Format("{0};{1};{2};{3}", numStaticTransparenz.Value, staticColor.R,
                                                                  staticColor.G, staticColor.B);

            string ColorcodeDT = string.Format("{0};{1};{2};{3}", trackBarDateTime.Value, DateTimeBgColor.R,
                                      DateTimeBgColor.G, DateTimeBgColor.B);

            string ColorcodeDyn = string.Format("{0};{1};{2};{3}", trackBarDynamicText.Value, DynamicBgColor.R,
                          DynamicBgColor.G, DynamicBgColor.B);

            XmlAttribute attrBackcolor = xmlDoc.CreateAttribute("BackColor");

            // Only the Scrolltext, Static, DateTime and Dynamic pages append BackColor, so the
            // final else serves the Scrolltext page.
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageStatic")
            {
                attrBackcolor.Value = ColorcodeStatic;
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageDateTime")
            {
                attrBackcolor.Value = ColorcodeDT;
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageDynamic")
            {
                attrBackcolor.Value = ColorcodeDyn;
            }
            else 
            {
                attrBackcolor.Value = Colorcode;
            }


            XmlAttribute attrForecolor = xmlDoc.CreateAttribute("ForeColor");
            attrForecolor.Value = Konvertierung.ColorInInvariant(tickerFontColor);

            XmlAttribute attrDTForecolor = xmlDoc.CreateAttribute("ForeColor");
            attrDTForecolor.Value = Konvertierung.ColorInInvariant(DateTimeFontColor);
            XmlAttribute attrDynForecolor = xmlDoc.CreateAttribute("ForeColor");
            attrDynForecolor.Value = Konvertierung.ColorInInvariant(DynamicFontColor);

            XmlAttribute attrLoop = xmlDoc.CreateAttribute("LoopTime");
            // LoopTime gets a value for exactly the four pages that append it: Images, Web,
            // Scrolltext and Static.
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageImages")
            {
                attrLoop.Value = numImageLoop.Value.ToString();
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageWeb")
            {
                attrLoop.Value = numWebLoop.Value.ToString();
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                attrLoop.Value = numTickerLoop.Value.ToString();
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageStatic")
            {
                attrLoop.Value = numStaticLoop.Value.ToString();
            }
            // LongDelay, Typewriter, GraphicsText, RssActivate and RssRefresh are filled only on
            // the Scrolltext page, which is the only page that appends them.
            XmlAttribute attrLongDelay = xmlDoc.CreateAttribute("LongDelay");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                attrLongDelay.Value = numLongDelay.Value.ToString();
            }
            XmlAttribute attrTypeWriter = xmlDoc.CreateAttribute("Typewriter");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                // These flags are written as lowercase "true"/"false", while isURI below uses
                // "True"/"False".
                if (rbTypeWriter.Checked)
                { attrTypeWriter.Value = "true"; }
                else
                { attrTypeWriter.Value = "false"; }
            }
            XmlAttribute attrGraphicsText = xmlDoc.CreateAttribute("GraphicsText");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                if (rbScrolltext.Checked)
                { attrGraphicsText.Value = "true"; }
                else
                { attrGraphicsText.Value = "false"; }
            }
            XmlAttribute attrActRss = xmlDoc.CreateAttribute("RssActivate");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                if (ckbRSS.Checked)
                { attrActRss.Value = "true"; }
                else
                { attrActRss.Value = "false"; }
            }
            XmlAttribute attrRefreshRss = xmlDoc.CreateAttribute("RssRefresh");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                attrRefreshRss.Value = numRSSRefresh.Value.ToString();
            }
            // isURI is filled only on the Flash page, which is the only page that appends it. It
            // records whether checkBoxUrl chose a URL instead of a file.
            XmlAttribute attrFlashUri = xmlDoc.CreateAttribute("isURI");
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageFlash")
            {
                if (checkBoxUrl.Checked)
                {
                    attrFlashUri.Value = "True";
                }
                else
                {
                    attrFlashUri.Value = "False";
                }

            }
            XmlAttribute attrStretch = xmlDoc.CreateAttribute("Stretch");

            // Stretch is computed for every page but appended only for Images.
            if (ckbStretch.Checked)
            {
                attrStretch.Value = "true";
            }
            else
            {
                attrStretch.Value = "false";
            }
            XmlAttribute attrSignal1 = xmlDoc.CreateAttribute("Signal1");
            XmlAttribute attrSignal2 = xmlDoc.CreateAttribute("Signal2");
            XmlAttribute attrStartCom = xmlDoc.CreateAttribute("StarteCom");
            XmlAttribute attrDelay = xmlDoc.CreateAttribute("Delayed");

            // The serial start and end signals are stored trimmed. StarteCom is always "true", and
            // Delayed comes from the delay spinner.
            attrSignal1.Value = txbSerialStart.Text.Trim();
            attrSignal2.Value = txbSerialEnd.Text.Trim();
            attrDelay.Value = numHexVerzoegerung.Value.ToString();
            attrStartCom.Value = "true";


            XmlAttribute attrDTCulture = xmlDoc.CreateAttribute("Culture");
            XmlAttribute attrDTDateformat = xmlDoc.CreateAttribute("Dateformat");
            XmlAttribute attrDTTimeformat = xmlDoc.CreateAttribute("Timeformat");
            XmlAttribute attrDTAlign = xmlDoc.CreateAttribute("Align");

            attrDTCulture.Value = cboCulture.Text;
            // The date and time formats are taken from datums and zeiten at the combo boxes'
            // selected positions. Each list must therefore match the order of its combo box, and a
            // selection is required, because an index of -1 throws.
            attrDTDateformat.Value = datums[cboDateformat.SelectedIndex].ToString();
            attrDTTimeformat.Value = zeiten[cboTimeformat.SelectedIndex].ToString();
            attrDTAlign.Value = labelDTAlign;

            XmlAttribute attrDVBArt = xmlDoc.CreateAttribute("Art");
            // The DVB kind is "s" or "t", or "i" when neither of the first two radio buttons is
            // checked.
            if (rdbDvbs.Checked)
            {
                attrDVBArt.Value = "s";
            }
            else if (rdbDvbt.Checked)
            {
                attrDVBArt.Value = "t";
            }
            else
            {
                attrDVBArt.Value = "i";
            }
            XmlAttribute attrDVBCode = xmlDoc.CreateAttribute("Code");
            attrDVBCode.Value = rueckgabe;
            XmlAttribute attrDynVariable = xmlDoc.CreateAttribute("Variablename");
            XmlAttribute attrDynPollfolder = xmlDoc.CreateAttribute("Poolfolder");
            XmlAttribute attrDynAlign = xmlDoc.CreateAttribute("Align");
            attrDynVariable.Value = textBoxVariable.Text.Trim();
            // The Poolfolder value is the literal token |StartupPath|, written as it stands and
            // not resolved here.
            attrDynPollfolder.Value = "|StartupPath|";
            attrDynAlign.Value = labelDynAlign;
            // All pages share type, Left, Top, Width and Height, which are appended first in this
            // order. The branches below add the page-specific attributes after them.
            neuesControl.Attributes.Append(attrContype);
            neuesControl.Attributes.Append(attrPosLeft);
            neuesControl.Attributes.Append(attrPosTop);
            neuesControl.Attributes.Append(attrWidth);
            neuesControl.Attributes.Append(attrHeight);
            if (kryptonNavigator1.SelectedPage.Name == "kryptonPageImages")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrStretch);
                neuesControl.Attributes.Append(attrLoop);
                neuesControl.Attributes.Append(attrLoadFromPollfolder);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageVideos")
            {
                neuesControl.Attributes.Append(attrPath);
                // Nosound is present only when audio is off. With audio on, the attribute is
                // absent rather than set to false.
                if (!ckbVideoAudio.Checked)
                {
                neuesControl.Attributes.Append(attrNosound);
                }
                neuesControl.Attributes.Append(attrLoadFromPollfolder);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageFlash")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrFlashUri);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageWeb")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrLoop);
                neuesControl.Attributes.Append(attrLoadFromPollfolder);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageScrolltext")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrFont);
                neuesControl.Attributes.Append(attrForecolor);
                neuesControl.Attributes.Append(attrBackcolor);
                neuesControl.Attributes.Append(attrLoop);
                neuesControl.Attributes.Append(attrLongDelay);
                neuesControl.Attributes.Append(attrTypeWriter);
                neuesControl.Attributes.Append(attrActRss);
                neuesControl.Attributes.Append(attrRefreshRss);
                neuesControl.Attributes.Append(attrGraphicsText);
                neuesControl.Attributes.Append(attrLoadFromPollfolder);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageStatic")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrBackcolor);
                neuesControl.Attributes.Append(attrLoop);
                neuesControl.Attributes.Append(attrLoadFromPollfolder);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageSerial")
            {
                // Serial and DVB elements carry no path attribute.
                neuesControl.Attributes.Append(attrSignal1);
                neuesControl.Attributes.Append(attrSignal2);
                neuesControl.Attributes.Append(attrDelay);
                neuesControl.Attributes.Append(attrStartCom);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageDateTime")
            {
                neuesControl.Attributes.Append(attrPath);
                neuesControl.Attributes.Append(attrDTFont);
                neuesControl.Attributes.Append(attrDTForecolor);
                neuesControl.Attributes.Append(attrBackcolor);
                neuesControl.Attributes.Append(attrDTCulture);
                neuesControl.Attributes.Append(attrDTDateformat);
                neuesControl.Attributes.Append(attrDTTimeformat);
                neuesControl.Attributes.Append(attrDTAlign);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageDVB")
            {
                neuesControl.Attributes.Append(attrDVBArt);
                neuesControl.Attributes.Append(attrDVBCode);
            }
            else if (kryptonNavigator1.SelectedPage.Name == "kryptonPageDynamic")
            {
                neuesControl.Attributes.Append(attrDynVariable);
                neuesControl.Attributes.Append(attrPath);                    
                neuesControl.Attributes.Append(attrDynPollfolder);
                neuesControl.Attributes.Append(attrDynFont);
                neuesControl.Attributes.Append(attrDynForecolor);
                neuesControl.Attributes.Append(attrBackcolor);
                neuesControl.Attributes.Append(attrDynAlign);
            }
            // IsLayoutEdit selects between adding and replacing. For the replace branch, rect must
            // hold the geometry of the element being edited.
            if (!IsLayoutEdit)
            {
                //Neues Control-Element einfuegen (an letzer stelle)			
                xmlDoc.DocumentElement.AppendChild(neuesControl);
            }
            else
            {
                //alten Knoten ersetzten
                XmlNode root = xmlDoc.DocumentElement;
                // The old element is the first Control child whose four geometry attributes equal
                // rect as text, e.g. Left='10' Top='20' Width='300' Height='200'. Attributes
                // stored in another text form, such as "10.0", would not match.
                XmlNode oldnode = root.SelectSingleNode("child::Control[@Left='" + rect.Left + "' and @Top='" +
                                                        rect.Top + "' and @Width='" + rect.Width +
                                                        "' and @Height='" + rect.Height + "']");
                // ReplaceChild puts the new element where the old one stood, so the edited control
                // keeps its position in document order.
                root.ReplaceChild(neuesControl, oldnode);
            }
        }
        #endregion
    }
}
