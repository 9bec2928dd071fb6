using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace VLCPlayer
{
    
    /// <summary>
    /// Major input/output options include:
    /// dshow:// or "Direct Shows" also known as DirectX. DirectShow expect additional option as
    /// to select your Video for Windows device (vdev), your Audio for Windows device (adev),
    /// in and out chroma, and television region and your television channel you wish to tuner.
    /// </summary>
    public class VLCPlayer1 : UserControl
    {
        /// <summary>
        /// The DirectShow option strings.
        /// </summary>
        string[] composite = new string[4];
        /// <summary>
        /// Empty string of Vdev.
        /// </summary>
        string vdev = "";
        /// <summary>
        /// Empty Adev string.
        /// </summary>
        string adev = "";
        ///<summary>
        ///Empty chroma string.
        ///</summary>
        string chroma = "";
        /// <summary>
        /// Empty channel string.
        /// </summary>
        string channel = "";
        /// <summary>
        /// Constructor for the VLCPlayer1 class.
        /// Builds the DirectShow option strings.
        /// </summary>
        public VLCPlayer1()
        {
            InitializeComponent();
            BaueOptionen();
        }

        /// <summary>
        /// Builds the four strings from the current values; Vdev, Adev, Chroma and Channel
        /// call it again when they are set.
        /// </summary>
        private void BaueOptionen()
        {
            composite[0] = ":dshow-vdev=" + vdev.Trim();
            composite[1] = ":dshow-adev=" + adev.Trim();
            composite[2] = ":dshow-chroma=" + chroma.Trim();
            composite[3] = ":dshow-tuner-channel=" + channel.Trim();
        }

        /// <summary>
        /// Gets and Sets the Video for Windows device.
        /// </summary>
        public string Vdev
        {
            get { return vdev; }
            set { vdev = value; BaueOptionen(); }
        }

        /// <summary>
        /// Gets and Sets the Audio for Window device string.
        /// </summary>
        public string Adev 
        {
            get { return adev; }
            set { adev = value; BaueOptionen(); }
        }

        /// <summary>
        /// Get and set the Chroma string.
        /// </summary>
        public string Chroma 
        {
            get { return chroma; }
            set { chroma = value; BaueOptionen(); }
        }

        /// <summary>
        /// Gets and sets the Channel string.
        /// </summary>
        public string Channel
        {
            get { return channel; }
            set { channel = value; BaueOptionen(); }
        }
        /// <summary>
        /// Loads the file name; currently does nothing.
        /// </summary>
        public void LoadFileName()
        {
          
        }
        /// <summary>
        /// Overrides the Dispose method for this class.
        /// </summary>
        /// <param name="disposing">if true it releases resources.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this null check
            // is what keeps Dispose from throwing.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always releases its own
            // handle and resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer components container.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Creates UI WindowsForms, default layout properties are
        /// AutoScaleDimensions, AutoScaleMode, Name. 
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = 
                System.Windows.Forms.AutoScaleMode.Font;            
            this.Name = "VLCPlayer1";
            this.ResumeLayout(false);
        }
        #endregion  
    }
}
