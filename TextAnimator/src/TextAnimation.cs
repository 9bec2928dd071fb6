/*
 * A user control that animates text taken from Filename in one of three ways. It can scroll
 * characters through a docked label, reveal word-wrapped lines one character at a time behind an
 * underscore cursor, or, with GraphicsText, draw the text itself and move it one pixel per tick.
 * Setting LoadFileName to true calls Start, which copies colours and font to the label, optionally
 * replaces the text with feed titles, and hands over to LadeFormate. LadeFormate builds sb or
 * lines and starts texttimer. Each texttimer tick advances the chosen animation, while rsstimer
 * periodically reloads the feeds and rebuilds the format.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace TextAnimator
{
	public class TextAnimation : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The text to show, or with RssActivate a list of feed addresses separated by ';'; Start
		/// copies it into textfeld.
		/// </summary>
		private string filename=string.Empty;
		private bool typewriter;
		/// <summary>
		/// Milliseconds between two animation steps.
		/// </summary>
		private int loopTime=50;
		/// <summary>
		/// Milliseconds the typewriter waits once a line is fully shown, before the next line
		/// starts.
		/// </summary>
		private int longDelay=1000;
		private bool loadFileName;
		/// <summary>
		/// Kept in milliseconds; RssRefresh reads and writes whole minutes, so the default is 30
		/// minutes.
		/// </summary>
		private int rssRefresh=30*60000;
		private bool rssActivate;
		private bool graphicsText;
		
		/// <summary>
		/// X is the index of the last shown character and Y the index into lines; the formatters
		/// set it to (-1, 0) so the first tick shows character 0.
		/// </summary>
		private Point curpos=new Point(0,0);
		
		/// <summary>
		/// Scroll buffer: leading blanks about as wide as the control, followed by the text;
		/// Scrolltext rotates it by one character per tick.
		/// </summary>
		private System.Text.StringBuilder sb;
		/// <summary>
		/// Typewriter lines, each narrow enough to fit the label together with the '_' cursor.
		/// </summary>
		private string[] lines;
		/// <summary>
		/// The text actually animated: filename, or the collected feed titles.
		/// </summary>
		private string textfeld=string.Empty;
		
		private XmlTextReader rssReader;
		private XmlDocument rssDoc;
		
		/// <summary>
		/// X coordinate in pixels at which the graphics mode draws textfeld; it starts at Width and
		/// drops by one per tick.
		/// </summary>
		private int moveposition;

		
		public string Filename {
			get { return filename;	}
			set { filename = value;	}
		}

		public int LoopTime
		{
			get {return loopTime;}
			set {loopTime=value;}
		}

		public int LongDelay {
			get {return longDelay;	}
			set {longDelay=value;}
		}

		public bool Typewriter
		{
			get {return typewriter;}
			set {typewriter=value;}
		}

		public bool LoadFileName 
		{
			get {return loadFileName;	}
			set 
			{
				loadFileName=value;
				// Only true triggers Start; false just stores the flag and leaves the timers
				// running.
				if(value==true)
				{
					Start();
				}
			}
		}

		public bool RssActivate
		{
			get {	return rssActivate;	}
			set {	rssActivate=value;	}
		}

		public int RssRefresh
		{
			// For example, setting 5 stores 300000, which Start then gives to rsstimer.Interval.
			get {	return rssRefresh/60000;	}
			set {	rssRefresh=value*60000;	}
		}
		
		public bool GraphicsText
		{
			get {	return graphicsText;	}
			set {	graphicsText=value;		}
		}

		public TextAnimation()
		{
			InitializeComponent();
			// Double-buffered user painting keeps the graphics mode from flickering when it
			// repaints on every tick.
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
		}
		
		private void Start()
		{
			label1.BackColor=BackColor;
			label1.ForeColor=ForeColor;
			label1.Font=Font;
			
			// textfeld begins as the raw filename; LadeRSSFeeds overwrites it when feeds are
			// active.
			textfeld=filename;
			if(!GraphicsText)
			{
				label1.Visible=true;
			}
			else
			{
				label1.Visible=false;
				// The drawn text starts just past the right edge and moves in from there.
				moveposition=Width;
			}
			if(rssActivate==true)
			{
				// The interval is set before LadeRSSFeeds, because that method enables rsstimer in
				// its finally block.
				rsstimer.Interval=rssRefresh;
				LadeRSSFeeds();
			}

			LadeFormate();
		}

		/// <summary>
		/// Both formatters read textfeld, so feeds must already be loaded; the timer starts only
		/// once sb or lines exist, because its tick handler reads them.
		/// </summary>
		private void LadeFormate()
		{
			if(typewriter==false)
			{
				ScrollTextFormatLines();
			} 
			else
			{
				TypeWriterFormatLines();
			}
			texttimer.Interval=loopTime;
			texttimer.Enabled=true;
		}
		
		/// <summary>
		/// Builds sb so that the text enters from the right edge: blanks are added until one more
		/// would no longer fit the client width, then the text follows with each line break turned
		/// into three spaces.
		/// </summary>
		private void ScrollTextFormatLines()
		{
			bool ok=true;
			sb=new System.Text.StringBuilder();
			while(ok)
			{
				// The '.' keeps the spaces measured: Mono's MeasureText drops trailing blanks.
				if(TextRenderer.MeasureText((sb.ToString()+" ."),Font).Width < ClientRectangle.Width)
				{
					sb.Insert(0," ");
				}
				else
				{
					ok=false;
				}
			}  
			// Text that is empty or all blanks is replaced by the fixed word TextAnimator, so sb
			// is never empty when Scrolltext takes sb[0].
			if(textfeld.Trim()!="")
			{
				string s=textfeld.Replace(Environment.NewLine,"   ");
				sb.Append(s);
				
			}
			else
			{
				sb.Append("TextAnimator");
				
			}
			
			
		}
		
		/// <summary>
		/// Word-wraps textfeld for the label. A word is appended to zeile while it still fits, and
		/// a word that does not fit closes the current line. With a width of about ten characters,
		/// "abc def ghijk" gives "abc def" and then "ghijk".
		/// </summary>
		private void TypeWriterFormatLines()
		{
			if(textfeld.Trim()!="")
			{
				string[] textlines=null;
				
				string s=textfeld.Replace(Environment.NewLine," ");
				
				textlines=s.Split(' ');
				ArrayList zeilen=new ArrayList();
				string zeile=string.Empty;
				
				
				for(int i=0;i<textlines.GetUpperBound(0)+1;i++)
				{
					
					// The '_' stands in for the cursor that TypeWriter appends, so each line still
					// fits once the cursor is added.
					Size z=TextRenderer.MeasureText(zeile+textlines[i]+"_",Font);
					
					if(z.Width < label1.ClientRectangle.Width)
					{
						zeile=zeile+textlines[i]+" ";
						
					}
					else
					{
						// A word is cut only when it is too wide even for an empty line.
						if(zeile.Trim()=="")
						{
							bool ok=true;
							int k=0;
							while(ok)
							{
								// k counts how many leading characters of the word fit the width.
								if(k<textlines[i].Length && TextRenderer.MeasureText(textlines[i].Substring(0,k+1),Font).Width < label1.ClientRectangle.Width)
								{
									
									k++;
								}
								else
								{
									ok=false;
								}
							}
							// One character less leaves room for the cursor; at least one goes on the
							// line, and the rest of the word starts the next one.
							k=Math.Max(k-1,1);
							zeile=textlines[i].Substring(0,k)+" ";
							textlines[i]=textlines[i].Substring(k);
						}
						// Drops the trailing blank; on the cut path this stores the first piece of
						// the word, and the remainder opens the next line.
						zeilen.Add(zeile.Substring(0,zeile.Length-1));
						zeile=textlines[i]+" ";
						
					}
					
					
				}
				// The open line is always added, so lines has at least one entry.
				zeilen.Add(zeile.Substring(0,zeile.Length-1));
				
				// X at -1 so that the first tick advances to index 0.
				curpos=new Point(-1,0);
				lines=new string[zeilen.Count];
				for(int i=0;i<zeilen.Count;i++)
				{
					lines[i]=(string) zeilen[i];
				}				
				
			}
			else
			{
				lines=new string[]{"TextAnimator"};
				curpos=new Point(-1,0);
			}
			
		}
		
		/// <summary>
		/// Moves the first character of sb to its end, so the text crawls left and wraps around
		/// without end. It then shows the longest prefix of sb that fits the label width, measured
		/// with the same trailing '.' as in ScrollTextFormatLines.
		/// </summary>
		private void Scrolltext()
		{
			string c; 
			c=sb[0].ToString();
			sb.Remove(0,1);
			sb.Append(c);
			
			int z=0;
			bool ok=true;
			
			string feld=string.Empty;
			while(ok)
			{
				if(z<sb.Length && TextRenderer.MeasureText((feld+sb[z].ToString()+"."),Font).Width < label1.Width)
				{
					feld=feld+sb[z];
					z++;
				}
				else
				{
					ok=false;
				}
			}
			label1.Text=feld;
			label1.Refresh();
		}


		private void TypeWriter()
		{
			if(lines[curpos.Y].Length-1>curpos.X)
			{
				curpos.X+=1;
				if(lines[curpos.Y].Length-1==curpos.X)
				{
					texttimer.Interval=longDelay;
				}
			}
			else
			{
				if(curpos.Y<lines.Length-1)
				{
					curpos.Y+=1;
					curpos.X=0;
				}
				else
				{
					curpos.Y=0;
					curpos.X=0;
				}
				texttimer.Interval=loopTime;
			}
				
			// An empty line would make Substring fail, so for that tick the label keeps its
			// previous text.
			if(lines[curpos.Y].Length>0)
			{
				string s=lines[curpos.Y].Substring(0,curpos.X+1);
				s=s+"_";

				label1.Text=s;
				label1.Refresh();
			}

		}
		
		/// <summary>
		/// Builds textfeld as " +++ " followed by the text of every title element of each feed,
		/// each title followed by " +++ ". The path //title matches channel and item titles alike,
		/// but only titles that are in no XML namespace.
		/// </summary>
		private void LadeRSSFeeds()
		{
			string[] urls=filename.Split(';');
			textfeld=" +++ ";
			try
			{
				if(urls.Length>0)
				{
					for(int i=0;i<urls.Length;i++)
					{
						// A feed that fails is left out; the titles of the others stay.
						try
						{
							rssReader=new XmlTextReader(urls[i].Trim());
							// DTDs inside a feed are skipped instead of being processed.
							rssReader.DtdProcessing=DtdProcessing.Ignore;
							rssDoc=new XmlDocument();
							rssDoc.Load(rssReader);
							XmlNode root=rssDoc.DocumentElement;
							XmlNodeList titles=root.SelectNodes("//title");
							foreach(XmlNode node in titles)
							{
								textfeld=textfeld+node.InnerText+" +++ ";
								// Line breaks inside titles become blanks, so the ticker stays on
								// one line.
								textfeld=textfeld.Replace(Environment.NewLine," ");
								
							}
						}
						catch
						{
						}
						finally
						{
							if(rssReader!=null)
							{
								rssReader.Close();
							}
						}
						// Cleared after each feed, so that if the next reader cannot be created,
						// the finally block does not close this one a second time.
						rssReader =null;
						rssDoc=null;
					}
				}
				// Without any title the addresses themselves are shown.
				if(textfeld==" +++ ")
				{
					textfeld=filename;
				}
			}
			catch
			{
				textfeld=filename;
			}
			finally
			{
				// rsstimer is started after the first load and then left running.
				if(rsstimer.Enabled==false)
				{
					rsstimer.Enabled=true;
				}
			}
			
		}
		
		
		private void texttimer_Tick(object sender, EventArgs e)
		{
			if(GraphicsText==false)
			{
				if(typewriter==false)
				{
					Scrolltext();
				}
				else
				{
					TypeWriter();
				}
			}
			else
			{
				// Once the right end of the text has passed the left edge, the text restarts at
				// the right edge; for example, 300 px of text at x = -300 jumps back to Width.
				if((moveposition+TextRenderer.MeasureText(textfeld,Font).Width) <=0)
				{
					moveposition=Width;
				}
				else
				{
					moveposition-=1;
				}  
				// Refresh repaints at once, and TextAnimation_Paint draws the text at
				// moveposition.
				Refresh();
			}
		}

		/// <summary>
		/// texttimer stops while the feeds reload, because textfeld, sb and lines, which its ticks
		/// read, are being replaced; LadeFormate starts it again.
		/// </summary>
		private void rsstimer_Tick(object sender, EventArgs e)
		{
			moveposition=Width;
			texttimer.Enabled=false;
			LadeRSSFeeds();
			LadeFormate();
		}

		private void label1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		/// <summary>
		/// Draws textfeld centred vertically; with the control's 61 px height and a 13 px text
		/// height, y = (61 - 13) / 2 = 24.
		/// </summary>
		private void TextAnimation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(graphicsText==true)
			{

				int h=TextRenderer.MeasureText(textfeld,Font).Height;
				SolidBrush brush = new SolidBrush(ForeColor);
				e.Graphics.DrawString(textfeld,Font,brush,moveposition,(Height-h)/2f);
				brush.Dispose();
			}
		}
		
		/// <summary>
		/// Both timers were created in components, so disposing the container stops and releases
		/// them; afterwards the fields are only set to null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}

			if(texttimer!=null)
			{
				texttimer=null;
			}
			if(rsstimer!=null)
			{
				rsstimer=null;
			}
			
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer texttimer;
		private System.Windows.Forms.Timer rsstimer;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.texttimer = new System.Windows.Forms.Timer(this.components);
			this.rsstimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(231, 61);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
			// 
			// texttimer
			// 
			this.texttimer.Tick += new System.EventHandler(this.texttimer_Tick);
			// 
			// rsstimer
			// 
			this.rsstimer.Tick += new System.EventHandler(this.rsstimer_Tick);
			// 
			// TextAnimation
			// 
			this.Controls.Add(this.label1);
			this.Name = "TextAnimation";
			this.Size = new System.Drawing.Size(231, 61);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TextAnimation_Paint);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
