/*
 * Drives the lista favourites form through its list, the tap areas below it, its context menus and
 * the landscape label. It checks what the form starts on the device and what it writes into the
 * favourite slots. Each test begins with NewWorkingFolder and, where needed, seeds slots with
 * Favourites before the form opens. Menus are caught by throwing from their Popup handlers. The
 * landscape test swaps the primary screen's bounds and restores them in a finally block.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static WmpRadio.Tests.Phone;

namespace WmpRadio.Tests
{
    /// <summary>The favourites screen's areas below the list, its menus and its landscape
    /// label.</summary>
    public class FavouritesTests
    {
        /// <summary>
        /// Opens lista, runs ladowaniedanych to fill listView1 and selects the row at index. A tap
        /// or menu that acts on the selection then has a row to work on.
        /// </summary>
        static lista OpenWithSelected(int index)
        {
            var form = OpenLista();
            form.ladowaniedanych();
            Field<ListView>(form, "listView1").Items[index].Selected = true;
            return form;
        }

        /// <summary>
        /// The station under test sits in slot 1, after a WMA station in slot 0, so selecting row 1
        /// shows that the chosen row decides what plays. A WMA favourite starts wmplayer.exe and an
        /// MP3 one player.exe, each with its own stream link.
        /// </summary>
        [Theory]
        [InlineData("Radio Wisla", "WMA", "wmplayer.exe http://stream.radio-wisla.example/live.wma")]
        [InlineData("Radio Tatry", "MP3", "player.exe http://stream.radio-tatry.example/live.mp3")]
        public void PlayStartsThePlayerOfTheFavouritesFormatWithItsStreamLink(string name, string format, string started)
        {
            NewWorkingFolder();
            Favourites((0, "Rhein Welle", "Germany", "WMA"), (1, name, "Poland", format));
            using (var form = OpenWithSelected(1))
                Tap(form, Area(form, 0.5f, false));
            Assert.Equal(new[] { started }, DeviceLog(1));
        }

        [Fact]
        public void PlayWithNothingSelectedStartsNothing()
        {
            // The list is loaded but no row is selected, so the tap on the play area must leave
            // the device log empty.
            NewWorkingFolder();
            Favourites((0, "Radio Tatry", "Poland", "MP3"));
            using (var form = OpenLista())
            {
                form.ladowaniedanych();
                Tap(form, Area(form, 0.5f, false));
            }
            Assert.Empty(DeviceLog(0));
        }

        [Fact]
        public void AStreamLinkMustBeAbsoluteWithNoSpaceOrQuote()
        {
            // czylinkstacji is static and called by reflection. The four links are absolute,
            // absolute with a space, absolute with a double quote, and relative, and only the
            // first is accepted.
            Func<string, bool> accepted = link => (bool)Call(typeof(lista), "czylinkstacji", link);
            Assert.True(accepted("http://stream.radio-tatry.example/live.mp3"));
            Assert.False(accepted("http://stream.hill-country.example/hill country.mp3"));
            Assert.False(accepted("http://stream.example/\"live\".mp3"));
            Assert.False(accepted("stream/panhandle.mp3"));
        }

        [Theory]
        [InlineData("minus area", 3)]
        [InlineData("Remove station", 3)]
        [InlineData("minus area", 15)]
        [InlineData("Remove station", 15)]
        public void RemoveEmptiesTheSlotAndMovesTheLaterOnesDown(string how, int filled)
        {
            NewWorkingFolder();
            // later holds the stations after the first three. With filled 3 it is empty. With
            // filled 15 it holds Station 3 to Station 14 in slots 3 to 14, and removing slot 1
            // leaves 2 + 12 names and one emptied slot, 15 in all.
            var later = Enumerable.Range(3, filled - 3).Select(i => "Station " + i).ToArray();
            Favourites(new[] { (0, "Radio Wisla", "Poland", "WMA"), (1, "Rhein Welle", "Germany", "WMA"), (2, "Coral Coast FM", "Australia", "MP3") }
                .Concat(later.Select((name, i) => (i + 3, name, "Texas", "MP3"))).ToArray());
            using (var form = OpenWithSelected(1))
            {
                // Both ways act on the selected row 1: a press on the area at a tenth of the
                // width, or the Remove station menu handler raised directly.
                if (how == "minus area")
                    Press(form, Area(form, 0.1f, false));
                else
                    Raise(form, "menuItem8_Click_2");
                // The form's own list is updated at once, before anything is read back from the
                // slots.
                Assert.Equal(new[] { "Radio Wisla", "Coral Coast FM" }.Concat(later), Names(form));
            }
            // The last filled slot is emptied, slot 14 too when all 15 were filled.
            Assert.Equal(new[] { "Radio Wisla", "Coral Coast FM" }.Concat(later).Concat(new[] { "0" }), Slots("con1").Take(filled));
            // gat and kodek shift in step with con1, so each slot's country and format stay with
            // its name.
            Assert.Equal(new[] { "Poland", "Australia" }.Concat(later.Select(n => "Texas")).Concat(new[] { "0" }), Slots("gat").Take(filled));
            Assert.Equal(new[] { "WMA", "MP3" }.Concat(later.Select(n => "MP3")).Concat(new[] { "0" }), Slots("kodek").Take(filled));
        }

        /// <summary>
        /// Carries the menu whose Popup fired, so the test can tell which of the two menus a tap
        /// opened.
        /// </summary>
        class Opened : Exception
        {
            public readonly ContextMenu Menu;
            public Opened(ContextMenu menu) { Menu = menu; }
        }

        [Fact]
        public void PlusAreaOpensTheRegionMenuAndMenuAreaTheMainMenu()
        {
            NewWorkingFolder();
            using (var form = OpenLista())
            {
                // A shown menu waits for a person, so its Popup stops it before it shows.
                var regions = Field<ContextMenu>(form, "contextMenu2");
                var main = Field<ContextMenu>(form, "contextMenu1");
                regions.Popup += (s, e) => throw new Opened(regions);
                main.Popup += (s, e) => throw new Opened(main);

                // A tap at nine tenths of the width must open contextMenu2, whose items are the
                // six regions in this order.
                Assert.Same(regions, Assert.Throws<Opened>(() => Tap(form, Area(form, 0.9f, false))).Menu);
                Assert.Equal(new[] { "Africa", "America", "Asia", "Australia", "Europe", "USA" },
                    regions.MenuItems.Cast<MenuItem>().Select(i => i.Text));
                // The area at a quarter of the width, with the other flag, opens contextMenu1
                // instead.
                Assert.Same(main, Assert.Throws<Opened>(() => Tap(form, Area(form, 0.25f, true))).Menu);
            }
        }

        [Fact]
        public void LandscapeShowsTheNameAndVersionInPlaceOfTheList()
        {
            NewWorkingFolder();
            // Region 1 with 49 countries is the setting the europe form is given for its first
            // region, so it can open next to lista.
            lista.regionwyb = 1;
            lista.ilekrajow = 49;
            // Screen keeps its bounds in a private instance field. Writing that field by
            // reflection turns the phone without any real display change.
            var screen = typeof(Screen).GetField("bounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var portrait = Screen.PrimaryScreen.Bounds;
            // The phone is in landscape before the program starts, when no language is read yet.
            lista.jezyk = null;
            // Width and height are swapped from the portrait bounds.
            screen.SetValue(Screen.PrimaryScreen, new Rectangle(0, 0, portrait.Height, portrait.Width));
            try
            {
                using (var form = OpenLista())
                using (var countries = Open<europe>())
                {
                    // The label fills the form in front of the list.
                    var label = Field<Label>(form, "label3");
                    Assert.True(label.Visible);
                    Assert.Equal(DockStyle.Fill, label.Dock);
                    Assert.Equal(0, form.Controls.GetChildIndex(label));
                    // Both labels show the version from lista.wersja, and the countries list is
                    // hidden while the label is shown.
                    Assert.Contains("RADIO " + lista.wersja, label.Text);
                    Assert.True(Field<Label>(countries, "label1").Visible);
                    Assert.Contains(lista.wersja, Field<Label>(countries, "label1").Text);
                    Assert.False(countries.listView2.Visible);

                    // Restoring the field raises no event, so the Resize handlers are raised by
                    // hand. The labels then hide and both lists show again.
                    screen.SetValue(Screen.PrimaryScreen, portrait);
                    Raise(form, "lista_Resize");
                    Raise(countries, "europe_Resize");
                    Assert.False(label.Visible);
                    Assert.True(Field<ListView>(form, "listView1").Visible);
                    Assert.False(Field<Label>(countries, "label1").Visible);
                    Assert.True(countries.listView2.Visible);
                }
            }
            finally
            {
                // The bounds are restored even when an assertion fails, because the primary screen
                // is shared by every later test.
                screen.SetValue(Screen.PrimaryScreen, portrait);
            }
        }
    }
}
