/*
 * Shows a credits screen for the TCPMP player, with a menu item that opens a web page in the
 * device browser and one that closes the form. Its background is painted into an off-screen
 * bitmap: the wallpaper from the program folder, then centered text in a color taken from the
 * shared graphics settings.
 */
namespace WmpRadio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using System.Drawing.Imaging;

	/// <summary>
	/// Summary description for tcpmp.
	/// </summary>
	public class tcpmp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Text color uses entries 9, 10 and 11 of WmpRadio.lista.graf as red, green and blue. It
        /// is read when the form is constructed, so graf must be filled before then.
        /// </summary>
        System.Drawing.Color coltekst = Color.FromArgb(WmpRadio.lista.graf[9], WmpRadio.lista.graf[10], WmpRadio.lista.graf[11]);

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
 
        private System.Windows.Forms.MenuItem menuItem2;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public tcpmp()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
             // Replaces the "Back" text set in InitializeComponent with entry 18 of the language
             // table.
             menuItem2.Text = WmpRadio.lista.jezyk[18];
		}

		/// <summary>
		/// Clean up any resources being used.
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            //
            this.menuItem1.Text = "Home Side";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
      
            this.menuItem2.Text ="Back";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);

            // 
            // tcpmp
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "tcpmp";
            this.Text = "TCPMP";
            this.ResumeLayout(false);
        
        }
		#endregion



        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {


        }


        /// <summary>
        /// Starts the device browser as a separate process, passing the site address as its
        /// argument.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.FileName = "Windows/iexplore.exe";
            startinfo.Arguments = "www.hpcfactor.com";
            System.Diagnostics.Process.Start(startinfo);

        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The whole client area is composed in a bitmap and copied to the screen in one draw. The
        /// wallpaper is loaded from disk on every paint. The text box is 460 wide and, at height
        /// 536, 536 - 89 = 447 tall, leaving the bottom sixth empty.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //bufor
            Bitmap buforek = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, PixelFormat.Format24bppRgb);
            //graficzny bufor
            Graphics g2 = Graphics.FromImage(buforek);
            Bitmap wallpaper = new Bitmap(WmpRadio.lista.sciezkaprogramu + "/graph/wallpaper.jpg");

            g2.DrawImage(wallpaper, 0, 0, new Rectangle(0, 0, (this.ClientSize.Width), (this.ClientSize.Height)), GraphicsUnit.Pixel);
            fenletia.grafika.DrawImageTransparent(g2, wallpaper, new Rectangle(0, 0, (this.ClientSize.Width), (this.ClientSize.Height)));




            StringFormat style = new StringFormat();

            style.Alignment = StringAlignment.Center;


            Font font = new System.Drawing.Font("Verdana", 11f, System.Drawing.FontStyle.Regular);
            SolidBrush brush = new SolidBrush(coltekst);
            g2.DrawString("\n\n Available from: www.hpcfactor.com \n\n\n The program are licensed under GPL \n\n We would like to thank the creators of the program",
   font, brush,
   new RectangleF(10, 0, this.ClientSize.Width - 20, this.ClientSize.Height - (this.ClientSize.Height / 6)), style);

            //bufor aktywny
            e.Graphics.DrawImage(buforek, 0, 0);
            // Every drawing object is created per paint and released before the handler returns.
            font.Dispose();
            brush.Dispose();
            style.Dispose();
            wallpaper.Dispose();
            g2.Dispose();
            buforek.Dispose();
        }


	}
}
