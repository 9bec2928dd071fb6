/*
 * Shows a Windows Forms panel that previews a screen layout stored as XML, drawing the form's
 * background and one labelled yellow box for each control. The constructor first picks a registry
 * key pair and reads folder paths from the current user's registry, and the pool folder found
 * there is later used to resolve background images. A caller sets Layoutfile, and optionally
 * Rootpfad and Faktor, then calls LeseLayout. That fills the shared XmlDocument and the isfile
 * flag that OnPaint depends on. Until a load succeeds, painting shows only the plain panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using Microsoft.Win32;
using ValbeRa;

namespace LayoutVorschau
{
  public class LayoutView : System.Windows.Forms.Panel
  {
     private System.ComponentModel.IContainer components;
     protected override void Dispose(bool disposing)
     {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
     }
#region Vom Komponenten-Designer generierter Code
     private void InitializeComponent()
     {
        this.SuspendLayout();
            // LayoutView
            this.Name = "LayoutView";
            this.ResumeLayout(false);
     }
    #endregion

     private string _regKeys="";
     private string _subKeys="";
     private string _extPoolFolder="";
     private string _extProjectFolder="";
     private string _extLayoutFolder="";

     /// <summary>
     /// Shared between LeseLayout, which fills it, and OnPaint, which reads it only while isfile is
     /// true.
     /// </summary>
     XmlDocument doc = new XmlDocument();
     private string apppoolfolder="";
     /// <summary>
     /// Divisor for every control coordinate, so a Left of 800 with a factor of 2.0 is drawn at x
     /// 400.
     /// </summary>
     private double faktor=1.0;

     public LayoutView()
     {
        CGlobals.CGlobals glob = new CGlobals.CGlobals();
	     _regKeys=glob.RegKeys;
        _subKeys=glob.SubKeys;
        LoadFolderInfos();
        InitializeComponent();
        apppoolfolder=_extPoolFolder;
     }

     /// <summary>
     /// Only the exact value "Standalone" selects the RegSKeys/SubSKeys pair; any other value, null
     /// included, uses the same keys as the parameterless constructor.
     /// </summary>
     public LayoutView(string art)
     {
        CGlobals.CGlobals glob = new CGlobals.CGlobals();
        if (art=="Standalone")
         {
            _regKeys=glob.RegSKeys;
            _subKeys=glob.SubSKeys;
         }
        else 
         {
           _regKeys=glob.RegKeys;
           _subKeys=glob.SubKeys;
         }
        // The folder values must be read before apppoolfolder copies the pool path below, or it
        // would stay empty.
        LoadFolderInfos();
        InitializeComponent();
        apppoolfolder=_extPoolFolder;
     }

     /// <summary>
     /// Registry.GetValue returns the given default, a folder under the startup path, when the key
     /// exists but the named value is missing.
     /// </summary>
     private void LoadFolderInfos()
     {
       using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(_subKeys))
       {
         // Creates the subkey empty and closes it at once, so that later reads find an existing
         // key.
         if (subKey==null)
            Registry.CurrentUser.CreateSubKey(_subKeys).Close();
       }
              
       _extLayoutFolder=Registry.GetValue(_regKeys, "extLayouts", Path.Combine(System.Windows.Forms.Application.StartupPath,"layouts")).ToString();
       _extPoolFolder=Registry.GetValue(_regKeys, "extPool", Path.Combine(System.Windows.Forms.Application.StartupPath,"pool")).ToString();
       _extProjectFolder=Registry.GetValue(_regKeys, "extProjects", Path.Combine(System.Windows.Forms.Application.StartupPath,"projects")).ToString();
     }

     public string Rootpfad
     {
        get {return rootpfad;}
        set {rootpfad=value;}
     }

     public string Layoutfile
     {
        get {return layoutfile;}
        set {layoutfile=value;}
     }

     public double Faktor
     {
        get {return faktor;}
        set {faktor=value;}
     }

     /// <summary>
     /// Filled by LeseLayout from the MaxX value; OnPaint does not use it or Vertikal.
     /// </summary>
     public int Horizontal
     {
        get {return horizontal;}
        set {horizontal=value;}
     }

     public int Vertikal
     {
        get {return vertikal;}
        set {vertikal=value;}
     }

     /// <summary>
     /// The file name gets ".lot" appended, so Rootpfad "C:\x" and Layoutfile "main" load
     /// "C:\x\main.lot". A blank Rootpfad falls back to the "layouts" folder under the startup
     /// path.
     /// </summary>
     public void LeseLayout()
     {
       string path="";
       if (layoutfile.Trim()!="")
       {
         if (rootpfad.Trim()!="")
           path=Path.Combine(rootpfad,layoutfile);
         else
         {
           path=Path.Combine(System.Windows.Forms.Application.StartupPath,"layouts");
           path=Path.Combine(path,layoutfile);
         }

         try
         {
            doc.Load(path+".lot");
            XmlNode OXmlNode = doc.DocumentElement;
            // The "//" search finds MaxX and MaxY anywhere in the document. A missing node or
            // attribute throws and lands in the catch below.
            XmlNode xmlMaxX = OXmlNode.SelectSingleNode("//MaxX");
            XmlNode xmlMaxY = OXmlNode.SelectSingleNode("//MaxY");
            horizontal = int.Parse(xmlMaxX.Attributes["value"].Value);
            vertikal = int.Parse(xmlMaxY.Attributes["value"].Value);
            isfile=true;
         }
         catch(Exception ex)
         {
           // Any load or parse failure is reported and clears isfile. The panel is not invalidated
           // here, so the result only appears on the next repaint.
           MessageBox.Show(ex.Message);
           isfile=false;
         }
       }
     }

     bool isfile=false;
     string rootpfad="";
     string layoutfile;
     int horizontal=0;
     int vertikal=0;

     protected override void OnPaint(PaintEventArgs e)
     {
        // Zeichne die Standardoberfläche des Panel.
        base.OnPaint(e);
        
        if (isfile)
        {
          XmlNode OXmlNode = doc.DocumentElement;
          // The "!=" test skips Control elements that have no type attribute, so every node in the
          // list has one when it is read later.
          XmlNode xmlForm=OXmlNode.SelectSingleNode("child::Control[@type='Form']");
          XmlNodeList xmlControls=OXmlNode.SelectNodes("child::Control[@type!='Form']");

          this.BackColor=Konvertierung.InvariantStringInColor(xmlForm.Attributes["BackColor"].Value.Trim());

          e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
          // Any exception in the background step is swallowed, for example a missing attribute or
          // image file, so the control boxes are still drawn.
          try
          {
            if (xmlForm.Attributes["BackgroundImage"].Value.Trim()!="")
            {
              string dateipfad;
              string pfad="|StartupPath|";
              if (xmlForm.Attributes["BackgroundImage"].Value.Trim().StartsWith("|StartupPath|"))
              {
                 // Removes the marker and one more character, the separator, so
                 // "|StartupPath|\bg.jpg" becomes "bg.jpg". That name is then resolved under the
                 // pool folder, not the startup path.
                 dateipfad=xmlForm.Attributes["BackgroundImage"].Value.Trim().Remove(0,pfad.Length+1);
              }
              else
              {
                 dateipfad=xmlForm.Attributes["BackgroundImage"].Value.Trim();
              }

              dateipfad=Path.Combine(apppoolfolder, dateipfad);
              using (Bitmap objBitmap = new Bitmap(dateipfad))
              {
                // The image is stretched to the whole panel and is not scaled by faktor.
                e.Graphics.DrawImage(objBitmap, new Rectangle(0,0,this.Width,this.Height));
              }
            }
          }
          catch {}

        if (xmlControls.Count>0)
        {
          foreach (XmlNode node in xmlControls)
          {
            Rectangle r=new Rectangle(
                (int)(Convert.ToDouble(node.Attributes["Left"].Value)/faktor),
                (int)(Convert.ToDouble(node.Attributes["Top"].Value)/faktor), 
                (int)(Convert.ToDouble(node.Attributes["Width"].Value)/faktor), 
                (int)(Convert.ToDouble(node.Attributes["Height"].Value)/faktor)
            );
            e.Graphics.FillRectangle(Brushes.Yellow,r);
            e.Graphics.DrawRectangle(Pens.Black, r);

            StringFormat format = new StringFormat();
             format.Alignment= StringAlignment.Center;
             format.LineAlignment= StringAlignment.Center;
            string text="";
            
            // Each type string maps to a display label. Unlisted types keep an empty label and
            // appear as blank boxes.
            if (node.Attributes["type"].Value=="System.Windows.Forms.PictureBox") {text="Image (*.jpg, *.bmp)";}
            
            if (node.Attributes["type"].Value=="AxWMPLib.AxWindowsMediaPlayer, AxInterop.WMPLib") {text="MediaPlayer";}
            if (node.Attributes["type"].Value=="System.Windows.Forms.WebBrowser") {text="Flash";}
            if (node.Attributes["type"].Value=="ScrollTextLib.LaufText, ScrollTextLib") {text="Scrolltext";}
            if (node.Attributes["type"].Value=="AxAXVLC.AxVLCPlugin, AxInterop.AXVLC") {text="TV";}
            
            if (node.Attributes["type"].Value=="DSPlayer.DSplayer, DSPlayer") {text="Video";}
            if (node.Attributes["type"].Value=="MultiPicture.MultiPicture, MultiPicture") {text="Image (*.jpg, *.bmp)";}
            if (node.Attributes["type"].Value=="MultiBrowser.MultiBrowser, MultiBrowser") {text="Web";}
            if (node.Attributes["type"].Value=="RTFBlock.RTFBlock, RTFBlock") {text="Static Text";}
            if (node.Attributes["type"].Value=="TextEff.TextEffekte, TextEff") {text="Textanimation";}
            if (node.Attributes["type"].Value=="TextAnimator.TextAnimation, TextAnimator") {text="Textanimation";}
            if (node.Attributes["type"].Value=="Serial.Serial, Serial") {text="RS232";}
            if (node.Attributes["type"].Value=="TextDateTime.TextDateTime, TextDateTime") {text="DateTime";}
            if (node.Attributes["type"].Value=="TV.TV, TV") {text="DVB";}
            if (node.Attributes["type"].Value=="DynText.DynText, DynText") {text="DynamicText";}

            // The label is centred both ways inside the box and wraps within its bounds.
            e.Graphics.DrawString(text, this.Font, Brushes.Black, r, format);
            format.Dispose();

          }// eines jeden Nodes in xmlControls
        }// if Count>0
        } // if isfile
     }// OnPaint
  }
}
