/*
 * Shows the radio stations of the country named by WmpRadio.europe.nazwakraju and acts on the
 * chosen one. Loading the form and "Show all" download that country's XML station file, read it
 * into a DataSet and fill the list with each row's name, format and codec. "Search" downloads the
 * same file again and keeps only rows whose name contains the typed text. Selecting a row stores
 * its name and second column in nazwast and kodek, which "Add to favorite" writes into the first
 * free slot of the local owr.xml. "Listen" downloads the file once more, finds the row by name and
 * starts a player on its address.
 */
namespace OPENwebRadio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
    using System.Net;

	/// <summary>
	/// Summary description for liststaion.
	/// </summary>
	public class liststaion : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem8;    
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;

        /// <summary>
        /// Layout scale: client width divided by 240 in integer arithmetic, so the designed width
        /// 480 gives 2 (columns 360, 140 and 80 wide, list top at 50). Any width below 240 gives 0
        /// and collapses the columns.
        /// </summary>
        int x2;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;

        /// <summary>
        /// Filled only by listView1_SelectedIndexChanged and read by menuItem4_Click; both stay
        /// null until a row has been selected.
        /// </summary>
        string nazwast;
        string kodek;
		private System.Windows.Forms.WebBrowser webBrowser1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public liststaion()
		{
 
            InitializeComponent();
            // Must run after InitializeComponent, which sets ClientSize; x2 is used by the Load
            // and "Show all" handlers.
            x2 = (this.ClientSize.Width/ 240);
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(3, 1);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(402, 468);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem8);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem8
            // 
            this.menuItem8.MenuItems.Add(this.menuItem2);
            this.menuItem8.MenuItems.Add(this.menuItem4);
            this.menuItem8.MenuItems.Add(this.menuItem3);
            this.menuItem8.Text = "Menu";
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Listen";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Add to favorite";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Show all";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Back";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Text = "Listen";
            //
            // menuItem10
            //
            this.menuItem10.Text = "";
            //
            // menuItem12
            //
            this.menuItem12.Text = "";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(309, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(171, 50);
            this.button1.TabIndex = 1;
            this.button1.Text = "Search";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular);
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.MaxLength = 20;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(303, 51);
            this.textBox1.TabIndex = 1;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(23, 101);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(369, 174);
            this.webBrowser1.Visible = false;
            // 
            // liststaion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.ControlBox = false;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "liststaion";
            this.Text = "liststaion";
            this.Load += new System.EventHandler(this.liststaion_Load);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Clears the check mark on every item and checks each selected one. If several are
		/// selected, the last one in list order sets nazwast and kodek.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
 
            for (int a = 0; a < listView1.Items.Count; a++)
            {
                listView1.Items[a].Checked = false;

                if (listView1.Items[a].Selected)
                {
                    
                    // SubItems[1] is the first added sub-item, the column filled from row field 2;
                    // SubItems[0] is the item text, the station name.
                    kodek = listView1.Items[a].SubItems[1].Text;
                    nazwast = listView1.Items[a].SubItems[0].Text;
                    
                    listView1.Items[a].Checked = true;
 

                }
            }
		}

		private void liststaion_Load(object sender, System.EventArgs e)
		{
 
             // "Show all" stays disabled while the full list is shown; a search enables it again.
             menuItem3.Enabled =false;
              fenletia.grafika.SetThemeStyle(listView1);
              // The three unnamed columns hold name, format and codec; their widths scale with x2,
              // and the list starts below the search box at x2 * 25 and takes the remaining
              // height.
              listView1.Columns.Add("", x2 * 180, System.Windows.Forms.HorizontalAlignment.Left);
              listView1.Columns.Add("", x2 * 70, System.Windows.Forms.HorizontalAlignment.Left);
              listView1.Columns.Add("", x2 * 40, System.Windows.Forms.HorizontalAlignment.Center);
              listView1.Dock = System.Windows.Forms.DockStyle.None;
              listView1.Location = new System.Drawing.Point(0, x2 * 25);
              listView1.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height-x2 * 25);
              listView1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular);

               



              // The title holds the country name because button1_Click builds its download address
              // from this.Text.
              this.Text = WmpRadio.europe.nazwakraju;
              // The file name is the lower-cased country name; Search and Listen build the same
              // address.
              HttpWebRequest myrequest1 = WebRequest.Create("http://www.stationlist.example/winmo/" + WmpRadio.europe.nazwakraju.ToLower() + ".xml") as HttpWebRequest;
             



                try
                {

                    using (HttpWebResponse response = myrequest1.GetResponse() as HttpWebResponse)
                    {
                        DataSet ds = new DataSet();
                        ds.Tables.Clear();

                        // ReadXml infers the tables from the XML itself, so Tables[0] is the first
                        // element type that repeats in the file.
                        ds.ReadXml(response.GetResponseStream());

                        ds.ExtendedProperties.Add("radio", response.GetResponseStream());

                        // With no inferred table, Tables[0] throws and the outer catch shows the
                        // connection error.
                        DataTable tb1 = ds.Tables[0];
                        
                        
                        try
                        {
                            // Reading row 0 throws on an empty table, so an empty file shows the
                            // "country does not exist" message instead of an empty list.
                            DataRow tr = tb1.Rows[0];
                         

                            listView1.Items.Clear();

                            for (int wr = 0; wr < tb1.Rows.Count; wr++)
                            {
                                tr = tb1.Rows[wr];

                                // Row layout used across this form: field 0 name, 1 stream address
                                // (read only by Listen), 2 format, 3 codec. A row with fewer than
                                // four fields throws into the catch below, leaving the rows
                                // already added in the list.
                                string nazwa = tr[0].ToString();
                                 
                                string format = tr[2].ToString();
                                string kodek = tr[3].ToString();
                               
                                ListViewItem lvi = new ListViewItem();
                                lvi.Text = nazwa;

                                lvi.SubItems.Add(format);
                                lvi.SubItems.Add(kodek);
                                listView1.Items.Add(lvi);
                               


                            }
                        }
                        catch
                        {
                            MessageBox.Show("Error in connetion or your country does not exist in the database.  Check your Internet connection and the page www.stationlist.example whether the station is exist", " Error ");
                            }
                        ds.Dispose();
                        tb1.Dispose();
                       
                    }
                }
                catch
                {
                    MessageBox.Show("Error in connetion. Try again", " Error ");
                }
            // Only resets the cursor; this handler never sets the wait cursor itself.
            Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Re-downloads the file rather than filtering the current list. Matching is a
        /// case-insensitive substring test: "rock" matches "Classic ROCK FM", and an empty box
        /// matches every row because IndexOf of an empty string returns 0.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
              menuItem3.Enabled = true;
              // The list is cleared before the download, so a failed request leaves it empty.
              listView1.Items.Clear();
              

              // Uses the title set in Load, which holds the country name.
              HttpWebRequest myrequest1 = WebRequest.Create("http://www.stationlist.example/winmo/" +
                  this.Text.ToLower() + ".xml") as HttpWebRequest;
              HttpWebResponse response = null;
              
              try{
                  response = myrequest1.GetResponse() as HttpWebResponse;
                  DataSet ds = new DataSet();
                  ds.Tables.Clear();
                  ds.ReadXml(response.GetResponseStream());
                  ds.ExtendedProperties.Add("radio", response.GetResponseStream());
                  DataTable tb1 = ds.Tables[0];

                  try
                  {
                  DataRow tr = tb1.Rows[0];
                  for (int wr = 0; wr < tb1.Rows.Count; wr++)
                  {
                      tr = tb1.Rows[wr];
                      if (tr[0].ToString().ToLower().IndexOf(textBox1.Text.ToLower()) >= 0)
                      {
                          string nazwa = tr[0].ToString();
                          string format = tr[2].ToString();
                          string kodek = tr[3].ToString();
                          ListViewItem lvi = new ListViewItem();
                          lvi.Text = nazwa;
                          lvi.SubItems.Add(format);
                          lvi.SubItems.Add(kodek);
                          listView1.Items.Add(lvi);
                      }

                  }
                  }
                  catch
                  {
                      MessageBox.Show("Unable to connect to database. Check your Internet connection and the page www.stationlist.example whether the station is exist", " Error ");
                  }

                  ds.Dispose();
                  tb1.Dispose();

              }
              catch
              {
                  // As in Load: no answer, or a file with no tables, shows the connection error.
                  MessageBox.Show("Error in connetion. Try again", " Error ");
              }
              finally
              {
                  // The response is not in a using block here, so it is released in finally on
                  // both success and failure.
                  if (response != null) ((IDisposable)response).Dispose();
              }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // The selected station is looked up by name in the freshly downloaded file. A search
            // keeps the file order, so its row is the first at or after its position with that name.
            for (int a = 0; a < listView1.Items.Count; a++)
            {if (listView1.Items[a].Selected)
                {
                    // Each selected item triggers its own download of the whole file.
                    HttpWebRequest myrequest1 = WebRequest.Create("http://www.stationlist.example/winmo/" + WmpRadio.europe.nazwakraju.ToLower() +
                        ".xml") as HttpWebRequest;
                    HttpWebResponse response = null;

                    try
                    {
                        response = myrequest1.GetResponse() as HttpWebResponse;
                        DataSet ds = new DataSet();
                        ds.Tables.Clear();
                        ds.ReadXml(response.GetResponseStream());
                        ds.ExtendedProperties.Add("radio", response.GetResponseStream());
                        DataTable tb1 = ds.Tables[0];

                        // An empty file throws here; only WebException is caught below, so that
                        // exception leaves the handler.
                        DataRow tr = tb1.Rows[0];
                        // If no name matches, tr keeps the last row read, that is the file's last
                        // row; if the list index is past the end of the file, the loop does not
                        // run and row 0 is used.
                        for (int d = a; d < tb1.Rows.Count; d++)
                        {
                            tr = tb1.Rows[d];
                            if (tr[0].ToString() == listView1.Items[a].Text) break;
                        }

                        string nazwa = tr[0].ToString();
                        string adres = tr[1].ToString();
                        string format = tr[2].ToString();
                        string kodek = tr[3].ToString();
                        // All four fields are copied out first, so the DataSet can be released
                        // before the player starts.
                        ds.Dispose();
                        tb1.Dispose();


                         System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
                        
                        System.Uri adresUri;
                        try
                        {
                            // A stream address that is not an absolute URI ends the handler
                            // without starting anything.
                            adresUri = new System.Uri(adres, System.UriKind.Absolute);
                        }
                        catch (System.UriFormatException)
                        {
                            return;
                        }

                        // pokaz plik przez adres
                        startinfo.Arguments = adresUri.AbsoluteUri;
                        // Exact, case-sensitive match: only "WMA" goes to Windows Media Player;
                        // every other format goes to the TCPMP player under the program folder.
                        // Both branches load the same play page in the hidden browser, with the
                        // name escaped, the country from the title and the region from
                        // WmpRadio.lista.regionwyb.
                        if(format=="WMA")
                        {
                        webBrowser1.Url = new System.Uri("http://www.stationlist.example/play.php?nazwa=" + System.Uri.EscapeDataString(nazwa) + "&country="+this.Text.ToLower()+"&c=" + WmpRadio.lista.regionwyb, System.UriKind.Absolute);
                        startinfo.FileName = "Windows/wmplayer.exe";
                        }
                        else
                        {
                            webBrowser1.Url = new System.Uri("http://www.stationlist.example/play.php?nazwa=" + System.Uri.EscapeDataString(nazwa) + "&country=" + this.Text.ToLower() + "&c=" + WmpRadio.lista.regionwyb, System.UriKind.Absolute);
                            startinfo.FileName = WmpRadio.lista.sciezkaprogramu + "/TCPMP/player.exe";
                        }
                        // The player receives the normalised absolute address as its only
                        // argument.
                        System.Diagnostics.Process.Start(startinfo);
                    }
                    catch (WebException)
                    {
                        MessageBox.Show("Error in connetion. Try again", " Error ");
                    }
                    finally
                    {
                        if (response != null) ((IDisposable)response).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the Load sequence to restore the full list after a search, with a 10-point font
        /// instead of 11.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
       
            menuItem3.Enabled =false   ;
          fenletia.grafika.SetThemeStyle(listView1);
          // Load has already added three columns, so they are cleared first; otherwise each "Show
          // all" would add three more.
          listView1.Columns.Clear();
          listView1.Columns.Add("", x2 * 180, System.Windows.Forms.HorizontalAlignment.Left);
          listView1.Columns.Add("", x2 * 70, System.Windows.Forms.HorizontalAlignment.Left);
          listView1.Columns.Add("", x2 * 40, System.Windows.Forms.HorizontalAlignment.Center);
          listView1.Dock = System.Windows.Forms.DockStyle.None;
          listView1.Location = new System.Drawing.Point(0, x2 * 25);
          listView1.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height-x2 * 25);
          listView1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular);

           

 
          this.Text = WmpRadio.europe.nazwakraju;
          HttpWebRequest myrequest1 = WebRequest.Create("http://www.stationlist.example/winmo/" + WmpRadio.europe.nazwakraju.ToLower() + ".xml") as HttpWebRequest;



          try
          {

              using (HttpWebResponse response = myrequest1.GetResponse() as HttpWebResponse)
              {
                  DataSet ds = new DataSet();
                  ds.Tables.Clear();

                  ds.ReadXml(response.GetResponseStream());

                  ds.ExtendedProperties.Add("radio", response.GetResponseStream());

                  DataTable tb1 = ds.Tables[0];


                  try
                  {
                      DataRow tr = tb1.Rows[0];

                      listView1.Items.Clear();

                      for (int wr = 0; wr < tb1.Rows.Count; wr++)
                      {
                          tr = tb1.Rows[wr];

                          string nazwa = tr[0].ToString();

                          string format = tr[2].ToString();
                          string kodek = tr[3].ToString();
 



                          ListViewItem lvi = new ListViewItem();
                          lvi.Text = nazwa;

                          lvi.SubItems.Add(format);
                          lvi.SubItems.Add(kodek);
                          listView1.Items.Add(lvi);



                      }
                  }
                  catch
                  {
                      MessageBox.Show("Error in connetion or your country does not exist in the database.  Check your Internet connection and the page www.stationlist.example whether the station is exist", " Error ");
                  }
                  ds.Dispose();
                  tb1.Dispose();
              }
          }
          catch
          {
              MessageBox.Show("Error in connetion. Try again", " Error ");
          }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the selected station only if owr.xml already exists; otherwise it just closes. The
        /// file keeps parallel rows: con1 holds names, gat countries and kodek codecs, each in the
        /// first row of its table, indexed by slot.
        /// </summary>
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (System.IO.File.Exists("Windows/owr.xml"))
            {
                DataSet ds = new DataSet();
                ds.Tables.Clear();
                ds.ReadXml("Windows/owr.xml");
                DataTable tb1 = ds.Tables["con1"];
                DataTable tb2 = ds.Tables["gat"];
                DataTable tb3 = ds.Tables["kodek"];


                DataRow tr1 = tb1.Rows[0];
                DataRow tr2 = tb2.Rows[0];
                DataRow tr3 = tb3.Rows[0];




                // Slots 0 to 12 are scanned for the value "0", which marks a free slot. With slots
                // 0–2 taken and slot 3 "0", the station goes into slot 3 of all three rows, and w
                // = 15 ends the loop after the first free slot. With no free slot, nothing changes
                // but the file is still rewritten.
                for (int w = 0; w < 13; w++)
                {
                    if (tr1[w].ToString() == "0")
                    {
                        tr1[w] = nazwast;
                        tr2[w] = WmpRadio.europe.nazwakraju;
                        tr3[w] = kodek;
                        w = 15;
                    }


                }
                tr1.AcceptChanges();
                // WriteXml writes the current row values back over the same file.
                ds.WriteXml( "Windows/owr.xml");

                ds.Dispose();
                tb1.Dispose();
                tb2.Dispose();


            }
            Cursor.Current = Cursors.Default;
            // The form closes after saving or when the file is missing.
            this.Close();
        }

    }
}
