/*
 * Runs fMain on each tab against two registry keys per tab under HKEY_LOCAL_MACHINE, an old one
 * and a new one, and checks the debug log state shown at start and written by the buttons. Each
 * test first empties and refills both keys through App.SetKey, so no values carry over from an
 * earlier test. Because every test shares these keys, the tests depend on running one at a time,
 * as the assembly attribute in App sets. The asserts pin down which key decides at start, when
 * logging counts as off, and which key gets copied into the other.
 */
using System.Windows.Forms;
using Xunit;

namespace SC82WP.Tests
{
    /// <summary>
    /// The debug log state that each tab reads at start and its three buttons.
    /// </summary>
    public class DebugLogTests
    {
        /// <summary>
        /// Each row gives the control suffix, the old key, the new key and the log path that counts
        /// as this tab's own; each theory runs once per row.
        /// </summary>
        public static TheoryData<string, string, string, string> Tabs = new TheoryData<string, string, string, string>
        {
            { "SC", @"Software\Pro-Active\SpringCard", @"Software\SpringCard\SpringCard", @"\temp\springcard.log" },
            { "SP", @"Software\Pro-Active\SpringProx", @"Software\SpringCard\SpringProx", @"\temp\springprox.log" },
        };

        [Theory, MemberData(nameof(Tabs))]
        public void OldKeyDecidesAndIsCopiedToNewKey(string tab, string oldKey, string newKey, string log)
        {
            // The old key names the tab's log at level 7 and the new key says 3, so the status
            // showing 7 proves that the old key wins.
            App.SetKey(oldKey, log, "7");
            App.SetKey(newKey, log, "3");
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Activated (level=7)", App.Text(form, "txtStatus" + tab));
                Assert.Equal("7", App.Text(form, "nudLevel" + tab));
                Assert.True(App.Get<Button>(form, "btnChange" + tab).Visible);
                Assert.False(App.Get<Button>(form, "btnActivate" + tab).Visible);
            }
            // These reads happen after the form is disposed, so they check that starting the form
            // alone overwrote the new key's 3 with 7.
            Assert.Equal(log, App.ReadKey(newKey, "DebugFile"));
            Assert.Equal("7", App.ReadKey(newKey, "DebugLevel"));
        }

        [Theory, MemberData(nameof(Tabs))]
        public void NewKeyDecidesAndIsCopiedBackWhenOldKeyNamesNoLog(string tab, string oldKey, string newKey, string log)
        {
            // The old key names some other log, so it is passed over and the new key's level 9 is
            // shown and then copied back, path included.
            App.SetKey(oldKey, @"\temp\other.log", "5");
            App.SetKey(newKey, log, "9");
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Activated (level=9)", App.Text(form, "txtStatus" + tab));
            }
            Assert.Equal(log, App.ReadKey(oldKey, "DebugFile"));
            Assert.Equal("9", App.ReadKey(oldKey, "DebugLevel"));
        }

        [Theory, MemberData(nameof(Tabs))]
        public void LevelZeroOrNoLogIsOffAndCopiesNothing(string tab, string oldKey, string newKey, string log)
        {
            // Level 0 in the old key turns logging off even though the new key holds 5, and
            // nothing is copied: the new key still reads 5.
            App.SetKey(oldKey, log, "0");
            App.SetKey(newKey, log, "5");
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Desactived", App.Text(form, "txtStatus" + tab));
                Assert.True(App.Get<Button>(form, "btnActivate" + tab).Visible);
                Assert.False(App.Get<Button>(form, "btnChange" + tab).Visible);
            }
            Assert.Equal("5", App.ReadKey(newKey, "DebugLevel"));

            // With no DebugFile in either key, a level of 5 still counts as off, and the old key
            // gets no DebugLevel.
            App.SetKey(oldKey, null, null);
            App.SetKey(newKey, null, "5");
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Desactived", App.Text(form, "txtStatus" + tab));
            }
            Assert.Null(App.ReadKey(oldKey, "DebugLevel"));
        }

        [Theory, MemberData(nameof(Tabs))]
        public void ButtonsWriteBothKeysAndTheNextStartShowsThem(string tab, string oldKey, string newKey, string log)
        {
            App.SetKey(oldKey, null, null);
            App.SetKey(newKey, null, null);
            using (fMain form = App.Start(tab))
            {
                // Activate on empty keys writes the tab's log path and level 255 into both keys.
                App.Click(form, "btnActivate" + tab);
                Assert.Equal("Activated (level=255)", App.Text(form, "txtStatus" + tab));
                foreach (string key in new[] { oldKey, newKey })
                {
                    Assert.Equal(log, App.ReadKey(key, "DebugFile"));
                    Assert.Equal("255", App.ReadKey(key, "DebugLevel"));
                }

                // Setting Value directly stands for the user's choice; Change then writes 12 to
                // both keys.
                App.Get<NumericUpDown>(form, "nudLevel" + tab).Value = 12;
                App.Click(form, "btnChange" + tab);
                Assert.Equal("Activated (level=12)", App.Text(form, "txtStatus" + tab));
                Assert.Equal("12", App.ReadKey(oldKey, "DebugLevel"));
                Assert.Equal("12", App.ReadKey(newKey, "DebugLevel"));
            }
            // A second start reads 12 back from the registry, and Desactivate writes "0" to both
            // keys, which a third start reads as off.
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Activated (level=12)", App.Text(form, "txtStatus" + tab));
                App.Click(form, "btnDesactivate" + tab);
                Assert.Equal("Desactived", App.Text(form, "txtStatus" + tab));
                Assert.True(App.Get<Button>(form, "btnActivate" + tab).Visible);
            }
            Assert.Equal("0", App.ReadKey(oldKey, "DebugLevel"));
            Assert.Equal("0", App.ReadKey(newKey, "DebugLevel"));
            using (fMain form = App.Start(tab))
            {
                Assert.Equal("Desactived", App.Text(form, "txtStatus" + tab));
            }
        }
    }
}
