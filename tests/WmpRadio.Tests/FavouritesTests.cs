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
        static lista OpenWithSelected(int index)
        {
            var form = OpenLista();
            form.ladowaniedanych();
            Field<ListView>(form, "listView1").Items[index].Selected = true;
            return form;
        }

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
            Func<string, bool> accepted = link => (bool)Call(typeof(lista), "czylinkstacji", link);
            Assert.True(accepted("http://stream.radio-tatry.example/live.mp3"));
            Assert.False(accepted("http://stream.hill-country.example/hill country.mp3"));
            Assert.False(accepted("http://stream.example/\"live\".mp3"));
            Assert.False(accepted("stream/panhandle.mp3"));
        }

        [Theory]
        [InlineData("minus area")]
        [InlineData("Remove station")]
        public void RemoveEmptiesTheSlotAndMovesTheLaterOnesDown(string how)
        {
            NewWorkingFolder();
            Favourites((0, "Radio Wisla", "Poland", "WMA"), (1, "Rhein Welle", "Germany", "WMA"), (2, "Coral Coast FM", "Australia", "MP3"));
            using (var form = OpenWithSelected(1))
            {
                if (how == "minus area")
                    Press(form, Area(form, 0.1f, false));
                else
                    Raise(form, "menuItem8_Click_2");
                Assert.Equal(new[] { "Radio Wisla", "Coral Coast FM" }, Names(form));
            }
            Assert.Equal(new[] { "Radio Wisla", "Coral Coast FM", "0" }, Slots("con1").Take(3));
            Assert.Equal(new[] { "Poland", "Australia", "0" }, Slots("gat").Take(3));
            Assert.Equal(new[] { "WMA", "MP3", "0" }, Slots("kodek").Take(3));
        }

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

                Assert.Same(regions, Assert.Throws<Opened>(() => Tap(form, Area(form, 0.9f, false))).Menu);
                Assert.Equal(new[] { "Africa", "America", "Asia", "Australia", "Europe", "USA" },
                    regions.MenuItems.Cast<MenuItem>().Select(i => i.Text));
                Assert.Same(main, Assert.Throws<Opened>(() => Tap(form, Area(form, 0.25f, true))).Menu);
            }
        }

        [Fact]
        public void LandscapeShowsTheNameAndVersionInPlaceOfTheList()
        {
            NewWorkingFolder();
            lista.krajwyb = 1;
            lista.ilestacji = 49;
            var screen = typeof(Screen).GetField("bounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var portrait = Screen.PrimaryScreen.Bounds;
            // The phone is in landscape before the program starts, when no language is read yet.
            lista.jezyk = null;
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
                    Assert.Contains("RADIO " + lista.wersja, label.Text);
                    Assert.True(Field<Label>(countries, "label1").Visible);
                    Assert.Contains(lista.wersja, Field<Label>(countries, "label1").Text);
                    Assert.False(countries.listView2.Visible);

                    screen.SetValue(Screen.PrimaryScreen, portrait);
                    Raise(form, "lista_Resize");
                    Raise(countries, "config_Resize");
                    Assert.False(label.Visible);
                    Assert.True(Field<ListView>(form, "listView1").Visible);
                    Assert.False(Field<Label>(countries, "label1").Visible);
                    Assert.True(countries.listView2.Visible);
                }
            }
            finally
            {
                screen.SetValue(Screen.PrimaryScreen, portrait);
            }
        }
    }
}
