/*
 * A WinForms control that scrolls one line of text from right to left. StartAnimation or
 * LoadFileName starts a timer; each tick moves the text one pixel left and repaints, and once the
 * text has fully left the control it starts again at the right edge. ScrollText and Filename write
 * the same text field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ScrollTextLib
{
	public class LaufText : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				if( g != null )
				{
					g.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer( this.components );
			this.SuspendLayout();
			//
			// timer1
			//
			this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
			//
			// LaufText
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "LaufText";
			this.Resize += new System.EventHandler( this.LaufText_Resize );
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.LaufText_Paint );
			this.ResumeLayout( false );
		}


		private System.Drawing.Graphics g;

		private int controlWidth;
		private int xPosition;

		private string text = "";
		private SizeF textSize = new SizeF();

		private int loopTime = 25;

		public LaufText()
		{
			InitializeComponent();
			SetStyle( ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor , true );
			Size = new Size( 250, 40 );
			// Kept for measuring text in the property setters and released in Dispose.
			g = CreateGraphics();
			controlWidth = Width;
			xPosition = controlWidth;
		}

		public void StartAnimation()
		{
			// The interval is copied only here, so a LoopTime change applies on the next start.
			timer1.Interval = loopTime;
			timer1.Enabled = true;
			this.BringToFront();
		}

		public void LoadFileName()
		{
			timer1.Interval = loopTime;
			timer1.Enabled = true;
			this.BringToFront();
		}


		private void LaufText_Paint( object sender, PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			textSize = g.MeasureString( text, Font );
			using ( SolidBrush drawBrush = new SolidBrush( ForeColor ) )
			{
				// The text is centred vertically by offsetting half the spare height.
				g.DrawString( text, Font, drawBrush, xPosition, ( Height - textSize.Height ) / 2 );
			}
		}

		public string ScrollText
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				// Measured here so the tick's wrap test has a width before the first paint.
				textSize = g.MeasureString( value, Font );
			}
		}
		public string Filename
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				textSize = g.MeasureString( value, Font );
			}
		}

		/// <summary>
		/// Values of 10 or less become 10, so setting 5 stores 10.
		/// </summary>
		public int LoopTime
		{
			get
			{
				return loopTime;
			}
			set
			{
				// Sweitout auf nicht unter 10
				loopTime = ( value > 10 ) ? value : 10;
			}
		}

		private void timer1_Tick( object sender, EventArgs e )
		{
			// With width 250 and text 80 wide, x runs from 250 down to -80, then resets to 250.
			if ( xPosition + textSize.Width <= 0 )
				xPosition = controlWidth;
			else
				xPosition--;
			Refresh();
		}

		private void LaufText_Resize( object sender, EventArgs e )
		{
			// Breite des Controls
			controlWidth = Width;
			// Anfangsposition ist am rechten Rand
			xPosition = controlWidth;
		}
	}
}
