/*
 * Runs the main screen of a mobile web radio player. It keeps up to fifteen saved stations in
 * Windows/owr.xml, where row 0 of the tables con1, gat and kodek holds one value per slot. Load
 * reads the language strings and skin colors, shows a splash and starts a one-shot timer. The
 * timer's tick fills the list, checks the remote version file, may offer an update and may
 * download an ad image, then removes the splash. OnPaintBackground draws the skin around the list.
 * MouseDown and MouseUp hit-test the painted buttons below the list and share the field rec, so an
 * action needs the press and the release on the same button. Play looks up a stream link in a
 * per-country list and starts a player. The region menus set static values, open europe and reload
 * the list when it closes.
 */
namespace WmpRadio
{
    using OPENwebRadio;
	using System;
    using System.ComponentModel;
	using System.Diagnostics;
    using System.Drawing;
    using System.IO;
	using System.Media;
	using System.Net;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
	using System.Windows.Forms;

    public class lista : System.Windows.Forms.Form
    {
        private Microsoft.WindowsMobile.PocketOutlook.OutlookSession AppSession;
        private Microsoft.WindowsMobile.PocketOutlook.EmailMessage emailac;
        /// <summary>
        /// A one-shot startup timer: lista_Load creates and enables it, and timer1_Tick disables it
        /// on the first tick and disposes it at the end.
        /// </summary>
        public static System.Windows.Forms.Timer atimers;
        private int ilelementow = 0;
        /// <summary>
        /// These arrays have 20 slots, but ladowaniedanych writes only indices 0–14 of nazwa and
        /// gatunek, one for each station column of owr.xml.
        /// </summary>
        private string[] nazwa;
        /// <summary>
        /// Filled from the first six lines of radioopen.xml in timer1_Tick. Entries stay null when
        /// that file does not exist.
        /// </summary>
        private string[] rad;
        private string[] gatunek;
        private string[] program;
        /// <summary>
        /// Holds 16 values, of which lista_Load fills 0–11 from configraph.xml. Indices 0–2 and 6–8
        /// are read here as RGB triples.
        /// </summary>
        public static int[] graf;
        public static string sciezkaprogramu;
        public static string sciezka;
        /// <summary>
        /// Holds 25 strings, of which lista_Load fills 0–18, one line each, from the language file.
        /// Index 2 is the list's column header, 3 the download error text, and 10 and 11 the update
        /// prompt's text and caption.
        /// </summary>
        public static string[] jezyk;
        public static string wersja = "2.00beta2";
        /// <summary>
        /// Static so that europe can read them. Each region menu handler sets this pair before it
        /// opens that dialog.
        /// </summary>
        public static int regionwyb = 0;
        public static int ilekrajow = 0;
        private string jez = "English";

        /// <summary>
        /// Scale factors taken from the client size: x2 is width/240 and yy is height/160, both by
        /// integer division.
        /// </summary>
        public static int x2;
        public static int yy;
        public System.Drawing.Color butto;
        private string nazwareklamy;
        public static string www;
        private string wybjezyk;
        private string nazrek;
        public string zaznaczone;
        /// <summary>
        /// The rectangle of the last pressed on-screen button. MouseDown sets it and draws the
        /// pressed image there. MouseUp invalidates it to redraw the normal look, and compares it
        /// with a button's rectangle before acting.
        /// </summary>
        private System.Drawing.Rectangle rec;
        /// <summary>
        /// Per-play values read from owr.xml columns and from the country list, and set again on
        /// each play in lista_MouseUp.
        /// </summary>
        private string playnazwa;
        private string playkr;
        private string playkodek;
        private string playlink;

        private ListView listView1;
        private PictureBox pictureBox1;
        private Button button3;
        
        private ContextMenu contextMenu1;
        private Label label2;
        private MenuItem menuItem1;
        private Label label3;
        private MenuItem menuItem2;
        private ContextMenu contextMenu2;
        private MenuItem menuItem18;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private MenuItem menuItem15;
        private MenuItem menuItem16;
        private MenuItem menuItem17;
        private MenuItem menuItem3;
        private MenuItem menuItem4;

		private System.ComponentModel.IContainer components = null;
		private ImageList imageList1;
		private ContextMenu contextMenu3;
		private MenuItem menuItem5;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
        private WebBrowser webBrowser1;
        private MenuItem menuItem8;
        private MenuItem menuItem9;
        private MenuItem menuItem11;
        private MenuItem menuItem10;
        private MenuItem menuItem14;
        private MenuItem menuItem19;
        private MenuItem menuItem20;
        private MenuItem menuItem21;
        



        /// <summary>
        /// The per-station arrays are created after InitializeComponent. graf is only allocated
        /// here; lista_Load fills it before the first paint reads it.
        /// </summary>
        public lista()
		{
            jezyk = new string[25];
            // lista_Load refills indices 0–18 from the language file, so this value at index 9
            // lasts only until then. It is set before InitializeComponent, whose layout can
            // raise Resize in landscape.
            jezyk[9] = "This option is not horizontal assets";
			this.InitializeComponent();
            this.AppSession = new Microsoft.WindowsMobile.PocketOutlook.OutlookSession();
            this.emailac = new Microsoft.WindowsMobile.PocketOutlook.EmailMessage();
			this.nazwa = new string[20];
			this.rad = new string[20];
			this.gatunek = new string[20];
			this.program = new string[20];
           
            graf = new int[16];
            
		}


        private void lista_Load(object sender, System.EventArgs e)
        {
            this.webBrowser1.Url = new System.Uri("http://www.radio-portal.example/wmopen.php");
            
            this.Text = "OPENWEBRADIO.mobi";
            this.menuItem8.Enabled = false;
            this.menuItem4.Enabled = false;

            // Every size below is read from ClientSize after this line, and timer1_Tick sets the
            // state back to Normal once startup work is done.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            
			 // Example: a 640-pixel-high client gives 640/160 = 4, and a 320-pixel one gives 2.
			 yy = this.ClientSize.Height / 160;
            lista.sciezkaprogramu = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            
            this.label2.Location = new Point(0, this.ClientSize.Height - this.label2.Size.Height);

            StreamReader streamReader;
            int i;
            
          
            // The culture name must match exactly, so "de-AT" or "en-GB" keep the default
            // "English". The chosen string becomes the file name lang/<jez>.xml, so each value
            // must match a file's name as spelled, including "Rassian" and "Poland".
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "pl-PL")
            {
                this.jez = "Poland";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "de-DE")
            {
                this.jez = "German";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "ru-RU")
            {
                this.jez = "Rassian";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "fr-FR")
            {
                this.jez = "French";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "sv-SE")
            {
                this.jez = "Swedish";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "bg-BG")
            {
                this.jez = "Bulgarian";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "hr-HR")
            {
                this.jez = "Croatian";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "cs-CZ")
            {
                this.jez = "Czech";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "nl-NL")
            {
                this.jez = "Dutch";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "it-IT")
            {
                this.jez = "Italian";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "pt-PT")
            {
                this.jez = "Portugal";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "el-GR")
            {
                this.jez = "Greek";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "sq-AL")
            {
                this.jez = "Albanian";
            }
            if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "tr-TR")
            {
                this.jez = "Turkish";
            }
            // Reads exactly 19 lines into jezyk[0..18]. In a shorter file ReadLine returns null at
            // the end, so the remaining slots stay null.
            streamReader = File.OpenText(lista.sciezkaprogramu + "/lang/" + this.jez + ".xml");
            i = 0;
            while (i < 19)
			{
                
				jezyk[i] = streamReader.ReadLine();
                i++;
			}
            streamReader.Close();
            // Reads 12 lines, each parsed with Convert.ToInt16. A non-numeric line throws
            // FormatException, and a missing line (null) converts to 0.
            StreamReader streamReader2 = File.OpenText(lista.sciezkaprogramu + "/graph/configraph.xml");
            i = 0;
            while (i < 12)
            {
                graf[i] = System.Convert.ToInt16(streamReader2.ReadLine());
                i++;
            }
            streamReader2.Close();

			this.label2.Text = "ver. " + lista.wersja;
            lista.sciezkaprogramu = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The splash image stays in pictureBox1 until timer1_Tick disposes that control.
            Bitmap image = new Bitmap(lista.sciezkaprogramu + "/graph/load.jpg");
			this.pictureBox1.Image = image;

            // A 2000 ms delay lets the form and splash appear before the file and network work in
            // timer1_Tick.
            lista.atimers = new System.Windows.Forms.Timer();
            lista.atimers.Interval = 2000;
            lista.atimers.Enabled = true;
            lista.atimers.Tick += new EventHandler(timer1_Tick);

            // Example: a 480-pixel-wide client gives x2 = 2, so the station column is 432 pixels
            // wide. A 240-wide client gives 216.
            lista.x2 = this.ClientSize.Width / 240;

            // The first column is zero wide and holds the text "0" of each item. The station name
            // is added as a subitem, so it shows in the second column.
            this.listView1.Columns.Add(".", 0, HorizontalAlignment.Center);
            this.listView1.Columns.Add(lista.jezyk[2], lista.x2 * 216);
            // For a 480x640 client: the height is 2*(640/3) - 640/20 = 426 - 32 = 394 and the top
            // is 640/15 = 42. The list's bottom is therefore at 436, the top of the button area
            // that MouseDown hit-tests.
            this.listView1.Size = new Size(this.ClientSize.Width, 2 * (this.ClientSize.Height / 3) - this.ClientSize.Height / 20);
            this.listView1.Location = new Point(0, this.ClientSize.Height / 15);
            // button3 is moved again in the mouse handlers, where it serves as the anchor for
            // showing the context menus.
            this.button3.Location = new Point(0, this.ClientSize.Height - 100);

            

            fenletia.grafika.SetThemeStyle(this.listView1);
            
            this.listView1.Font = new Font("Verdana", 16, FontStyle.Regular);

           

		}

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so the tick runs once, even though the work below can take longer
            // than the interval.
            lista.atimers.Enabled = false;
            

            // Stations load from the local file before any network access, so the saved list shows
            // even offline.
            this.ladowaniedanych();

            rysowanie.pobierz("http://files.radio-portal.example/webradio/resou/radioopen.xml", lista.sciezkaprogramu + "/radioopen.xml");
            // Without a connection on the first start there is no file to read, and the checks
            // below are skipped.
            if (File.Exists(lista.sciezkaprogramu + "/radioopen.xml"))
            {
            StreamReader streamReader = File.OpenText(lista.sciezkaprogramu + "/radioopen.xml");
            int i = 0;
			while (i < 6)
			{
				this.rad[i] = streamReader.ReadLine();
				i++;
			}
            streamReader.Close();
            }
			string wersjaserwera = this.rad[2];
			this.nazwareklamy = this.rad[3];
			www = this.rad[4];
			this.wybjezyk = this.rad[5];
			
			if (rysowanie.czyjestpolaczenie)
            {
                // Any difference prompts, not just a newer version. Example: remote "2.00beta3" or
                // "1.00" against "2.00beta2" both show the dialog.
                if (!(wersjaserwera == wersja))
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;

                    result = MessageBox.Show(jezyk[10], jezyk[11], MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // The URL is first given straight to Process.Start. If that throws, the
                        // browser executable in the Windows folder is launched with the URL as its
                        // argument.
                        try
                        {
                            Process.Start(new ProcessStartInfo("http://www.radio-portal.example/windowsmobile.php", ""));
                        }
                        catch
                        {
                            Process.Start(new ProcessStartInfo("Windows/iexplore.exe", "http://www.radio-portal.example/windowsmobile.php"));
                        }
                    }

                }

                // The download happens when the remote ad name differs from the one stored in
                // owr.xml column 17 (nazrek), or when rec.jpg is missing.
                if (!(nazwareklamy == nazrek) || !File.Exists(lista.sciezkaprogramu + "/rec.jpg"))
                {
                    // Only client heights of exactly 320, 640 or 800 fetch an image; any other
                    // height, such as 480, downloads nothing.
                    if (this.ClientSize.Height == 320) this.downloadreklama("http://files.radio-portal.example/webradio/resou/reklama320.jpg");
                    if (this.ClientSize.Height == 640) this.downloadreklama("http://files.radio-portal.example/webradio/resou/reklama640.jpg");
                    if (this.ClientSize.Height == 800) this.downloadreklama("http://files.radio-portal.example/webradio/resou/reklama800.jpg");
                }

            }

            // The splash controls are disposed only here, after the list, the version check and
            // the ad step are done.
            this.pictureBox1.Dispose();
            this.label2.Dispose();

			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            lista.atimers.Dispose();
        }

        /// <summary>
        /// Downloads adres into rec.jpg in the program folder, then records the current ad name in
        /// owr.xml so the next start skips the download. Any failure shows jezyk[3].
        /// </summary>
        public void downloadreklama(string adres)
        {

              int bytes = 1;
          HttpWebRequest httpWebRequest = null;
          HttpWebResponse httpWebResponse = null;
            string sciezkapliku = lista.sciezkaprogramu + "/rec.jpg";
			try
			{
				// 307200 bytes is 300 KiB per read. This is the chunk size, not a size limit,
				// since the loop reads until Read returns 0.
				byte[] bufor = new byte[307200];
				httpWebRequest = (HttpWebRequest)WebRequest.Create(adres);
				httpWebRequest.Method = "GET";
				httpWebRequest.Timeout = 8000;
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				// A status that GetResponse returns without throwing, but that is not "OK", writes
				// nothing and shows no message.
				if (httpWebResponse.StatusCode.ToString().Equals("OK"))
				{
					System.IO.Stream responseStream = httpWebResponse.GetResponseStream();
					Stream stream = null;
					try
					{
						// The old file is deleted first; OpenOrCreate alone would keep stale bytes
						// past the end of a shorter new image.
						if (File.Exists(sciezkapliku))
						{
							File.Delete(sciezkapliku);
						}
						stream = File.Open(sciezkapliku, FileMode.OpenOrCreate, FileAccess.Write);
						bytes = 1;
						// Read returns 0 only at the end of the stream. Each chunk is written and
						// flushed as it arrives.
						while (bytes != 0)
						{
							bytes = responseStream.Read(bufor, 0, bufor.Length);
							stream.Write(bufor, 0, bytes);
							stream.Flush();
						}

						// Column 17 of con1 row 0 gets the name only after the image bytes were
						// written. ladowaniedanych reads that column into nazrek, which
						// timer1_Tick compares with the remote name.
						System.Data.DataSet dataSet = new System.Data.DataSet();
                        dataSet.Tables.Clear();
                        dataSet.ReadXml("Windows/owr.xml");
                        System.Data.DataTable table = dataSet.Tables["con1"];

                        System.Data.DataRow rw = table.Rows[0];
                        
                        rw[17] = nazwareklamy;
                        rw.AcceptChanges();
                        dataSet.WriteXml("Windows/owr.xml");
                                    

						
                        dataSet.Dispose();
                        table.Dispose();
					}
					catch (Exception)
					{
						MessageBox.Show(jezyk[3]);
					}
					finally
					{
						stream.Close();
						stream = null;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(jezyk[3]);
			}
			finally
			{
				// Closing the response in finally releases the connection on both success and
				// error paths.
				if (httpWebRequest != null)
				{
					httpWebRequest = null;
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
					httpWebResponse = null;
				}
			}
        }

		/// <summary>
		/// Rebuilds listView1 from owr.xml. Each slot 0–14 of con1 row 0 whose value is not "0"
		/// becomes one item, in slot order. The method also reads nazrek and the static sciezka
		/// from the same row.
		/// </summary>
		public void ladowaniedanych()
        {
            // Cleared first so a reload after a deletion or a region dialog does not duplicate
            // items.
            this.listView1.Items.Clear();
            System.Data.DataSet dataSet = new System.Data.DataSet();

            dataSet.Tables.Clear();

            
            // On the first run the bundled owr.xml is copied into Windows. The else branch is
            // skipped, so the list stays empty until the next call reads the copy.
            if(!File.Exists("Windows/owr.xml")){
                File.Copy(lista.sciezkaprogramu + "/owr.xml", "Windows/owr.xml");
            }
            else
            {
                dataSet.ReadXml("Windows/owr.xml");

                System.Data.DataTable table = dataSet.Tables["con1"];
                System.Data.DataTable table2 = dataSet.Tables["gat"];

                // Only row 0 of each table is used. Columns 0–14 are station slots, 17 the ad name
                // and 18 the path read into sciezka.
                System.Data.DataRow rw = table.Rows[0];
                System.Data.DataRow rw2 = table2.Rows[0];

                for (int i = 0; i < 15; i++)
                {

                    // "0" marks an empty slot. The list index equals the column index only while
                    // filled slots are packed at the front, which the deletion code keeps by
                    // shifting.
                    if (rw[i].ToString() != "0")
                    {
                        this.ilelementow++;
                        this.nazwa[i] = rw[i].ToString();
                        this.gatunek[i] = rw2[i].ToString();
                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.Text = "0";
                        listViewItem.SubItems.Add(this.nazwa[i]);
                        this.listView1.Items.Add(listViewItem);
                    }

                }
                this.nazrek = rw[17].ToString();
                lista.sciezka = rw[18].ToString();


                dataSet.Dispose();
                table.Dispose();
                table2.Dispose();

                
            }
        }

		private void menuItem2_Click(object sender, System.EventArgs e)
        {
         
            this.Close();
        }

        /// <summary>
        /// Composes the whole background in an off-screen bitmap and draws it to the screen in one
        /// call. The skin files are loaded again on every paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color color = Color.FromArgb(graf[0], graf[1], graf[2]);

            Bitmap bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics graphics = Graphics.FromImage(bitmap);

            Bitmap bitmap2 = new Bitmap(lista.sciezkaprogramu + "/graph/wallpaper.jpg"); // tlo  grafiki

            fenletia.grafika.DrawImageTransparent(graphics, bitmap2, new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));

            Bitmap bitmap3 = new Bitmap("Windows/owr_all.png");
            Bitmap bitmap4 = new Bitmap("Windows/owr_up.png");
                int y2 = listView1.Location.Y;
                int height = listView1.Size.Height;

                // y22 is the list's bottom edge. For 480x640 it is 436, so owr_all covers rows
                // 436–640, the button area of the mouse handlers, and owr_up covers rows 0–42
                // above the list.
                int y22 = height + y2;
                
                fenletia.grafika.DrawImageTransparent(graphics, bitmap3, new Rectangle(0, y22, this.ClientSize.Width, this.ClientSize.Height - y22));
                fenletia.grafika.DrawImageTransparent(graphics, bitmap4, new Rectangle(0, 0, this.ClientSize.Width, listView1.Location.Y));

            e.Graphics.DrawImage(bitmap, 0, 0);
            
            // Shows the list again after lista_Activated hid it, so it reappears once the
            // background is painted.
            listView1.Visible = true;

            graphics.Dispose();
            bitmap.Dispose();
            bitmap2.Dispose();
            bitmap3.Dispose();
            bitmap4.Dispose();
        }

		private void lista_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

            Color en = Color.FromArgb(graf[6], graf[7], graf[8]);

            // Layout of the area below the list. It has two rows of height b2. The upper row holds
            // minus over [0, w/4), play over [w/4, 3w/4) and plus over [3w/4, w). The lower row
            // holds menu on the left half and exit on the right half. For a 480x640 client: szczyt
            // 436, xx2 538, b2 102, v2 240, v4 120.
            int szczyt = listView1.Location.Y + listView1.Size.Height;
            int xx2 = szczyt + ((this.ClientSize.Height - szczyt) / 2);
            int b2 = (this.ClientSize.Height - szczyt) / 2;
            int v2 = (this.ClientSize.Width / 2);
            int v4 = (this.ClientSize.Width / 4);

            rysowanie.srodkowanie();
			// Pressed images are drawn straight onto the screen. They stay until lista_MouseUp
			// invalidates rec.
			Graphics graphics = base.CreateGraphics();
            // All bounds are strict. A press exactly on a dividing line hits no button and leaves
            // rec as it was.
            if (e.X > 0 && e.X < v2 && e.Y > xx2 && e.Y < ClientSize.Height)
            {
				Bitmap bitmap = new Bitmap("Windows/owr_menu_press.png");
				this.rec = new System.Drawing.Rectangle(0, xx2, v2, b2);
                fenletia.grafika.DrawImageTransparent(graphics, bitmap, new System.Drawing.Rectangle(0, xx2, v2, b2));
                bitmap.Dispose();
			}
            if (e.X > v2 && e.X < ClientSize.Width && e.Y > xx2 && e.Y < ClientSize.Height)
            {
				Bitmap bitmap2 = new Bitmap("Windows/owr_exit_press.png");
                this.rec = new System.Drawing.Rectangle(v2, xx2, v2, b2);
                fenletia.grafika.DrawImageTransparent(graphics, bitmap2, new System.Drawing.Rectangle(v2, xx2, v2, b2));
                bitmap2.Dispose();
			}
            // The minus button acts on the press itself, removing the first selected station
            // before the release.
            if (e.X > 0 && e.X < v4 && e.Y > szczyt  && e.Y < xx2)
            {
                this.rec = new System.Drawing.Rectangle(0, szczyt, v4, b2);
                Bitmap bitmap2 = new Bitmap("Windows/owr_minus_press.png");
                fenletia.grafika.DrawImageTransparent(graphics, bitmap2, new System.Drawing.Rectangle(0, szczyt, v4, b2));
                bitmap2.Dispose();


                for (int i = 0; i < this.listView1.Items.Count; i++)
                {



                    if (this.listView1.Items[i].Selected)
                    {

                        // The item is removed from the view, then column i of all three tables is
                        // cleared and the file is rewritten. This relies on list index i matching
                        // column i.
                        this.listView1.Items.RemoveAt(i);
                        System.Data.DataSet dataSet = new System.Data.DataSet();

                        dataSet.Tables.Clear();

                        dataSet.ReadXml("Windows/owr.xml");

                        System.Data.DataTable table = dataSet.Tables["con1"];
                        System.Data.DataTable table2 = dataSet.Tables["gat"];
                        System.Data.DataTable table3 = dataSet.Tables["kodek"];
                        
                        System.Data.DataRow rw = table.Rows[0];
                        System.Data.DataRow rw2 = table2.Rows[0];
                        System.Data.DataRow rw3 = table3.Rows[0];

                        rw[i] = "0";
                        rw2[i] = "0";
                        rw3[i] = "0";

                        // kasowanie i cofanie

                        if (i < 14)
                        {
                            // rw[i] was just set to "0", so this test passes whenever i < 14.
                            // Slots i+1..14 move down one and slot 14 is cleared. Example: A,B,C,0
                            // with B deleted (i = 1) becomes A,C,0,0. Slot 14 itself (i = 14)
                            // needs no shift.
                            if (rw[i].ToString() == "0")
                            {
                                for (int j = i; j < 14; j++)
                                {
                                    rw[j] = rw[j + 1];
                                    rw2[j] = rw2[j + 1];
                                    rw3[j] = rw3[j + 1];
                                }

                                rw[14] = "0";
                                rw2[14] = "0";
                                rw3[14] = "0";

                            }
                        }


                        rw.AcceptChanges();
                        rw2.AcceptChanges();
                        dataSet.WriteXml("Windows/owr.xml");

                        
                        dataSet.Dispose();
                        table.Dispose();
                        table2.Dispose();
                        table3.Dispose();

                        // The list never has more than 15 items, so i = 15 ends the loop and only
                        // the first selected item is removed. The reload then rebuilds the view
                        // from the rewritten file.
                        i = 15;
                        this.ladowaniedanych();
                    }
                }
            }

            
            if (e.X > v2 + v4 && e.X < ClientSize.Width && e.Y > szczyt && e.Y < xx2)
            {
                this.rec = new System.Drawing.Rectangle(v2 + v4, szczyt, v4, b2);
                Bitmap bitmap2 = new Bitmap("Windows/owr_plus_press.png");
                fenletia.grafika.DrawImageTransparent(graphics, bitmap2, new System.Drawing.Rectangle(v2 + v4, szczyt, v4, b2));
                bitmap2.Dispose();
                
                // button3 is only an anchor: the menu is shown 40,40 pixels from its new spot at
                // half the client height.
                this.button3.Location = new Point(0, this.ClientSize.Height / 2);
				this.contextMenu2.Show(this.button3, new Point(40, 40));
            }
            // Play only draws its pressed state here; the station starts in lista_MouseUp.
            if (e.X > v4 && e.X < v2 + v4 && e.Y > szczyt && e.Y < xx2)
            {
                this.rec = new System.Drawing.Rectangle(v4, szczyt, v2, b2);
				Bitmap bitmap = new Bitmap("Windows/owr_play_press.png");
                fenletia.grafika.DrawImageTransparent(graphics, bitmap, rec);
                bitmap.Dispose();
            }
			graphics.Dispose();
            rysowanie.st1.Dispose();
        }

        /// <summary>
        /// Repeats MouseDown's geometry so both handlers agree on button bounds. Each action runs
        /// only if rec still equals the rectangle of the button under the release point.
        /// </summary>
        private void lista_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int szczyt = listView1.Location.Y + listView1.Size.Height;
            int xx2 = szczyt + ((this.ClientSize.Height - szczyt) / 2);
            int b2 = (this.ClientSize.Height - szczyt) / 2;
            int v2 = (this.ClientSize.Width / 2);
            int v4 = (this.ClientSize.Width / 4);




            // Redraws the pressed area with the normal background, whether or not any action
            // follows.
            this.Invalidate(rec);

            if (e.X > v4 && e.X < v2 + v4 && e.Y > szczyt && e.Y < xx2)
            {
                
                System.Drawing.Rectangle button1 = new System.Drawing.Rectangle(v4, szczyt, v2, b2);
                // A press that began on another button, or outside any, leaves rec different, so
                // releasing over play does nothing.
                if (rec.X == button1.X && rec.Y == button1.Y && rec.Width == button1.Width && rec.Height == button1.Height)
                {


                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {

				

				if (this.listView1.Items[i].Selected)
				{

                        System.Data.DataSet dataSet = new System.Data.DataSet();
                        dataSet.Tables.Clear();
                        dataSet.ReadXml("Windows/owr.xml");
                               

                        System.Data.DataTable table = dataSet.Tables["con1"];
                        System.Data.DataTable table2 = dataSet.Tables["gat"];
                        System.Data.DataTable table3 = dataSet.Tables["kodek"];
                        System.Data.DataRow rw = table.Rows[0];
                        System.Data.DataRow rw2 = table2.Rows[0];
                        System.Data.DataRow rw3 = table3.Rows[0];
                        // Column i of con1, gat and kodek gives the station's name, its country
                        // key and its codec. This again relies on packed slots.
                        this.playnazwa = rw[i].ToString();
                        this.playkr = rw2[i].ToString();
                        this.playkodek = rw3[i].ToString();
                        dataSet.Dispose();
                        table.Dispose();
                        table2.Dispose();
                        table3.Dispose();


                        // Reset for each play, so a station missing from the list, or a list
                        // that can't be had, never plays the link of an earlier one.
                        this.playlink = null;
							// The country key from gat picks which remote XML list is fetched.
							HttpWebRequest httpWebRequest = WebRequest.Create("http://www.radio-portal.example/winmo/" + this.playkr + ".xml") as HttpWebRequest;
							HttpWebResponse httpWebResponse = null;
							try
							{
								httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
								System.Data.DataSet dataSet2 = new System.Data.DataSet();
								dataSet2.Tables.Clear();
								dataSet2.ReadXml(httpWebResponse.GetResponseStream());

                                dataSet2.ExtendedProperties.Add("radio", httpWebResponse.GetResponseStream());
								System.Data.DataTable table4 = dataSet2.Tables[0];
								try
								{
									System.Data.DataRow row2 = table4.Rows[0];
                                    // Every row is checked and the loop does not stop at a match,
                                    // so with duplicate names the last matching row's link wins.
                                    // Column 0 is compared with the name and column 1 is the link.
                                    for (int d = 0; d < table4.Rows.Count; d++)
									{
										row2 = table4.Rows[d];

										if (row2[0].ToString() == this.playnazwa)
                                        {
                                            this.playlink = row2[1].ToString();
										}
									}
								}
								catch
								{
                                    // An empty table makes Rows[0] throw, which lands in this
                                    // catch.
                                    MessageBox.Show("Unable to connect to database. Check your Internet connection and the page www.radio-portal.example whether the station is exist", " Error ");
								}
                                dataSet2.Dispose();
                                table4.Dispose();

							}
							catch (WebException)
							{
								// playlink stays null, so the message below reports it.
							}
							finally
							{
								if (httpWebResponse != null)
								{
									((IDisposable)httpWebResponse).Dispose();
								}
							}
                            ProcessStartInfo processStartInfo = new ProcessStartInfo();
                            // Both branches below replace FileName, so only Arguments carries over
                            // from here.
                            processStartInfo.FileName = sciezka;
                            processStartInfo.Arguments = this.playlink;

                            // The comparison is exact and case-sensitive. Only "WMA" selects the
                            // player in the Windows folder; any other value uses the player under
                            // the program folder.
                            if (this.playkodek == "WMA")
                            {
                                // The station name is escaped for the query string; the country
                                // key is inserted as it is.
                                this.webBrowser1.Url = new System.Uri("http://www.radio-portal.example/play.php?nazwa=" + System.Uri.EscapeDataString(playnazwa) + "&country=" + playkr);
                                processStartInfo.FileName = "Windows/wmplayer.exe";
                            }
                            else
                            {
                                this.webBrowser1.Url = new System.Uri("http://www.radio-portal.example/play.php?nazwa=" + System.Uri.EscapeDataString(playnazwa) + "&country=" + playkr);
                                processStartInfo.FileName = lista.sciezkaprogramu + "/TCPMP/player.exe";
                            }
							
                            // A link that is null or fails czylinkstacji is never passed as a
                            // command-line argument.
                            if (this.playlink != null && czylinkstacji(this.playlink))
                            {
                                System.Diagnostics.Process.Start(processStartInfo);
                            }
                            else
                            {
                                MessageBox.Show("Unable to connect to database. Check your Internet connection and the page www.radio-portal.example whether the station is exist", " Error ");
                            }

                            
                            
					}
				}
			}
		}

            // The menu button opens contextMenu1 from the same anchor that plus uses for
            // contextMenu2.
            if (e.X > 0 && e.X < v2 && e.Y > xx2 && e.Y < ClientSize.Height)
            {
                

                System.Drawing.Rectangle button = new System.Drawing.Rectangle(0, xx2, v2, b2);
                
                if (rec.X == button.X && rec.Y == button.Y && rec.Width == button.Width && rec.Height == button.Height)
                {
                   
                    
                    this.button3.Location = new Point(0, this.ClientSize.Height / 2);
                    this.contextMenu1.Show(this.button3, new Point(40, 40));
                }
            }
            // Close raises Closing, so lista_Closing's dialog also runs for the exit button.
            if (e.X > v2 && e.X < ClientSize.Width && e.Y > xx2 && e.Y < ClientSize.Height)
            {
                

                System.Drawing.Rectangle button2 = new System.Drawing.Rectangle(v2, xx2, v2, b2);
				if (rec.X == button2.X && rec.Y == button2.Y && rec.Width == button2.Width && rec.Height == button2.Height)
				{
					this.Close();
				}
			}
		}


        private static bool czylinkstacji(string link)
        {
            // The link is passed as one argument string, so whitespace or a quote would split or
            // change the arguments the player receives.
            if (link.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '"' }) >= 0)
            {
                return false;
            }
            try
            {
                // The string constructor accepts only absolute URIs and throws UriFormatException
                // for anything else.
                new System.Uri(link);
                return true;
            }
            catch (UriFormatException)
            {
                return false;
            }
        }

		/// <summary>
		/// Hides the list each time the form is activated, for example after a dialog closes.
		/// OnPaintBackground shows it again.
		/// </summary>
		private void lista_Activated(object sender, System.EventArgs e)
		{
			this.listView1.Visible = false;
		}

		/// <summary>
		/// Activate brings the main form forward again once the modal dialog returns.
		/// </summary>
		private void menuItem1_Click_1(object sender, System.EventArgs e)
		{
            about oprogramie = new about();
            oprogramie.ShowDialog();
            this.Activate();


        }

        /// <summary>
        /// rysowanie.resize runs on every resize, before the orientation check.
        /// </summary>
        private void lista_Resize(object sender, System.EventArgs e)
        {
           
            rysowanie.resize(this.label3, this.ClientSize.Width, this.ClientSize.Height, this.listView1);
            
            // Orientation comes from the physical screen bounds, not from ClientSize. In
            // landscape, label3 fills the form and covers the list and the painted buttons.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                this.label3.Visible = true;
                this.label3.BringToFront();
                this.label3.Dock = DockStyle.Fill;
                this.label3.Text = " \n OPEN \n WEB \n RADIO " + lista.wersja;
              
            }
            else
            {
                this.Invalidate();
                this.label3.Visible = false;
            }

        }

        /// <summary>
        /// Runs on every close of this form, including the exit button, and blocks until
        /// NorteTro.close's dialog returns.
        /// </summary>
        private void lista_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            NorteTro.close reklama = new NorteTro.close();
            reklama.ShowDialog();
        }

        private void menuItem2_Click_2(object sender, System.EventArgs e)
        {
            tcpmp infotcpmp = new tcpmp();
            infotcpmp.ShowDialog();
            this.Activate();
        }

        private void menuItem18_Click(object sender, System.EventArgs e)
        {
            // regionwyb and ilekrajow are static and set before europe opens. After it closes, the
            // list is reloaded so it matches owr.xml. This pair appears only in this menu.
            regionwyb = 6;
            ilekrajow = 1;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        private void menuItem12_Click(object sender, System.EventArgs e)
        {
            // Pair 1/49, the same as menuItem20_Click in the country submenu.
            regionwyb = 1;
            ilekrajow = 49;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        private void menuItem13_Click(object sender, System.EventArgs e)
        {
            // Pair 4/29, the same as menuItem10_Click.
            regionwyb = 4;
            ilekrajow = 29;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        private void menuItem17_Click(object sender, System.EventArgs e)
        {
            // Pair 5/29, the same as menuItem11_Click.
            regionwyb = 5;
            ilekrajow = 29;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        private void menuItem15_Click(object sender, System.EventArgs e)
        {
            // Pair 2/51, the same as menuItem21_Click.
            regionwyb = 2;
            ilekrajow = 51;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        private void menuItem16_Click(object sender, System.EventArgs e)
        {
            // Pair 3/39, the same as menuItem14_Click.
            regionwyb = 3;
            ilekrajow = 39;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();
        }

        /// <summary>
        /// Shows the instructions first, then offers to open the site with the same two-step launch
        /// that timer1_Tick uses.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("If you wish to add new station should do it on the page www.radio-portal.example. \n After logging tick the option \"add new station\"", "Add new station");

            DialogResult open = DialogResult.None;

            open = MessageBox.Show("Do you want to open www.radio-portal.example?", "Open website", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            if (open == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.radio-portal.example", ""));
                }
                catch
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo("Windows/iexplore.exe", "http://www.radio-portal.example"));
                }
            }

        }

        /// <summary>
        /// Reached only after a selection, since lista_Load disables menuItem4 and
        /// listView1_SelectedIndexChanged enables it.
        /// </summary>
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("If you wish to report a not work station should do it on the page www.radio-portal.example. \n After logging in to choose a station and tick the option \"station does not work.\"", "Station not work");

            DialogResult open = DialogResult.None; 

            open = MessageBox.Show("Do you want to open www.radio-portal.example?", "Open website", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            if (open == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.radio-portal.example", ""));
                }
                catch
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo("Windows/iexplore.exe", "http://www.radio-portal.example"));
                }
            }

        }

        private void menuItem8_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.author-site.example", ""));
            }
            catch
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("Windows/iexplore.exe", "http://www.author-site.example"));
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// The menu form of the minus button. It performs the same slot clearing, shift, file
        /// rewrite and reload, and must be kept in step with the code in lista_MouseDown.
        /// </summary>
        private void menuItem8_Click_2(object sender, System.EventArgs e)
        {
            

            for (int i = 0; i < this.listView1.Items.Count; i++)
            {

               

                    if (this.listView1.Items[i].Selected)
                    {

                        this.listView1.Items.RemoveAt(i);
                        System.Data.DataSet dataSet = new System.Data.DataSet();

                        dataSet.Tables.Clear();

                        dataSet.ReadXml("Windows/owr.xml");

                        System.Data.DataTable table = dataSet.Tables["con1"];
                        System.Data.DataTable table2 = dataSet.Tables["gat"];
                        System.Data.DataTable table3 = dataSet.Tables["kodek"];
                        System.Data.DataRow rw = table.Rows[0];
                        System.Data.DataRow rw2 = table2.Rows[0];
                        System.Data.DataRow rw3 = table3.Rows[0];

                        rw[i] = "0";
                        rw2[i] = "0";
                        rw3[i] = "0";

                        // kasowanie i cofanie

                        if (i < 14)
                        {
                            if (rw[i].ToString() == "0")
                            {
                                for (int j = i; j < 14; j++)
                                {
                                    rw[j] = rw[j + 1];
                                    rw2[j] = rw2[j + 1];
                                    rw3[j] = rw3[j + 1];
                                }

                                rw[14] = "0";
                                rw2[14] = "0";
                                rw3[14] = "0";

                            }
                        }


                        rw.AcceptChanges();
                        rw2.AcceptChanges();
                        dataSet.WriteXml("Windows/owr.xml");
                        dataSet.Dispose();
                        table.Dispose();
                        table2.Dispose();
                        table3.Dispose();

                        i = 15;
                        this.ladowaniedanych();
                    }
                
            }
            
        }

        /// <summary>
        /// This handler only enables the two items, once any item is selected.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {

                if (this.listView1.Items[i].Selected)
                {
                    this.menuItem8.Enabled = true;
                    this.menuItem4.Enabled = true;

                }
            }
        }

        private void menuItem11_Click(object sender, System.EventArgs e)
        {

            // The country submenu repeats the regionwyb/ilekrajow pairs of contextMenu2 (5/29, 4/29,
            // 3/39, 1/49, 2/51); keep both sets equal.
            regionwyb = 5;
            ilekrajow = 29;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();

        }

        private void menuItem10_Click(object sender, System.EventArgs e)
        {


            regionwyb = 4;
            ilekrajow = 29;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();

        }

        private void menuItem14_Click(object sender, System.EventArgs e)
        {


            regionwyb = 3;
            ilekrajow = 39;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();

        }

        /// <summary>
        /// Unlike the region handlers, this one does not call ladowaniedanych after the dialog.
        /// </summary>
        private void menuItem19_Click(object sender, System.EventArgs e)
        {
            New_station ns = new New_station();
            ns.ShowDialog();
            this.Activate();
        }

        private void menuItem20_Click(object sender, System.EventArgs e)
        {

            regionwyb = 1;
            ilekrajow = 49;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();

        }

        private void menuItem21_Click(object sender, System.EventArgs e)
        {

            regionwyb = 2;
            ilekrajow = 51;
            europe ee = new europe();
            ee.ShowDialog();
            this.Activate();
            this.ladowaniedanych();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lista));
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button3 = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.contextMenu3 = new System.Windows.Forms.ContextMenu();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();

            this.SuspendLayout();
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.ForeColor = System.Drawing.Color.Black;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuItem3);
            this.contextMenu1.MenuItems.Add(this.menuItem4);
            this.contextMenu1.MenuItems.Add(this.menuItem8);
            this.contextMenu1.MenuItems.Add(this.menuItem9);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_2);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem8
            // 
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click_2);
            // 
            // menuItem9
            // 
            this.menuItem9.MenuItems.Add(this.menuItem11);
            this.menuItem9.MenuItems.Add(this.menuItem10);
            this.menuItem9.MenuItems.Add(this.menuItem14);
            this.menuItem9.MenuItems.Add(this.menuItem19);
            this.menuItem9.MenuItems.Add(this.menuItem20);
            this.menuItem9.MenuItems.Add(this.menuItem21);
            resources.ApplyResources(this.menuItem9, "menuItem9");
            // 
            // menuItem11
            // 
            resources.ApplyResources(this.menuItem11, "menuItem11");
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem10
            // 
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem14
            // 
            resources.ApplyResources(this.menuItem14, "menuItem14");
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem19
            // 
            resources.ApplyResources(this.menuItem19, "menuItem19");
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem20
            // 
            resources.ApplyResources(this.menuItem20, "menuItem20");
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // menuItem21
            // 
            resources.ApplyResources(this.menuItem21, "menuItem21");
            this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.Add(this.menuItem17);
            this.contextMenu2.MenuItems.Add(this.menuItem16);
            this.contextMenu2.MenuItems.Add(this.menuItem13);
            this.contextMenu2.MenuItems.Add(this.menuItem18);
            this.contextMenu2.MenuItems.Add(this.menuItem12);
            this.contextMenu2.MenuItems.Add(this.menuItem15);
            // 
            // menuItem17
            // 
            resources.ApplyResources(this.menuItem17, "menuItem17");
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // 
            // menuItem16
            // 
            resources.ApplyResources(this.menuItem16, "menuItem16");
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            // 
            // menuItem13
            // 
            resources.ApplyResources(this.menuItem13, "menuItem13");
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // 
            // menuItem18
            // 
            resources.ApplyResources(this.menuItem18, "menuItem18");
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem12
            // 
            resources.ApplyResources(this.menuItem12, "menuItem12");
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // 
            // menuItem15
            // 
            resources.ApplyResources(this.menuItem15, "menuItem15");
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // contextMenu3
            // 
            this.contextMenu3.MenuItems.Add(this.menuItem5);
            this.contextMenu3.MenuItems.Add(this.menuItem6);
            this.contextMenu3.MenuItems.Add(this.menuItem7);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItem6
            // 
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // menuItem7
            // 
            resources.ApplyResources(this.menuItem7, "menuItem7");
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.webBrowser1);
            this.KeyPreview = true;
            this.Name = "lista";
            this.Load += new System.EventHandler(this.lista_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lista_MouseUp);
            this.Activated += new System.EventHandler(this.lista_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lista_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.lista_Closing);
            this.Resize += new System.EventHandler(this.lista_Resize);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
