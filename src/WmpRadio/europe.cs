/*
 * Shows the countries or states of the region picked earlier and opens the station list for the
 * one the user taps. The constructor builds one hard-coded name table per region and sizes the
 * static nazwykrajow to lista.ilekrajow. Load then copies the first lista.ilekrajow names of the
 * table that matches lista.regionwyb into nazwykrajow and adds one row per name to listView2. A
 * selection stores the name in the static nazwakraju, which other forms can read, and shows
 * liststaion modally. Because of this order, lista.ilekrajow and lista.regionwyb must be set
 * before the form is built and loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OPENwebRadio;

namespace WmpRadio
{
    /// <summary>
    /// Lists the countries or states of the region chosen in lista.regionwyb. Picking one stores its
    /// name in nazwakraju and opens liststaion.
    /// </summary>
    public class europe : Form
    {
        /// <summary>
        /// Static, so its contents outlive this form. Row i of listView2 always shows entry i.
        /// </summary>
        public static string[] nazwykrajow;
        private string[] nazwa;
        private int x2;
        private int y2;
        private int[] il;
        /// <summary>
        /// Stays null until a row is selected; menuItem1_Click relies on that to do nothing.
        /// </summary>
        public static string nazwakraju;
        public static string sciezkaprogramu;

        private string[] zanzaczone;
        private string[] stacje;
        public static string nazwapobieranejstacji;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private string[] nazafrica ;
        private string[] nazeurope ;
        private string[] nazasia ;
        private string[] nazamerica;
        private string[] nazusa;
        private string[] nazaust ;
        private Label label1;
        public ListView listView2;
        public int i = 0;
        public int yy = 0;
        private WebBrowser webBrowser1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public europe()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The region tables are built after InitializeComponent. The order of each table is
            // the order in which its names are listed.
            nazafrica = new string[] {"Algeria", "Angola", "Benin", "Burundi", "BurkinaFaso", "Cameroon",
"Ethiopia", "Egypt", "Gabon", "Ghana", "IvoryCoast", "Kenya", "Kongo", "Madagascar", "Mali", "Mauritius", "Morocco", "Namibia",
"Nigeria","Reunion","Senegal","Somaliland","South-Africa","Sudan","Tansania","Togo","Tunisia","Uganda","Zimbabwe"};
                 nazeurope = new string[] {"Albania", "Andorra", "Armenia", "Austria", "Azerbaijan", "Belarus", "Belgium", "Bosnia",
"Bulgaria", "CanaryIsland", "Croatia", "Cyprus", "Czech", "Denmark", "Estonia", "Finland", "France", "Germany","Greece","Hungary","Ireland",
"Iceland","Italy","Kazakhstan","Kyrgyzstan","Latvia","Liechtenstein","Lithuania","Luxembourg","Macedonia","Majorca",
"Malta","Netherlands","Norway","Poland","Portugal","Romania","Russia","Scotland","Slovakia","Slovenia","Spain","Switzerland",
"Sweden","Turkey","Ukraine","Uk","Wales","Yugoslavia"};
                 nazasia = new string[] {"Afghanistan", "Arab.Emirates", "Bahrain", "Bangladesh", "Cambodia", "China", "Guam",
"HongKong", "Iran", "India", "Indonesia", "Israel", "Jordan", "Japan", "Kazakhstan", "Kyrgyzstan", "SouthKorea", "Kuwait",
"Lebanon","Malaysia", "Nepal", "Oman", "Pakistan", "Palestine", "Philippines", "Singapore", "SriLanka", "Taiwan", "Thailand"};
                 nazamerica = new string[] {"Antigua", "Argentina", "Aruba", "Bahamas", "Barbados", "Bermuda", "Bolivia",
"Brazil", "Canada", "Chile", "Colombia", "CostaRica", "Cuba", "Curacao", "DominicanRepl", "Ecuador", "ElSalvador","Franz.Guyana",
"Grenada", "Guadeloupe", "Guatemala", "Guyana", "Haiti", "Honduras", "Jamaica",
"Martinique", "Mexico", "Nicaragua", "Panama", "Paraguay", "Peru", "PuertoRico", "SaintMartin", "St.Lucia", "Suriname", "TrinidadAndTobago",
"Uruguay", "Venezuela", "VirginIsland"};
                 nazusa = new string[] {"Alabama", "Alaska", "Arizona", "Arkansas", "California", "Colorado", "Connecticut",
"Delaware", "Disdr.Columbia", "Florida", "Georgia", "Hawaii", "Idaho", "Illinois", "Indiana", "Iowa", "Kansas", "Kentucky",
"Louisiana", "Maine", "Maryland", "Massachusetts", "Michigan", "Minnesota", "Mississippi", "Missouri", "Montana", "Nebraska",
"Nevada", "NewHampshire", "NewJersey", "NewMexico", "NewYork", "NorthCarolina", "NorthDakota", "Ohio", "Oklahoma", "Oregon",
"Pennsylvania", "RhodeIsland", "SouthCarolina", "SouthDakota", "Tennessee", "Texas", "Utah", "Vermont", "Virginia", "Washington",
"WestVirginia", "Wisconsin", "Wyoming"};
                 // Load never reads this table: for region 6 it writes "Australia" straight into
                 // index 0, so lista.ilekrajow must then be at least 1.
                 nazaust = new string[] {"Australia"};
            zanzaczone = new string[400];
            nazwa = new string[110];
            stacje = new string[2000];
            // set up the array
            il = new int[110];
            // Directory of the executing assembly taken from its Location. It is static, so other
            // code can read it without an instance.
            sciezkaprogramu = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // With the designer's client width of 480 this gives 2. A width under 240 gives 0, and
            // both columns would then be zero wide.
            this.x2 = this.ClientSize.Width / 240;
            // Copied from lista.yy when the form is built, not when it is loaded.
            this.y2 = lista.yy;
            // lista.ilekrajow must not exceed the length of the chosen region's array, or the copy
            // loops below throw IndexOutOfRangeException.
            nazwykrajow = new string[lista.ilekrajow];
        }
        private void pobierz()
        {

        
        }
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // Back closes only this form; nazwakraju keeps its value.
            this.Close();
        }
        private void europe_Load(object sender, System.EventArgs e)
        {
            // Applies the list-view theme before any rows are added.
            fenletia.grafika.SetThemeStyle(this.listView2);
            // 1 Europe, 2 USA, 3 America, 4 Asia, 5 Africa, 6 Australia. Any other value leaves
            // nazwykrajow entries null.
            if (lista.regionwyb == 1)
            {
                for (int q = 0; q < lista.ilekrajow; q++)
                {
	                nazwykrajow[q] = this.nazeurope[q];
                }
            }
            // Only index 0 is written here, so with lista.ilekrajow above 1 the later rows get
            // null names.
            if (lista.regionwyb == 6)
            {  nazwykrajow[0] = "Australia";}
            if (lista.regionwyb == 5)
            {
                for (int q = 0; q < lista.ilekrajow; q++)
                {
                    nazwykrajow[q] = this.nazafrica[q];
                }
            }
            if (lista.regionwyb == 4)
            {
                for (int q = 0; q < lista.ilekrajow; q++)
                {
                    nazwykrajow[q] = this.nazasia[q];
                }
            }
            if (lista.regionwyb == 3)
            {
                for (int q = 0; q < lista.ilekrajow; q++)
                {
                    nazwykrajow[q] = this.nazamerica[q];
                }
            }
            if (lista.regionwyb == 2)
            {
                for (int q = 0; q < lista.ilekrajow; q++)
                {
                     nazwykrajow[q] = this.nazusa[q];
                }
            }
            this.pobierz();
          
            // The list fills the whole client area at load; later size changes go through
            // europe_Resize.
            this.listView2.Location = new System.Drawing.Point(0, 0);
            this.listView2.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height);
            // two columns, the first isn't really shown because it is very narrow;
            // the country names go into the second one
            this.listView2.Columns.Add("", x2, System.Windows.Forms.HorizontalAlignment.Center);
            // Width is x2 * 218: with x2 = 2 that is 436 pixels, next to the 2-pixel first column.
            this.listView2.Columns.Add("", x2 * 218, System.Windows.Forms.HorizontalAlignment.Center);

            // Items are added in nazwykrajow order, so a row's index is also its index into
            // nazwykrajow.
            for (int i = 0; i < lista.ilekrajow; i++)
            {
				 ListViewItem items;
                // The item's own Text lands in the narrow first column, so it is left empty and
                // the name goes in as the first subitem.
                items = new ListViewItem();
                items.Text = "";
        		items.SubItems.Add(nazwykrajow[i]);
				listView2.Items.Add(items);
            }
        }
        private void europe_Resize(object sender, EventArgs e)
        {
            // Passes the hidden label, the new client size and the list to the shared resize
            // routine on every size change.
            OPENwebRadio.rysowanie.resize(label1, ClientSize.Width, ClientSize.Height, listView2);
        }
        private void listView2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a row is deselected; if no row is selected the
            // loop finds nothing and no dialog opens.
            for (int i = 0; i < listView2.Items.Count; i++)
            {
                if (listView2.Items[i].Selected)
                {
                       nazwakraju = nazwykrajow[i];  
                    liststaion wyborlisty = new liststaion();
                    // ShowDialog blocks until liststaion closes. A form shown this way is not
                    // disposed on close, so it is disposed explicitly next.
                    wyborlisty.ShowDialog();
                    wyborlisty.Dispose();
                    // Pushing i to Count ends the loop after the first selected row, so only one
                    // dialog opens per event.
                    i = listView2.Items.Count;
                }
            }
        }

        /// <summary>
        /// Opens the station list with whatever nazwakraju already holds. Because it is static,
        /// that may be a name chosen in an earlier instance. Before any country is chosen it
        /// opens nothing.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            if (nazwakraju == null) return;
            liststaion wyborlisty = new liststaion();
            wyborlisty.ShowDialog();
            wyborlisty.Dispose();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "NEXT";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Back";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(132, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 40);
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Visible = false;
            // 
            // listView2
            // 
            this.listView2.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular);
            this.listView2.FullRowSelect = true;
            this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView2.Location = new System.Drawing.Point(0, 0);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(480, 536);
            this.listView2.TabIndex = 4;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged_1);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(234, 263);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(22, 10);
            this.webBrowser1.Visible = false;
            // 
            // europe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.ControlBox = false;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "europe";
            this.Text = "Europe";
            this.Load += new System.EventHandler(this.europe_Load);
            this.Resize += new System.EventHandler(this.europe_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
