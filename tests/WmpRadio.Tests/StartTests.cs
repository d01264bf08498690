/*
 * Starts the lista form and the NorteTro.close advert screen against a fresh working folder. It
 * checks the first-run copy of owr.xml, the favourites read from it, and the start-up file and
 * banner fetched on timer1_Tick. It also checks how the advert counts down and closes. OpenAdvert
 * sets the program folder and the countdown before the form is built. After Show it turns off the
 * static atimers timer, so only the ticks a test raises by hand move the countdown.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static WmpRadio.Tests.Phone;

namespace WmpRadio.Tests
{
    /// <summary>The start: the favourites screen, the start-up file, the banner and the advert
    /// screen on exit.</summary>
    public class StartTests
    {
        [Fact]
        public void FavouritesComeFromOwrXmlWhichTheFirstRunCopies()
        {
            NewWorkingFolder();
            using (var form = OpenLista())
            {
                // The second column's header is read before ladowaniedanych runs. ladowaniedanych
                // then creates Windows/owr.xml on the first run, with no favourites in it.
                Assert.Equal("Favourites", Field<ListView>(form, "listView1").Columns[1].Text);
                form.ladowaniedanych();
                Assert.True(File.Exists("Windows/owr.xml"));
                Assert.Empty(Names(form));

                // Slots 0 and 2 are filled and slot 1 is left empty, so after a reload the list
                // shows just the two names.
                Favourites((0, "Radio Tatry", "Poland", "MP3"), (2, "Rhein Welle", "Germany", "WMA"));
                form.ladowaniedanych();
                Assert.Equal(new[] { "Radio Tatry", "Rhein Welle" }, Names(form));
                // The skin below the list.
                Assert.Equal(Color.FromArgb(0x46, 0x55, 0x6b), Paint(form).GetPixel(form.ClientSize.Width / 2, form.ClientSize.Height - 20));
            }
        }

        [Fact]
        public void StartFetchesTheStartupFileAndTheBannerAndStoresTheBannersName()
        {
            NewWorkingFolder();
            using (var form = OpenLista())
            {
                // One tick fetches radioopen.xml, whose third line holds the version. It also
                // fetches the banner named after the client height, for example reklama320.jpg for
                // a height of 320, and saves it as rec.jpg. Slot 17 of con1 keeps the banner's
                // name.
                Raise(form, "timer1_Tick");
                Assert.Equal("2.00beta2", File.ReadAllLines(Path.Combine(ProgramFolder, "radioopen.xml"))[2]);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Www, "webradio/resou/reklama" + form.ClientSize.Height + ".jpg")),
                    File.ReadAllBytes(Path.Combine(ProgramFolder, "rec.jpg")));
                Assert.Equal("banner1", Slots("con1")[17]);
            }
        }

        [Theory]
        [InlineData("banner1", false)]
        [InlineData("banner0", true)]
        public void TheBannerIsFetchedAgainOnlyWhenItsNameChanged(string stored, bool fetched)
        {
            NewWorkingFolder();
            // Slot 17 holds the stored banner name. The tick finds the name banner1, so only the
            // stored banner0 makes it replace rec.jpg.
            Favourites((17, stored, "0", "0"));
            File.WriteAllText(Path.Combine(ProgramFolder, "rec.jpg"), "old banner");
            using (var form = OpenLista())
                Raise(form, "timer1_Tick");
            Assert.Equal(fetched, File.ReadAllText(Path.Combine(ProgramFolder, "rec.jpg")) != "old banner");
        }

        /// <summary>The advert screen after its Load. The program shows it modally, where Close
        /// only ends the dialog; here a close is counted and cancelled, so the form stays as it
        /// would. Not modal, a close is counted and goes on.</summary>
        static NorteTro.close OpenAdvert(out System.Func<int> closes, bool banner = true, bool modal = true)
        {
            NewWorkingFolder();
            if (banner)
                File.Copy(Path.Combine(Www, "webradio/resou/reklama320.jpg"), Path.Combine(ProgramFolder, "rec.jpg"));
            lista.sciezkaprogramu = ProgramFolder;
            // The countdown i is static and starts at 10 ticks. It is set before the form is
            // built.
            NorteTro.close.i = 10;
            var form = new NorteTro.close();
            int closed = 0;
            // Cancelling keeps the form open, as ShowDialog would after Close, and the count lets
            // a test see that a close was asked for.
            form.FormClosing += (s, e) => { closed++; e.Cancel = modal; };
            closes = () => closed;
            form.Show();
            // atimers is static and is turned off here so it never ticks on its own. Tests enable
            // it only to see that a close turns it off.
            if (banner)
                NorteTro.close.atimers.Enabled = false;
            return form;
        }

        [Fact]
        public void AdvertScreenCountsDownAndClosesByItself()
        {
            using (var form = OpenAdvert(out var closes))
            {
                // Nine ticks take i from 10 to 1 without a close. The tenth tick asks for the
                // close and turns atimers off.
                for (int tick = 1; tick < 10; tick++)
                    Raise(form, "timer1_Tick");
                Assert.Equal(1, NorteTro.close.i);
                Assert.Equal(0, closes());
                NorteTro.close.atimers.Enabled = true;
                Raise(form, "timer1_Tick");
                Assert.Equal(1, closes());
                Assert.False(NorteTro.close.atimers.Enabled);
            }
            // Shown without ShowDialog, the screen is gone once closed, and the last tick leaves it.
            using (var form = OpenAdvert(out var closes, modal: false))
            {
                // Starting at 1, one tick ends the countdown. Because the close is not cancelled,
                // the form ends up disposed.
                NorteTro.close.i = 1;
                Raise(form, "timer1_Tick");
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void WithoutABannerTheAdvertScreenClosesAtOnce()
        {
            // The program shows it while the favourites screen closes.
            using (OpenLista())
            using (OpenAdvert(out var closes, banner: false))
                Assert.Equal(1, closes());
        }

        [Fact]
        public void AdvertTapOpensTheSponsorPageAboveTheStripAndOnlyClosesInIt()
        {
            using (var form = OpenAdvert(out var closes))
            {
                NorteTro.close.atimers.Enabled = true;
                // A press 5 pixels above the bottom falls in the strip. It closes the form and
                // stops the timer but starts nothing.
                Press(form, new Point(form.ClientSize.Width / 2, form.ClientSize.Height - 5));
                Assert.Equal(1, closes());
                Assert.False(NorteTro.close.atimers.Enabled);
                Assert.Empty(DeviceLog(0));
            }
            using (var form = OpenAdvert(out var closes))
            {
                // A press in the middle opens the sponsor page in iexplore.exe and also closes the
                // form.
                Press(form, new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2));
                Assert.Equal(1, closes());
                Assert.Equal(new[] { "iexplore.exe http://www.ads.example/ads.php" }, DeviceLog(1));
            }
        }
    }
}
