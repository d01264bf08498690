/*
 * Shows a splash image full screen with a ten-second countdown, then closes. Load checks that
 * rec.jpg exists and decodes, then starts the shared timer. Each tick redraws the countdown strip
 * at the bottom. A tap above the bottom band opens a web page and closes the form, and a tap
 * inside the band just closes it. The timer and the counter i are static, so every instance shares
 * them, and nothing here resets i once it reaches 1.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace NorteTro
{
    public partial class close : Form
    {
        string sciezkaprogramu;
        public static Timer atimers;
        public static int i = 10;
        private int x2;
        public close()
        {
            InitializeComponent();
            
        }
        private void close_Load(object sender, EventArgs e)
        {
            // Scale factor for the layout: a width of 480 gives 2, and any width under 240 gives
            // 0, which shrinks every strip below to zero height.
            x2 = ClientSize.Width / 240;
            sciezkaprogramu = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Without the splash image this form closes at once. It shows only while lista closes,
            // so the application ends with it.
            if (File.Exists(sciezkaprogramu + "/rec.jpg"))
            {
                try
                {
                    // The bitmap is loaded only to prove the file decodes, and a load failure
                    // lands in the catch.
                    Bitmap button2 = new Bitmap(sciezkaprogramu + "/rec.jpg");
                    atimers = new Timer();
                    atimers.Interval = 1000;
                    atimers.Enabled = true;
                    atimers.Tick += new EventHandler(timer1_Tick);
                }
                catch (Exception)
                {
                    Close();
                }
            }
            else Close();
            
        }
        /// <summary>
        /// Ticks once a second starting from 10. The label counts 9 down to 1, and the tenth tick
        /// stops the timer and closes the form, about ten seconds after load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            atimers.Interval = 1000;
            if (i == 1)
            {
                atimers.Enabled = false;
                Close();
                return;
            }
            i--;
            Graphics grap = this.CreateGraphics();
            OPENwebRadio.rysowanie.srodkowanie();
            // Repainting the strip from the background before drawing clears the previous number.
            // With x2 = 2 and height 640, the strip starts at y = 590 and is 50 pixels high.
            this.Invalidate(new Rectangle(0, ClientSize.Height - x2 * 25, ClientSize.Width, ClientSize.Height));
            this.Update();
            Font font = new Font("Verdana", 8, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Black);
            grap.DrawString("[ Auto close in " + i + " sek ]", font, brush, new RectangleF(0, ClientSize.Height - x2 * 25, ClientSize.Width, x2 * 25), OPENwebRadio.rysowanie.st1);
            grap.Dispose();
            font.Dispose();
            brush.Dispose();
            
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Bitmap backbuffer = new Bitmap(ClientSize.Width, ClientSize.Height, PixelFormat.Format24bppRgb);
            Graphics backg = Graphics.FromImage(backbuffer);
            // The image path comes from lista's program path, not from this form's own field.
            Bitmap wallpaper = new Bitmap(WmpRadio.lista.sciezkaprogramu + "/rec.jpg");
            backg.DrawImage(wallpaper, 0, 0, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height), GraphicsUnit.Pixel);
            fenletia.grafika.DrawImageTransparent(backg, wallpaper, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));

            e.Graphics.DrawImage(backbuffer, 0, 0);
            backbuffer.Dispose();
            wallpaper.Dispose();
            backg.Dispose();
        }
        private void close_MouseDown(object sender, MouseEventArgs e)
        {
            // The upper area is the open range from y = 0 to Height minus x2*50. With height 640
            // and x2 = 2, that is y from 1 to 539.
            bool b = e.X <= 0 || e.X >= ClientSize.Width || e.Y <= 0 || e.Y >= ClientSize.Height - x2 * 50;
            if (!b)
            {
                atimers.Enabled = false;
                try
                {
                    System.Diagnostics.Process.Start("http://www.ads.example/ads.php", "");
                }
                catch 
                {
                    // If the shell launch throws, the browser executable is started with the page
                    // as its argument.
                    System.Diagnostics.Process.Start("Windows/iexplore.exe", "http://www.ads.example/ads.php");
                }
                Close();
            }
            // The bottom band covers y from 541 to 639 in the same example. A tap at exactly 540
            // falls in neither area.
            b = e.X <= 0 || e.X >= ClientSize.Width || e.Y <= ClientSize.Height - x2 * 50 || e.Y >= ClientSize.Height;
            if (!b)
            {
                atimers.Enabled = false;
                Close();
            }
        }
        
    }
}
