/*
 * Static helpers for a radio app's interface. They draw centered-text rounded buttons onto a
 * caller's Graphics and then dispose it, and download a URL into a local file, with pobierz
 * clearing the shared czyjestpolaczenie flag on failure. They also write station entries into the
 * first free slots of owr.xml and switch between the station list and an info label depending on
 * screen orientation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Net;
using System.Threading;

namespace OPENwebRadio
{
    class rysowanie
    {
        /// <summary>
        /// Starts true and only pobierz changes it, setting it to false on any failure; nothing
        /// here sets it back to true.
        /// </summary>
        public static bool czyjestpolaczenie = true;

        /// <summary>
        /// Filled by srodkowanie; the two drawing methods declare a local st1 that hides this
        /// field, so they work whether or not srodkowanie was called.
        /// </summary>
        public static StringFormat st1;

        public static void srodkowanie()
        {
            st1 = new StringFormat();
            st1.Alignment = StringAlignment.Center;
            st1.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Draws the flat rounded shape, then the label in Verdana of size rozczcionki, centered in
        /// recF; rec bounds the shape and recF the text, so they may differ.
        /// </summary>
        public static void wcisnietyguzik(Graphics gx, RectangleF recF, Rectangle rec, Color obramowanie, Color tlo, Size zaokraglenie, string napis, Color colnapisu, int rozczcionki)
        {
            StringFormat st1 = new StringFormat();
            st1.Alignment = StringAlignment.Center;
            st1.LineAlignment = StringAlignment.Center;

            fenletia.grafika.DrawRoundedRectangle(gx, obramowanie, tlo, rec, zaokraglenie);
            
            Font czcionka = new Font("Verdana", rozczcionki, FontStyle.Regular);
            System.Drawing.SolidBrush pedzel = new System.Drawing.SolidBrush(colnapisu);
            gx.DrawString(napis, czcionka, pedzel, recF, st1);
            czcionka.Dispose();
            pedzel.Dispose();

            // The Graphics is disposed here, so the caller must pass one it no longer needs and
            // must not draw with it afterwards.
            gx.Dispose();
            st1.Dispose();
        }

        /// <summary>
        /// Draws an opaque gradient from start to stop, then a second gradient from start1 to stop1
        /// over it with alpha przez, then the centered label; like wcisnietyguzik, it disposes gx
        /// at the end.
        /// </summary>
        public static void wycisniety(Graphics gx, RectangleF recF, Rectangle rec, Color obramowanie, Color tlo, Size zaokraglenie, string napis, Color colnapisu, int rozczcionki, Color start, Color stop, byte przez, Color start1, Color stop1)
        {
            StringFormat st1 = new StringFormat();
            st1.Alignment = StringAlignment.Center;
            st1.LineAlignment = StringAlignment.Center;

            fenletia.grafika.DrawGradientRoundedRectangle(gx, rec, start, stop, obramowanie, zaokraglenie);
            
            // Order matters: this translucent layer must come after the opaque one to tint it;
            // with przez at 0 only the first gradient would show through.
            fenletia.grafika.DrawGradientRoundedRectangleAlpha(gx, rec, start1, stop1, obramowanie, zaokraglenie, przez);

            Font czcionka = new Font("Verdana", rozczcionki, FontStyle.Regular);
            System.Drawing.SolidBrush pedzel = new System.Drawing.SolidBrush(colnapisu);
            gx.DrawString(napis, czcionka, pedzel, recF, st1);
            czcionka.Dispose();
            pedzel.Dispose();
            
            gx.Dispose();
            st1.Dispose();
        }

        /// <summary>
        /// Pobiera plik z internetu.
        /// </summary>
        public static void pobierz(string adres, string sciezka)
        {
            HttpWebRequest zadanie = null;
            HttpWebResponse odpowiedz = null;
            int bytes;

            // One 300 KB buffer is reused for every chunk, so the file size is not limited by the
            // buffer.
            Byte[] file = new byte[300 * 1024];
            try
            {
                zadanie = (HttpWebRequest)HttpWebRequest.Create(adres);
                zadanie.Method = "GET";
                // The request is allowed 8000 ms to get a response before it throws and ends in
                // the outer catch.
                zadanie.Timeout = 8000;

                odpowiedz = (HttpWebResponse)zadanie.GetResponse();
                // The status is compared by its enum name; a response that does not throw but is
                // not OK writes no file, shows no message and leaves czyjestpolaczenie unchanged.
                if (odpowiedz.StatusCode.ToString().Equals("OK"))
                {
                    Stream strumien = odpowiedz.GetResponseStream();
                    Stream strumien2 = null;
                    // zapisuje strumień do pliku aż nie zakncyz :
                    try
                    {
                        // The old file is deleted first because OpenOrCreate would otherwise keep
                        // any bytes past the new length of a longer old file.
                        if (File.Exists(sciezka))
                        {
                            File.Delete(sciezka);
                        }
                        strumien2 = File.Open(sciezka, FileMode.OpenOrCreate, FileAccess.Write);
                        // Starting at 1 makes the loop run at least once; Read returns 0 at end of
                        // stream, and that last zero-byte Write adds nothing.
                        bytes = 1;
                        while (bytes != 0)
                        {
                            bytes = strumien.Read(file, 0, file.Length);
                            strumien2.Write(file, 0, bytes);
                            strumien2.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The inner catch covers file and stream errors, while the outer catch
                        // covers request and response errors; both show jezyk[3] and clear the
                        // flag.
                        MessageBox.Show(WmpRadio.lista.jezyk[3]);
                        czyjestpolaczenie = false;
                        
                    }
                    finally
                    {
                        // zamyka strumień z plikiem do pisania
                        if (strumien2 != null)
                        {
                            strumien2.Close();
                        }
                        strumien2 = null;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(WmpRadio.lista.jezyk[3]);
                czyjestpolaczenie = false;
                
            }
            finally
            {
                // uwalnia zasoby HttpWebRequest
                if (zadanie != null)
                {
                    // Setting to null only drops the reference; the connection is released by
                    // closing the response below.
                    zadanie = null;
                }
                // zamyka HttpWebResponse
                if (odpowiedz != null)
                {
                    // Closing the response frees its connection even when writing failed or the
                    // status was not OK.
                    odpowiedz.Close();
                    odpowiedz = null;
                }
            }
        }

        /// <summary>
        /// Pobiera plik z internetu.
        /// </summary>
        public static void pobierzwer(string adres, string sciezka)
        {
            // Downloads the same way as pobierz, but then launches a file and never touches
            // czyjestpolaczenie.
            HttpWebRequest zadanie = null;
            HttpWebResponse odpowiedz = null;
            int bytes;

            Byte[] file = new byte[300 * 1024];
            try
            {
                zadanie = (HttpWebRequest)HttpWebRequest.Create(adres);
                zadanie.Method = "GET";
                zadanie.Timeout = 8000;

                odpowiedz = (HttpWebResponse)zadanie.GetResponse();
                if (odpowiedz.StatusCode.ToString().Equals("OK"))
                {
                    Stream strumien = odpowiedz.GetResponseStream();
                    Stream strumien2 = null;
                    // zapisuje strumień do pliku aż nie zakncyz :
                    try
                    {
                        if (File.Exists(sciezka))
                        {
                            File.Delete(sciezka);
                        }
                        strumien2 = File.Open(sciezka, FileMode.OpenOrCreate, FileAccess.Write);
                        bytes = 1;
                        while (bytes != 0)
                        {
                            bytes = strumien.Read(file, 0, file.Length);
                            strumien2.Write(file, 0, bytes);
                            strumien2.Flush();
                        }
                        // Reached only after the whole stream is written. The process started is
                        // always Openwebradio.cab in sciezkaprogramu, whatever sciezka was; if the
                        // start throws, the same error message appears.
                        System.Diagnostics.ProcessStartInfo pocz = new System.Diagnostics.ProcessStartInfo();
                        pocz.FileName = WmpRadio.lista.sciezkaprogramu + "/Openwebradio.cab";
                        System.Diagnostics.Process.Start(pocz);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(WmpRadio.lista.jezyk[3]);

                    }
                    finally
                    {
                        // zamyka strumień z plikiem do pisania
                        if (strumien2 != null)
                        {
                            strumien2.Close();
                        }
                        strumien2 = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(WmpRadio.lista.jezyk[3]);         
            }
            finally
            {
                // uwalnia zasoby HttpWebRequest
                if (zadanie != null)
                {
                    zadanie = null;
                }
                // zamyka HttpWebResponse
                if (odpowiedz != null)
                {
                    odpowiedz.Close();
                    odpowiedz = null;
                }
            }
        }

        /// <summary>
        /// For each checked item among the first ilerazy list entries, stores its second column in
        /// the first con1 column holding "0" and nazwakraju in the same gat column. If no column is
        /// free, the item is dropped; if owr.xml is missing, nothing happens.
        /// </summary>
        public static void zapiszdoplikuafrica(int ilerazy, ListView listv, string nazwakraju)
        {
            if (File.Exists("Windows/owr.xml"))
            {
                DataSet ds = new DataSet();
                ds.Tables.Clear();
                ds.ReadXml("Windows/owr.xml");
                DataTable dt1 = ds.Tables["con1"];
                DataTable dt2 = ds.Tables["gat"];
                // Only row 0 of each table is used, so both tables must exist with at least one
                // row and 13 columns, or this throws.
                DataRow dr1 = dt1.Rows[0];
                DataRow dr2 = dt2.Rows[0];
                // ilerazy must not exceed the number of list items, or Items[i] throws.
                for (int i = 0; i < ilerazy; ++i)
                {
                    if (listv.Items[i].Checked)
                    {
                        for (int d = 0; d < 13; ++d)
                        {
                            if (dr1[d].ToString() == "0")
                            {
                                dr1[d] = listv.Items[i].SubItems[1].Text;
                                dr2[d] = nazwakraju;
                                // Jumping past 13 ends the search after the first free slot, so
                                // each item takes one slot. Example: with columns 0 and 1 used,
                                // two checked items go to columns 2 and 3.
                                d = 15;
                            }
                        } 
                    }
                }
                
                dr1.AcceptChanges();
                // The whole DataSet is written back to the same relative path; the default write
                // mode saves current values, so the gat edits are kept as well.
                ds.WriteXml("Windows/owr.xml");
                ds.Dispose();
                dt1.Dispose();
                dt2.Dispose();
            }
        }

        /// <summary>
        /// Zapisuje do pliku owr.xml
        /// </summary>
        public static void zapiszdopliku(int ilerazy, ListView listv, string nazwakraju, string nazwanowa)
        {
            if (File.Exists("Windows/owr.xml"))
            {
                DataSet ds = new DataSet();
                ds.Tables.Clear();
                ds.ReadXml("Windows/owr.xml");
                DataTable dt1 = ds.Tables["con1"];
                DataTable dt2 = ds.Tables["gat"];
                DataRow dr1 = dt1.Rows[0];
                DataRow dr2 = dt2.Rows[0];
                for (int i = 0; i < 13; ++i)
                {
                    if (dr1[i].ToString() == "0")
                    {
                        dr1[i] = nazwanowa;
                        dr2[i] = nazwakraju;
                        // Ends the loop once one slot is filled.
                        i = 15;

                    }
                }
                dr1.AcceptChanges();
                ds.WriteXml("Windows/owr.xml");
                ds.Dispose();
                dt1.Dispose();
                dt2.Dispose();
            }
        }

        /// <summary>
        /// Both branches size label1 to w×h at the origin.
        /// </summary>
        public static void resize(Label label1, int w, int h, ListView listv)
        {
            // When width is greater than height, the list is hidden and the label is brought over
            // it with the program name, version and jezyk[9]; otherwise the list is shown and the
            // label hidden.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                listv.Visible = false;
                label1.Visible = true;
                label1.BringToFront();
                label1.Size = new Size(w, h);
                label1.Location = new Point(0, 0);
                // The leading blank line and the blank lines before jezyk[9] space the text
                // vertically inside the full-size label.
                label1.Text = " " + "\n" + " OPEN " + "\n" + " web " + "\n" + " Radio " + WmpRadio.lista.wersja + " \n\n\n " + WmpRadio.lista.jezyk[9];
            }
            else
            {
                listv.Visible = true;
                label1.Size = new Size(w, h);
                label1.Location = new Point(0, 0);
                label1.Visible = false;
            }
        }
    }
}
