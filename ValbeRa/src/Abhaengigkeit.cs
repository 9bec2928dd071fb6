/*
 * Finds the project and group files that refer to a layout or to a layout folder, lists them, and
 * on OK deletes or renames those references. The caller sets ImgArt, CmdArt, Folder, Objectname
 * and Renname before showing the form. The Load handler joins Folder and Objectname into one path.
 * It then scans projects\*.projekt for Event nodes, and .grp files in layouts\ and its direct
 * subfolders for Control nodes, listing each referring file once. If nothing refers to the object,
 * the form ends itself with OK. On OK the listed files are reloaded, edited and saved, and any
 * failure turns the result into Cancel.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace ValbeRa
{
    public class Abhaengigkeit : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private System.Windows.Forms.ImageList imageListLayout;
        private ColumnHeader columnHeader2;

        /// <summary>
        /// Disposes the designer container, which owns imageListLayout, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so btnOK_Click decides the result after
        /// writing the files; the Cancel button closes the form with Cancel directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Abhaengigkeit));
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.imageListLayout = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Files";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Files";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 38);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(306, 195);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Objects";
            this.columnHeader1.Width = 232;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Typ";
            this.columnHeader2.Width = 68;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Enabled = false;
            this.kryptonTextBox1.Location = new System.Drawing.Point(12, 239);
            this.kryptonTextBox1.Multiline = true;
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(306, 45);
            this.kryptonTextBox1.TabIndex = 2;
            this.kryptonTextBox1.Text = "All dependences are changed with the new settings.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.Values.ExtraText = "";
            this.btnOK.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Values.Image")));
            this.btnOK.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOK.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOK.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOK.Values.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(228, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Values.ExtraText = "";
            this.btnCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Values.Image")));
            this.btnCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.btnCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.btnCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.btnCancel.Values.Text = "&Cancel";
            // 
            // imageListLayout
            // 
            this.imageListLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLayout.ImageStream")));
            this.imageListLayout.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListLayout.Images.SetKeyName(0, "XPfolder_closed.bmp");
            this.imageListLayout.Images.SetKeyName(1, "ColorHS.png");
            this.imageListLayout.Images.SetKeyName(2, "ViewThumbnailsHS.png");
            // 
            // Abhaengigkeit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 335);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.kryptonTextBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Abhaengigkeit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dependences check";
            this.Load += new System.EventHandler(this.Abhaengigkeit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Chooses which files are scanned. Layout, Group and Units scan projects, Layout and Units
        /// also scan groups, and any other value scans nothing. Units matches by the "folder\"
        /// prefix, and every other value matches the exact path.
        /// </summary>
        private ImageArt imgArt = ImageArt.Layout;
        private string folder = string.Empty;
        private string objectname = string.Empty;
        private string renname = string.Empty;
        /// <summary>
        /// Full path built in Abhaengigkeit_Load and used for exact matches; with Folder "Halle"
        /// and Objectname "A.lot" it is "Halle\A.lot".
        /// </summary>
        private string kplpfad = string.Empty;
        /// <summary>
        /// Only Delete and Rename change nodes; with any other value btnOK_Click still saves each
        /// listed file, unchanged.
        /// </summary>
        private KommandoArt cmdArt;

        public ImageArt ImgArt
        {
            get { return imgArt; }
            set { imgArt = value; }
        }

        public KommandoArt CmdArt
        {
            get { return cmdArt; }
            set { cmdArt = value; }
        }

        public string Folder
        {
            get { return folder; }
            set { folder = value; }
        }

        public string Objectname
        {
            get { return objectname; }
            set { objectname = value; }
        }
        
        /// <summary>
        /// New name for Rename. In exact mode a group rename cuts it at ".lot", so it must contain
        /// ".lot"; in Units mode it replaces the leading folder name.
        /// </summary>
        public string Renname
        {
            get { return renname; }
            set { renname = value; }
        }

        public Abhaengigkeit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty Folder leaves kplpfad as the bare object name, and a blank path skips both
        /// scans so the dialog closes at once with OK.
        /// </summary>
        private void Abhaengigkeit_Load(object sender, EventArgs e)
        {
            if (folder.Trim() != string.Empty)
            {
                kplpfad = folder + @"\" + objectname;
            }
            else
            {
                kplpfad = objectname;
            }
            if (kplpfad.Trim() != string.Empty)
            {
                // Projects refer to layouts by their full path, and groups by the path without
                // ".lot", so the two scans are run separately and Group mode only checks projects.
                if (imgArt == ImageArt.Layout || imgArt == ImageArt.Group || imgArt == ImageArt.Units)
                {
                    UeberpruefeProjekte();
                }
                if (imgArt == ImageArt.Layout || imgArt == ImageArt.Units)
                {
                    UeberpruefeGruppen();
                }
            }
            Beenden();
        }

        private void Beenden()
        {
            // With no dependent files there is nothing to confirm, so the result is set to OK
            // while loading, which ends a modally shown dialog before the user sees the list.
            if (listView1.Items.Count <= 0)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void UeberpruefeProjekte()
        {
            XmlDocument xmlDocument;
            DirectoryInfo plDirectory = new DirectoryInfo(Path.Combine(Application.StartupPath, "projects"));
            // GetFiles here looks only at the top level of the projects directory, not at
            // subfolders.
            foreach (FileInfo fiLayout in plDirectory.GetFiles("*.projekt"))
            {
                try
                {
                    xmlDocument = new XmlDocument();
                    xmlDocument.Load(fiLayout.FullName);

                    XmlNode rootNode = xmlDocument.DocumentElement;
                    // "//Event" selects Event elements at any depth, not just children of the
                    // root.
                    XmlNodeList kPLIst = rootNode.SelectNodes("//Event");
                    if (imgArt != ImageArt.Units)
                    {
                        if (kPLIst.Count > 0)
                        {
                            foreach (XmlNode xmlNode in kPLIst)
                            {
                                // The break stops at the first match, so a file is listed at most
                                // once. An Event without a name attribute throws here, and the
                                // catch reports it and skips that file.
                                if (xmlNode.Attributes["name"].Value == kplpfad)
                                {
                                    ListViewItem item = listView1.Items.Add(fiLayout.Name);
                                    item.SubItems.Add("Project");
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (kPLIst.Count > 0)
                        {
                            foreach (XmlNode xmlNode in kPLIst)
                            {
                                // The added backslash keeps folder "Halle" from matching entries
                                // under "Halle2\".
                                if (xmlNode.Attributes["name"].Value.StartsWith(folder + @"\"))
                                {
                                    ListViewItem item = listView1.Items.Add(fiLayout.Name);
                                    item.SubItems.Add("Project");
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    // An unreadable or malformed file is only reported; the scan goes on with the
                    // next file and that file is not listed.
                    MessageBox.Show(x.Message);
                }
            }
        }

        private void UeberpruefeGruppen()
        {
            XmlDocument xmlDocument;
            DirectoryInfo layoutsDirectory = new DirectoryInfo(Path.Combine(Application.StartupPath, "layouts"));
            // Length of the layouts path plus one for the separator. Cutting a full file name at
            // this index leaves the path relative to layouts, e.g. "sub\x.grp".
            int c = Path.Combine(Application.StartupPath, "layouts").Length + 1;
            // Only one level of subfolders is searched; the top-level .grp files are handled by
            // the second loop.
            foreach (DirectoryInfo subLayoutsDirectory in layoutsDirectory.GetDirectories())
            {
                foreach (FileInfo fiLayout in subLayoutsDirectory.GetFiles("*.grp"))
                {
                    try
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.Load(fiLayout.FullName);

                        XmlNode rootNode = xmlDocument.DocumentElement;
                        XmlNodeList controls = rootNode.SelectNodes("//Control");
                        if (controls.Count > 0)
                        {
                            foreach (XmlNode xmlNode in controls)
                            {
                                if (imgArt != ImageArt.Units)
                                {
                                    // Group Control nodes store the layout path without its ".lot"
                                    // ending, so "Halle\A.lot" is compared as "Halle\A". A kplpfad
                                    // without ".lot" makes Substring throw, which the catch
                                    // reports for this file.
                                    if (xmlNode.Attributes["Layout"].Value == kplpfad.Substring(0, kplpfad.LastIndexOf(".lot")))
                                    {
                                        // The relative name is stored so btnOK_Click can rebuild
                                        // the full path by prefixing "layouts\".
                                        ListViewItem item = listView1.Items.Add(fiLayout.FullName.Substring(c));
                                        item.SubItems.Add("Group");
                                        break;
                                    }
                                }
                                else
                                {
                                    if (xmlNode.Attributes["Layout"].Value.StartsWith(folder + @"\"))
                                    {
                                        ListViewItem item = listView1.Items.Add(fiLayout.FullName.Substring(c));
                                        item.SubItems.Add("Group");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message);
                    }
                }
            }

            // For top-level files the bare file name already equals the path relative to layouts.
            foreach (FileInfo fiLayout in layoutsDirectory.GetFiles("*.grp"))
            {
                try
                {
                    xmlDocument = new XmlDocument();
                    xmlDocument.Load(fiLayout.FullName);

                    XmlNode rootNode = xmlDocument.DocumentElement;
                    XmlNodeList controls = rootNode.SelectNodes("//Control");
                    if (controls.Count > 0)
                    {
                        foreach (XmlNode xmlNode in controls)
                        {
                            if (imgArt != ImageArt.Units)
                            {
                                if (xmlNode.Attributes["Layout"].Value == kplpfad.Substring(0, kplpfad.LastIndexOf(".lot")))
                                {
                                    ListViewItem item = listView1.Items.Add(fiLayout.Name);
                                    item.SubItems.Add("Group");
                                    break;
                                }
                            }
                            else
                            {
                                if (xmlNode.Attributes["Layout"].Value.StartsWith(folder + @"\"))
                                {
                                    ListViewItem item = listView1.Items.Add(fiLayout.Name);
                                    item.SubItems.Add("Group");
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }
            }
        }

        /// <summary>
        /// Reloads each listed file rather than keeping the scanned documents, applies the same
        /// match tests as the scans, and writes the file back in place.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDocument;
            bool fehler = false;
            foreach (ListViewItem item in listView1.Items)
            {
                xmlDocument = new XmlDocument();
                try
                {
                    // The "Group" or "Project" text added during the scan picks both the directory
                    // and the node type, so these strings must stay in step with
                    // UeberpruefeProjekte and UeberpruefeGruppen.
                    if (item.SubItems[1].Text == "Group")
                    {
                        xmlDocument.Load(Path.Combine(Application.StartupPath, "layouts\\" + item.SubItems[0].Text));
                    }
                    else
                    {
                        xmlDocument.Load(Path.Combine(Application.StartupPath, "projects\\" + item.SubItems[0].Text));
                    }

                    XmlNode rootNode = xmlDocument.DocumentElement;
                    XmlNodeList kPLIst;
                    if (item.SubItems[1].Text == "Group")
                    {
                        kPLIst = rootNode.SelectNodes("//Control");
                    }
                    else
                    {
                        kPLIst = rootNode.SelectNodes("//Event");
                    }
                    if (cmdArt == KommandoArt.Delete)
                    {
                        foreach (XmlNode xmlNode in kPLIst)
                        {
                            if (item.SubItems[1].Text == "Group")
                            {
                                // Units mode removes every reference inside the folder, and the
                                // other modes remove only the exact layout.
                                if (imgArt == ImageArt.Units ? xmlNode.Attributes["Layout"].Value.StartsWith(folder + @"\") : xmlNode.Attributes["Layout"].Value == kplpfad.Substring(0, kplpfad.LastIndexOf(".lot")))
                                {
                                    rootNode.RemoveChild(xmlNode);
                                }
                            }
                            else
                            {
                                if (imgArt == ImageArt.Units ? xmlNode.Attributes["name"].Value.StartsWith(folder + @"\") : xmlNode.Attributes["name"].Value == kplpfad)
                                {
                                    rootNode.RemoveChild(xmlNode);
                                }
                            }
                        }
                    }
                    else if (cmdArt == KommandoArt.Rename)
                    {
                        foreach (XmlNode xmlNode in kPLIst)
                        {
                            if (item.SubItems[1].Text == "Group")
                            {
                                if (imgArt != ImageArt.Units)
                                {
                                    if (xmlNode.Attributes["Layout"].Value == kplpfad.Substring(0, kplpfad.LastIndexOf(".lot")))
                                    {
                                        // Renaming "Halle\A.lot" to "Halle\B.lot" writes "Halle\B"
                                        // into Layout, keeping the group format without the
                                        // ending.
                                        xmlNode.Attributes["Layout"].Value = renname.Substring(0, renname.LastIndexOf(".lot"));
                                    }
                                }
                                else
                                {
                                    if (xmlNode.Attributes["Layout"].Value.StartsWith(folder + @"\"))
                                    {
                                        // With Folder "Halle", Renname "Neu" and Layout
                                        // "Halle\sub\A", Substring(5) gives "sub\A" and the result
                                        // is "Neu\sub\A".
                                        string s = xmlNode.Attributes["Layout"].Value;
                                        // Only the leading "folder\" is swapped.
                                        s = renname + @"\" + s.Substring(folder.Length + 1);
                                        xmlNode.Attributes["Layout"].Value = s;
                                    }
                                }
                            }
                            else
                            {
                                if (imgArt != ImageArt.Units)
                                {
                                    if (xmlNode.Attributes["name"].Value == kplpfad)
                                    {
                                        xmlNode.Attributes["name"].Value = renname;
                                    }
                                }
                                else
                                {
                                    if (xmlNode.Attributes["name"].Value.StartsWith(folder + @"\"))
                                    {
                                        string s = xmlNode.Attributes["name"].Value;
                                        // Same prefix swap as for groups: "Halle\A.lot" in folder
                                        // "Halle" renamed to "Neu" becomes "Neu\A.lot".
                                        s = renname + @"\" + s.Substring(folder.Length + 1);
                                        xmlNode.Attributes["name"].Value = s;
                                    }
                                }
                            }
                        }
                    }

                    // Saves to the same path the file was loaded from, overwriting it even when no
                    // node matched.
                    if (item.SubItems[1].Text == "Group")
                    {
                        xmlDocument.Save(Path.Combine(Application.StartupPath, "layouts\\" + item.SubItems[0].Text));
                    }
                    else
                    {
                        xmlDocument.Save(Path.Combine(Application.StartupPath, "projects\\" + item.SubItems[0].Text));
                    }
                }
                catch (Exception x)
                {
                    // A failure is reported per file, and the loop continues with the remaining
                    // files; the dialog then ends with Cancel, so the caller leaves the file alone.
                    MessageBox.Show(x.Message);
                    fehler = true;
                }

            }
            // Setting DialogResult closes the dialog; one failed file is enough to return Cancel,
            // even if the other files were saved.
            DialogResult = fehler ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
        }
    }
}
