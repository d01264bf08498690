/*
 * Opens the about, tcpmp and New_station forms, raises their menu handlers or taps them, and
 * checks the browser commands in the device log. It also checks the pixels the forms paint and the
 * files the station check writes into the program's resou folder. Each form is closed through its
 * Back handler, which must leave it hidden.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OPENwebRadio;
using Xunit;
using static WmpRadio.Tests.Phone;

namespace WmpRadio.Tests
{
    /// <summary>The about, TCPMP and Check new station screens of the main menu.</summary>
    public class ScreensTests
    {
        /// <summary>
        /// Each about menu item starts iexplore.exe with one page, and the log must hold exactly
        /// that one command.
        /// </summary>
        [Theory]
        [InlineData("menuItem8_Click", "http://www.radio-directory.example")]
        [InlineData("menuItem3_Click", "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID")]
        [InlineData("menuItem4_Click", "http://forum.xda-developers.com/showthread.php?t=772404")]
        [InlineData("menuItem5_Click", "http://www.youtube.com/user/sampledeveloper#p/u")]
        [InlineData("menuItem6_Click", "http://www.facebook.com/pages/OPENwebRadio/000000000000000?ref=sgm")]
        [InlineData("menuItem7_Click", "http://www.freewarepocketpc.net/developer-000.html")]
        public void AboutMenuOpensEachPageInTheBrowser(string item, string page)
        {
            NewWorkingFolder();
            using (var form = Open<about>())
                Raise(form, item);
            Assert.Equal(new[] { "iexplore.exe " + page }, DeviceLog(1));
        }

        [Fact]
        public void AboutPaintsItsIconAndATapOnTheLogoOpensTheDevelopersSite()
        {
            NewWorkingFolder();
            using (var form = Open<about>())
            {
                // The icon is painted at the top left, so the pixel at (20, 20) has the icon's
                // colour.
                Assert.Equal(Color.FromArgb(0xe0, 0xb0, 0x40), Paint(form).GetPixel(20, 20));
                Assert.Equal("Back", Field<MenuItem>(form, "menuItem2").Text);
                // x2 is read from the form so the press lands on the logo at any size: x2 * 100
                // across and x2 * 5 above the bottom.
                int x2 = Field<int>(form, "x2");
                Press(form, new Point(x2 * 100, form.ClientSize.Height - x2 * 5));
                Raise(form, "menuItem2_Click");
                Assert.False(form.Visible);
            }
            Assert.Equal(new[] { "iexplore.exe http://www.sample-developer.example" }, DeviceLog(1));
        }

        [Fact]
        public void TcpmpHomeSideOpensItsSiteInTheBrowser()
        {
            NewWorkingFolder();
            using (var form = Open<tcpmp>())
            {
                // The form is painted first. The menuItem1 handler opens the home site in the
                // browser and menuItem2 closes the form.
                Paint(form);
                Raise(form, "menuItem1_Click");
                Raise(form, "menuItem2_Click");
                Assert.False(form.Visible);
            }
            Assert.Equal(new[] { "iexplore.exe www.hpcfactor.com" }, DeviceLog(1));
        }

        [Fact]
        public void CheckNewStationFetchesTheRegionOfTheTappedRowIntoResou()
        {
            NewWorkingFolder();
            using (var form = Open<New_station>())
            {
                Paint(form);
                string europe = Path.Combine(ProgramFolder, "resou", "europa.xml");
                // A stale europa.xml is written first, so equal contents afterwards prove the tap
                // replaced it with the served copy.
                File.WriteAllText(europe, "older copy");
                // The rows start at a seventh of the height each, Europe the fourth.
                var row = new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 7 * 4 + form.ClientSize.Height / 20);
                // With a height of 320, the point is 320 / 7 * 4 + 320 / 20 = 45 * 4 + 16 = 196,
                // inside the fourth row. Integer division is used throughout.
                Tap(form, row);
                Assert.Equal(File.ReadAllText(Path.Combine(Www, "webradio", "resou", "europa.xml")), File.ReadAllText(europe));

                // The press on the fifth row is released up in the first row, so nothing is
                // fetched and resou still holds only the one file.
                Press(form, new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 7 * 5 + form.ClientSize.Height / 20));
                Release(form, new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 14));
                Assert.Single(Directory.GetFiles(Path.Combine(ProgramFolder, "resou")));
                Raise(form, "menuItem2_Click");
                Assert.False(form.Visible);
            }
        }
    }
}
