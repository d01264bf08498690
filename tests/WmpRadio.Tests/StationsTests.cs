/*
 * Opens the europe form for a chosen region and the liststaion form for a chosen country, both
 * reading static fields set before they open. It checks the rows they show, the search, the player
 * started by Listen, the requests sent to the directory, and the slots written by Add to
 * favourite. Rows flattens each row into text joined by '|', so a whole row is compared at once.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OPENwebRadio;
using Xunit;
using static WmpRadio.Tests.Phone;

namespace WmpRadio.Tests
{
    /// <summary>A region's countries (europe) and a country's stations (liststaion).</summary>
    public class StationsTests
    {
        /// <summary>
        /// Each case sets lista.regionwyb and lista.ilekrajow before the form opens. The row count
        /// must equal ilekrajow, and the first and last names show the list's order; for example,
        /// region 1 gives 49 countries from Albania to Yugoslavia.
        /// </summary>
        [Theory]
        [InlineData(1, 49, "Albania", "Yugoslavia")]
        [InlineData(2, 51, "Alabama", "Wyoming")]
        [InlineData(3, 39, "Antigua", "VirginIsland")]
        [InlineData(4, 29, "Afghanistan", "Thailand")]
        [InlineData(5, 29, "Algeria", "Zimbabwe")]
        [InlineData(6, 1, "Australia", "Australia")]
        public void ARegionListsItsCountriesAndBackCloses(int region, int countries, string first, string last)
        {
            NewWorkingFolder();
            lista.regionwyb = region;
            lista.ilekrajow = countries;
            using (var form = Open<europe>())
            {
                // The country name is the second column of each row.
                var names = form.listView2.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Assert.Equal(countries, names.Length);
                Assert.Equal(first, names.First());
                Assert.Equal(last, names.Last());
                Raise(form, "menuItem2_Click");
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void NextBeforeAnyCountryIsChosenOpensNothing()
        {
            NewWorkingFolder();
            // nazwakraju is cleared, so Next has no country to open and must not throw.
            europe.nazwakraju = null;
            lista.regionwyb = 6;
            lista.ilekrajow = 1;
            using (var form = Open<europe>())
                Assert.Null(Record.Exception(() => Raise(form, "menuItem1_Click")));
        }

        static liststaion OpenStations(string country)
        {
            // nazwakraju is static and must be set before liststaion opens, which uses it for its
            // title and its stations.
            europe.nazwakraju = country;
            return Open<liststaion>();
        }

        static string[] Rows(liststaion form)
        {
            // For example, the first Poland row becomes Radio Wisla|WMA|64 kbps.
            return Field<ListView>(form, "listView1").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void ACountryShowsItsStationsWithFormatAndCodec()
        {
            NewWorkingFolder();
            using (var form = OpenStations("Poland"))
            {
                Assert.Equal("Poland", form.Text);
                Assert.Equal(new[] { "Radio Wisla|WMA|64 kbps", "Radio Tatry|MP3|128 kbps", "Radio Baltyk|AAC|48 kbps", "Jazz Krakow|MP3|192 kbps" }, Rows(form));
            }
        }

        [Fact]
        public void SearchKeepsTheStationsWhoseNameHoldsTheTextAndShowAllBringsBackTheRest()
        {
            NewWorkingFolder();
            using (var form = OpenStations("Poland"))
            {
                var showAll = Field<MenuItem>(form, "menuItem3");
                Assert.False(showAll.Enabled);
                // The search ignores case: RADIO keeps the three names containing Radio and drops
                // Jazz Krakow. Show all is enabled only once a search has run.
                Field<TextBox>(form, "textBox1").Text = "RADIO";
                Raise(form, "button1_Click");
                Assert.Equal(new[] { "Radio Wisla", "Radio Tatry", "Radio Baltyk" }, Rows(form).Select(r => r.Split('|')[0]));
                Assert.True(showAll.Enabled);
                Raise(form, "menuItem3_Click");
                Assert.Equal(4, Rows(form).Length);
            }
        }

        /// <summary>
        /// Row indexes count in the shown list, so after searching for jazz, row 0 is Jazz Krakow.
        /// Texas row 3 has a relative address and starts nothing.
        /// </summary>
        [Theory]
        [InlineData("Poland", null, 0, "wmplayer.exe http://stream.radio-wisla.example/live.wma")]
        [InlineData("Poland", null, 2, "player.exe http://stream.radio-baltyk.example/live.aac")]
        [InlineData("Poland", "jazz", 0, "player.exe http://stream.jazz-krakow.example/jazz.mp3")]
        [InlineData("Texas", null, 3, null)]
        public void ListenStartsThePlayerOfTheStationsFormatOrNothingForARelativeAddress(string country, string search, int station, string started)
        {
            NewWorkingFolder();
            using (var form = OpenStations(country))
            {
                if (search != null)
                {
                    Field<TextBox>(form, "textBox1").Text = search;
                    Raise(form, "button1_Click");
                }
                Field<ListView>(form, "listView1").Items[station].Selected = true;
                Raise(form, "menuItem2_Click");
            }
            // DeviceLog is asked for as many entries as expected: one command, or none.
            Assert.Equal(started == null ? new string[0] : new[] { started }, DeviceLog(started == null ? 0 : 1));
            // The directory's paths are lower case: the list, the search and Listen ask alike.
            string path = "/winmo/" + country.ToLower() + ".xml";
            // Without a search the directory is asked twice, and with one three times. Every
            // request names the lower-case path, for example /winmo/texas.xml for Texas.
            var asked = Asked(path, search == null ? 2 : 3);
            Assert.Equal(search == null ? 2 : 3, asked.Length);
            Assert.All(asked, request => Assert.Contains(path, request));
        }

        [Fact]
        public void AddToFavouriteFillsTheNextSlotAndTheNewFavouritePlaysWithItsFormatsPlayer()
        {
            NewWorkingFolder();
            Favourites((0, "Rhein Welle", "Germany", "WMA"));
            using (var form = OpenStations("Poland"))
            {
                // Row 1 is Radio Tatry. Slot 0 is taken, so it goes into slot 1 with Poland and
                // MP3, slot 2 stays 0, and the form hides.
                Field<ListView>(form, "listView1").Items[1].Selected = true;
                Raise(form, "menuItem4_Click");
                Assert.False(form.Visible);
            }
            Assert.Equal(new[] { "Rhein Welle", "Radio Tatry", "0" }, Slots("con1").Take(3));
            Assert.Equal(new[] { "Germany", "Poland", "0" }, Slots("gat").Take(3));
            Assert.Equal(new[] { "WMA", "MP3", "0" }, Slots("kodek").Take(3));

            // Reopened, lista shows the new favourite at row 1, and a tap on the play area starts
            // player.exe, the MP3 player, with its link.
            using (var form = OpenLista())
            {
                form.ladowaniedanych();
                var list = Field<ListView>(form, "listView1");
                Assert.Equal("Radio Tatry", list.Items[1].SubItems[1].Text);
                list.Items[1].Selected = true;
                Tap(form, Area(form, 0.5f, false));
            }
            Assert.Equal(new[] { "player.exe http://stream.radio-tatry.example/live.mp3" }, DeviceLog(1));
        }

        [Fact]
        public void AddToFavouriteTakesTheFirstFreeOfThe13SlotsAndNothingWhenAllAreTaken()
        {
            NewWorkingFolder();
            // Slots 0 and 2 are taken, so Radio Wisla fills slot 1, the first free one, rather
            // than slot 3.
            Favourites((0, "Rhein Welle", "Germany", "WMA"), (2, "Alpen Klang", "Germany", "MP3"));
            using (var form = OpenStations("Poland"))
            {
                Field<ListView>(form, "listView1").Items[0].Selected = true;
                Raise(form, "menuItem4_Click");
            }
            Assert.Equal(new[] { "Rhein Welle", "Radio Wisla", "Alpen Klang" }, Slots("con1").Take(3));

            // With slots 0 to 12 all taken, the add writes nothing: slot 13 stays 0 and the name
            // appears nowhere in owr.xml, though the form still hides.
            Favourites(Enumerable.Range(0, 13).Select(i => (i, "Station " + i, "Germany", "MP3")).ToArray());
            using (var form = OpenStations("Poland"))
            {
                Field<ListView>(form, "listView1").Items[0].Selected = true;
                Raise(form, "menuItem4_Click");
                Assert.False(form.Visible);
            }
            Assert.Equal("0", Slots("con1")[13]);
            Assert.DoesNotContain("Radio Wisla", File.ReadAllText("Windows/owr.xml"));
        }
    }
}
