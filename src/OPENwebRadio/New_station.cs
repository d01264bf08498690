/*
 * Lets the user refresh one of six regional station lists. OnPaintBackground draws a title and six
 * buttons in one column. MouseDown redraws the button under the stylus in its pressed look and
 * remembers its bounds in rec. MouseUp repaints that area and downloads the list for the button
 * under the release point into the resou folder. The button geometry is repeated in all three
 * handlers and must change in all of them together. Colours come from the graf array of lista, and
 * file paths come from its program path.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Microsoft.WindowsMobile.PocketOutlook;

#endregion

namespace OPENwebRadio
{
    public partial class New_station : Form
    {
        /// <summary>
        /// Scale factor taken from the width, for example 480 / 240 = 2. Horizontal positions are
        /// multiples of it, while vertical positions are fractions of the height.
        /// </summary>
        private int x2;
        /// <summary>
        /// Field initializers run before the constructor, so lista.graf must already hold at least
        /// twelve entries when this form is created. Entries 0–2 colour button labels and 9–11
        /// colour the title.
        /// </summary>
        Color colprzycisk = Color.FromArgb(WmpRadio.lista.graf[0], WmpRadio.lista.graf[1], WmpRadio.lista.graf[2]);
        Color coltekst = Color.FromArgb(WmpRadio.lista.graf[9], WmpRadio.lista.graf[10], WmpRadio.lista.graf[11]);
        /// <summary>
        /// Bounds of the last pressed button, repainted on MouseUp. It starts empty, and a press
        /// that misses every button leaves the old value in place.
        /// </summary>
        Rectangle rec = new Rectangle();
        public New_station()
        {
            InitializeComponent();
            x2 = ClientSize.Width / 240;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Bitmap buttony = new Bitmap(WmpRadio.lista.sciezkaprogramu + "/graph/update.png");
            Bitmap backbuffer = new Bitmap(ClientSize.Width, ClientSize.Height, PixelFormat.Format24bppRgb);
            Graphics backg = Graphics.FromImage(backbuffer);
            Bitmap wallpaper = new Bitmap(WmpRadio.lista.sciezkaprogramu + "/graph/wallpaper.jpg");
            fenletia.grafika.DrawImageTransparent(backg, wallpaper, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));

            // rysowanie.st1 is disposed at the end of this method, so srodkowanie is called before
            // st1 is used.
            rysowanie.srodkowanie();
            // Title near the top: with height 536, y = 536 / 20 = 26.
            backg.DrawString("Check new station", new Font("Verdana", 14, FontStyle.Regular), new SolidBrush(coltekst), new RectangleF(x2 * 20, ClientSize.Height / 20, ClientSize.Width / 5 * 4, ClientSize.Height / 15), rysowanie.st1);
            // Row k (1–6) starts at y = Height/7*k and is Height/10 high. With height 536 and x2 =
            // 2, rows start at 76, 152, 228, 304, 380 and 456, each is 53 high, and x runs from 40
            // to 440. The label rectangle is Width/5*4 = 384 wide, which is narrower than the
            // 400-wide button.
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("Africa", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7 * 2, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("Asia", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7 * 2, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7 * 3, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("America", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7 * 3, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7 * 4, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("Europe", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7 * 4, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7 * 5, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("Music", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7 * 5, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            fenletia.grafika.DrawImageTransparent(backg, buttony, new Rectangle(x2 * 20, ClientSize.Height / 7 * 6, x2 * 200, ClientSize.Height / 10));
            backg.DrawString("Usa", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(colprzycisk), new RectangleF(x2 * 20, ClientSize.Height / 7 * 6, ClientSize.Width / 5 * 4, ClientSize.Height / 10), rysowanie.st1);
            // Everything is composed off screen first and copied to the form in a single draw.
            e.Graphics.DrawImage(backbuffer, 0, 0);
            wallpaper.Dispose();
            buttony.Dispose();
            backbuffer.Dispose();
            backg.Dispose();
            rysowanie.st1.Dispose();
        }
        private void menuItem2_Click(object sender, EventArgs e)
        {
            
            // The Back menu item only closes the form and leaves the lists unchanged.
            Close();
        }
        private void New_station_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed-label colour comes from graf entries 6–8.
            Color col = Color.FromArgb(WmpRadio.lista.graf[6], WmpRadio.lista.graf[7], WmpRadio.lista.graf[8]);
            Bitmap przyciskw = new Bitmap(WmpRadio.lista.sciezkaprogramu + "/graph/updatewcisniety.png");
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Stays null unless a button was hit, which is why the dispose below checks for null.
            Graphics gg = null;
            // Hit tests use strict bounds, so points on a button's edge miss it. Height/10 is less
            // than Height/7, so rows never overlap and at most one branch runs.
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 && e.Y < ClientSize.Height / 7 + ClientSize.Height / 10)
            {
                // Remembered so that MouseUp can invalidate exactly this button and restore its
                // normal image.
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                // Draws directly on screen rather than through the back buffer, so the pressed
                // look lasts only until the next repaint.
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("Africa", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 2 && e.Y < ClientSize.Height / 7 * 2 + ClientSize.Height / 10)
            {
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7 * 2, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7 * 2, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("Asia", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7 * 2, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 3 && e.Y < ClientSize.Height / 7 * 3 + ClientSize.Height / 10)
            {
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7 * 3, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7 * 3, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("America", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7 * 3, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 4 && e.Y < ClientSize.Height / 7 * 4 + ClientSize.Height / 10)
            {
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7 * 4, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7 * 4, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("Europe", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7 * 4, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 5 && e.Y < ClientSize.Height / 7 * 5 + ClientSize.Height / 10)
            {
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7 * 5, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7 * 5, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("Music", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7 * 5, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 6 && e.Y < ClientSize.Height / 7 * 6 + ClientSize.Height / 10)
            {
                rec = new Rectangle(x2 * 20, ClientSize.Height / 7 * 6, x2 * 200, ClientSize.Height / 10);
                gg = CreateGraphics();
                fenletia.grafika.DrawImageTransparent(gg, przyciskw, new Rectangle(x2 * 20, ClientSize.Height / 7 * 6, x2 * 200, ClientSize.Height / 10));
                gg.DrawString("Usa", new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(col), new RectangleF(x2 * 20, ClientSize.Height / 7 * 6, ClientSize.Width / 5 * 4, ClientSize.Height / 10), stringFormat);
            }
            if (gg != null) gg.Dispose();
            przyciskw.Dispose();
            stringFormat.Dispose();
        }

       
        /// <summary>
        /// The download depends only on where the stylus is released. Pressing Africa and releasing
        /// over Asia fetches the Asia list.
        /// </summary>
        private void New_station_MouseUp(object sender, MouseEventArgs e)
        {
            // The repaint is queued before the hit tests, so the pressed image is cleared even
            // when the release lands outside every button.
            Invalidate(rec);
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 && e.Y < ClientSize.Height / 7 + ClientSize.Height / 10)
            {
                // The list is saved under the program path in resou, using the same file name as
                // on the server.
                rysowanie.pobierz("http://stations.example/webradio/resou/africa.xml", WmpRadio.lista.sciezkaprogramu + "/resou/africa.xml");
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 2 && e.Y < ClientSize.Height / 7 * 2 + ClientSize.Height / 10)
            {
                rysowanie.pobierz("http://stations.example/webradio/resou/asia.xml", WmpRadio.lista.sciezkaprogramu + "/resou/asia.xml");
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 3 && e.Y < ClientSize.Height / 7 * 3 + ClientSize.Height / 10)
            {
                // The America button saves to america1.xml.
                rysowanie.pobierz("http://stations.example/webradio/resou/america1.xml", WmpRadio.lista.sciezkaprogramu + "/resou/america1.xml");

            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 4 && e.Y < ClientSize.Height / 7 * 4 + ClientSize.Height / 10)
            {
                // The Europe button saves to europa.xml.
                rysowanie.pobierz("http://stations.example/webradio/resou/europa.xml", WmpRadio.lista.sciezkaprogramu + "/resou/europa.xml");
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 5 && e.Y < ClientSize.Height / 7 * 5 + ClientSize.Height / 10)
            {
                // The Music button saves to radio.xml.
                rysowanie.pobierz("http://stations.example/webradio/resou/radio.xml", WmpRadio.lista.sciezkaprogramu + "/resou/radio.xml");
            }
            if (e.X > x2 * 20 && e.X < x2 * 220 && e.Y > ClientSize.Height / 7 * 6 && e.Y < ClientSize.Height / 7 * 6 + ClientSize.Height / 10)
            {
                rysowanie.pobierz("http://stations.example/webradio/resou/usa.xml", WmpRadio.lista.sciezkaprogramu + "/resou/usa.xml");
            }

        }


    }
}
