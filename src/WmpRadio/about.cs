/*
 * Shows an about screen whose background is composed from wallpaper, icon, program name, version,
 * credits, description text and logo, laid out with two integer units worked out in the
 * constructor. The menu items and a tap near the bottom logo each open a web page. Each link
 * handler first asks the shell to open the address directly and, if that throws, starts the
 * browser executable with the address as its argument. Colours, the version and the Back caption
 * come from the shared lista tables, which must be filled before the form is constructed because
 * field initializers read them.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using fenletia;

namespace WmpRadio
{
	/// <summary>
	/// Summary description for about.
	/// </summary>
	public class about : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Field initializers read lista.graf entries 0–2 and 9–11 as red, green and blue
		/// components, and Color.FromArgb throws if any of them is outside 0–255.
		/// </summary>
		private Color colprzycisk = Color.FromArgb(lista.graf[0],lista.graf[1],lista.graf[2]);
		private Color coltekst = Color.FromArgb(lista.graf[9],lista.graf[10],lista.graf[11]);
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;

		public about()
		{
			


			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Must run after InitializeComponent, which sets ClientSize. A 480x536 client gives x2
			// = 2 and y2 = 4. Integer division truncates, so a client narrower than 240 gives x2 =
			// 0 and collapses every position scaled by it.
			x2 =this.ClientSize.Width/240;
			// Replaces the designer's Back caption with entry 18 of lista.jezyk.
			menuItem2.Text=lista.jezyk[18];
			y2=this.ClientSize.Height/134;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.menuItem8);
			this.menuItem1.MenuItems.Add(this.menuItem3);
			this.menuItem1.MenuItems.Add(this.menuItem4);
			this.menuItem1.MenuItems.Add(this.menuItem5);
			this.menuItem1.MenuItems.Add(this.menuItem6);
			this.menuItem1.MenuItems.Add(this.menuItem7);
			this.menuItem1.Text = "Menu";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Donate";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Forum XDA";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "YouTube";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Facebook";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "All programs";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Back";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "radio-directory.example";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// about
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(480, 536);
			this.ControlBox = false;
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu1;
			this.Name = "about";
			this.Text = "About program";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.about_MouseDown);
			this.ResumeLayout(false);

		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		 
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			// Everything is drawn to an off-screen bitmap and then copied to the screen in one
			// call. The images are loaded from disk on every paint and disposed at the end.
			Bitmap canvas = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics graphics= Graphics.FromImage(canvas); 
			Bitmap wallpaper = new Bitmap(lista.sciezkaprogramu+@"/graph/wallpaper.jpg");
			Bitmap logo = new Bitmap(lista.sciezkaprogramu+@"/graph/logo3.png");
			grafika.DrawImageTransparent(graphics,wallpaper, new Rectangle(0, 0, this.ClientSize.Width,this.ClientSize.Height));
			Bitmap ikona = new Bitmap(lista.sciezkaprogramu+@"/graph/ikona.png");
			// With x2 = 2, the icon fills a 100x100 square at (10,10).
			grafika.DrawImageTransparent(graphics,ikona,new Rectangle(x2*5,x2*5,x2*50,x2*50));	

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			Font font14 = new Font("Verdana", 14, FontStyle.Regular);
			Font font12 = new Font("Verdana", 12, FontStyle.Regular);
			SolidBrush wheat = new SolidBrush(Color.Wheat);
			SolidBrush tekst = new SolidBrush(coltekst);
			// The three header lines are centred in the strip to the right of the icon, which
			// starts at x2*45 (90 pixels when x2 = 2). They sit in bands y2*8 high that start at
			// y2*2, y2*10 and y2*18.
			graphics.DrawString("OPENWEBRADIO", font14, wheat, new RectangleF(x2*45, y2*2, this.ClientSize.Width-x2*45, y2*8), sf); 
			graphics.DrawString(lista.wersja, font12, wheat, new RectangleF(x2*45, y2*10, this.ClientSize.Width-x2*45, y2*8), sf); 
			graphics.DrawString("© 2011 Jan Sample", font12, wheat, new RectangleF(x2*45, y2*18, this.ClientSize.Width-x2*45, y2*8), sf); 
			// The description block starts one fifth of the way down the client and is inset by
			// x2*5 on each side.
			graphics.DrawString("\nThe program is used to listen to the internet radio form located around the world. \n Database of radio comes from www.radio-directory.example and has over 7000 stations.\n " + 
				"For more information and skin see the XDA forum or www.radio-directory.example."  , font12, tekst, new RectangleF(x2*5, this.ClientSize.Height/5, this.ClientSize.Width-x2*10, this.ClientSize.Height-this.ClientSize.Height/9), sf); 
			// The logo keeps its own pixel size, with its bottom edge x2*10 above the bottom of
			// the client.
			grafika.DrawImageTransparent(graphics,logo, new Rectangle(x2*45,this.ClientSize.Height-x2*10-logo.Height, logo.Width,logo.Height));
			e.Graphics.DrawImage(canvas, 0, 0);
			wallpaper.Dispose();
			canvas.Dispose();
			ikona.Dispose();
			logo.Dispose();
			graphics.Dispose();
			sf.Dispose();
			font14.Dispose();
			font12.Dispose();
			wheat.Dispose();
			tekst.Dispose();
		}


		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If the direct start throws, the catch opens the address in the browser instead.
				// An exception thrown there leaves the handler.
				Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
			}
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("http://forum.xda-developers.com/showthread.php?t=772404","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","http://forum.xda-developers.com/showthread.php?t=772404");
			}
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("http://www.youtube.com/user/sampledeveloper#p/u","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","http://www.youtube.com/user/sampledeveloper#p/u");
			}
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("http://www.facebook.com/pages/OPENwebRadio/000000000000000?ref=sgm","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","http://www.facebook.com/pages/OPENwebRadio/000000000000000?ref=sgm");
			}
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("http://www.freewarepocketpc.net/developer-000.html","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","http://www.freewarepocketpc.net/developer-000.html");
			}
		}

		/// <summary>
		/// Both units are set once in the constructor and then read by painting and hit testing.
		/// They stay 0 until the constructor sets them.
		/// </summary>
		private int x2 = 0;

		private int y2 =0;
		private void about_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// With x2 = 2, a tap opens the page only when x is strictly between 90 and 390 and the
			// tap falls within the lowest 80 pixels of the client.
			if (e.X > this.x2 * 45 && e.X < this.x2 * 195 && e.Y > this.ClientSize.Height - this.x2 * 40 &&
				e.Y < this.ClientSize.Height) 
			{
				try
				{
					Process.Start("http://www.sample-developer.example","");
				}
				catch
				{
					Process.Start("Windows/iexplore.exe","http://www.sample-developer.example");
				}
			}
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("http://www.radio-directory.example","");
			}
			catch
			{
				Process.Start("Windows/iexplore.exe","http://www.radio-directory.example");
			}
		}

	}

}
