using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextEff
{
	public class TextEffekte : System.Windows.Forms.UserControl
	{
		private string text;
		private string[] lines = {" "};
		private System.Drawing.SizeF textSize = new SizeF();
		private System.Drawing.SizeF letterSize = new SizeF();
		private Point curPos;
		private bool typewriter = true;
		private bool multiline = true;
		private bool displayCaret = true;
		private Graphics g;
		private int longDelay = 1000;
		private int shortDelay = 100;
		private int loopTime = 100;
		private int controlWidth;
		private int xPosition;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;

		public string Filename
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				textSize = g.MeasureString(text, this.Font);
				letterSize = g.MeasureString("W", this.Font);
				formatLines();
			}
		}
		public bool Typewriter
		{
			set
			{
				typewriter = value;
			}
			get
			{
				return typewriter;
			}
		}
		public bool Multiline
		{
			set
			{
				multiline = value;
			}
			get
			{
				return multiline;
			}
		}
		public bool DisplayCaret
		{
			set
			{
				displayCaret = value;
			}
			get
			{
				return displayCaret;
			}
		}
		public int LongDelay
		{
			set
			{
				longDelay = value;
			}
			get
			{
				return longDelay;
			}
		}
		public int ShortDelay
		{
			set
			{
				shortDelay = value;
			}
			get
			{
				return shortDelay;
			}
		}
		public int LoopTime
		{
			set
			{
				loopTime = value;
				// Setting LoopTime also sets the per-character delay.
				shortDelay = value;
			}
			get
			{
				return loopTime;
			}
		}
		public TextEffekte()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint | 
						ControlStyles.ResizeRedraw |
						ControlStyles.AllPaintingInWmPaint |
						ControlStyles.DoubleBuffer, true);
			// The Filename setter measures text with this Graphics, so it must exist before
			// Filename is set.
			g = this.CreateGraphics();
			text = "";
			curPos = new Point(-1, 0);
			controlWidth = this.Width;
			xPosition = controlWidth;

		}
		void formatLines()
		{
			int i,j;
			if (typewriter) //split the text to lines that fit the breadth of the control and can be drawn one by one, adding one character every 'shortDelay'
			{
				string[] textBlocks;
				string[] words;
				if (multiline)
					textBlocks = text.Replace(System.Environment.NewLine, "^").Split('^');
				else
					textBlocks = new string[]{text.Replace(System.Environment.NewLine," ")};
				System.Collections.ArrayList tempLines = new System.Collections.ArrayList();
				string tempString;
				for (i=0;i<textBlocks.GetUpperBound(0)+1;i++)
				{
					words = textBlocks[i].Split(' ');
					tempString = "";
					for (j=0;j<words.GetUpperBound(0)+1;j++)
					{
						// A word wider than the control still gets a line of its own, because
						// tempString is reset to that word.
						if (g.MeasureString(tempString + words[j], this.Font).Width < this.ClientRectangle.Width)
							tempString = tempString + words[j] + " ";
						else
						{
							if (tempString.Length > 0)
								tempLines.Add(tempString.Substring(0,tempString.Length-1));
							tempString = words[j] + " ";
						}
					}
					// Every line is built with a trailing space, so removing one character never
					// fails, even for an empty block.
					tempLines.Add(tempString.Substring(0,tempString.Length-1));
				}
				// Reformatting can change the number of lines, so the position restarts at the
				// first line to keep curPos.Y in range.
				curPos = new Point(-1, 0);
				lines = new string[tempLines.Count];
				for (i = 0; i < tempLines.Count; i++)
				{
					lines[i] = (string)tempLines[i];
				}
			}
			else
				lines[0] = text.Replace(System.Environment.NewLine, " "); //some parameters necessary for the marquee effect
		}

		private void TextEffekte_Resize(object sender, System.EventArgs e)
		{
			controlWidth = this.Width;
			xPosition = controlWidth;
			formatLines();
			this.Refresh();
		}

		private void TextEffekte_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (lines != null && lines.Length > 0)
			{
				Graphics g = e.Graphics;
				SolidBrush brush = new SolidBrush(this.ForeColor);
				if (typewriter) //draw the lines char by char, with a slight delay
				{
					// curPos.X starts at -1, so the first paint draws an empty line; Math.Min
					// keeps the cut within the line after it was reformatted shorter.
					string tempString = lines[curPos.Y].Substring(0, Math.Min(curPos.X + 1, lines[curPos.Y].Length));
					textSize = g.MeasureString(tempString, this.Font);
					if (displayCaret)
						tempString = tempString + "_";
					g.DrawString(tempString, this.Font, brush, 0, (this.Height - textSize.Height) / 2);
				}
				else
				{
					textSize = g.MeasureString(lines[0], this.Font);
					g.DrawString(lines[0], this.Font, brush, xPosition, ((this.Height - textSize.Height) / 2));
				}
				brush.Dispose();
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (typewriter)
			{
				if (lines[curPos.Y].Length - 1 > curPos.X)//new character on the line
				{
					curPos.X++;
					//at the end of the line, pause before the next line
					if (lines[curPos.Y].Length - 1 == curPos.X)
						timer1.Interval = longDelay;
				}
				else
				{
					if (curPos.Y < lines.Length - 1)//goto next line
					{
						curPos.Y++;
						curPos.X = 0;
						timer1.Interval = shortDelay;
					}
					else //no more lines, goto the beginning
					{
						curPos.Y = 0;
						curPos.X = 0;
						timer1.Interval = shortDelay;
					}
				}
			}
			else //marquee effect
			{
				// Once the right end of the text has passed the left edge, it starts again at the
				// right edge. textSize is the width measured in the last paint.
				if (xPosition + textSize.Width <= 0)
					xPosition = controlWidth;
				else
					xPosition = xPosition - (int)(Math.Round(letterSize.Width, 0))/2;
			}
			this.Refresh();
		}
		public void StartAnimation()
		{
			formatLines();
			timer1.Interval = shortDelay;
			timer1.Enabled = true;
			this.BringToFront();
		}
		public void LoadFileName()
		{
			formatLines();
			timer1.Interval = shortDelay;
			timer1.Enabled = true;
			this.BringToFront();
		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				g.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// TextEffekte
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "TextEffekte";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TextEffekte_Paint);
			this.Resize += new System.EventHandler(this.TextEffekte_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
