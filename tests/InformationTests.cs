/*
 * Checks the Get Information rows on each tab: where the library was found, its version text and
 * the reader text. The tests move springcard.dll aside and set SPROX_READER_FILE, then put both
 * back in finally blocks, so a failed assert leaves the next test the same files and environment.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SC82WP.Tests
{
    /// <summary>
    /// Get Information on each tab, through the stand-ins that the build puts beside the program.
    /// </summary>
    public class InformationTests
    {
        /// <summary>
        /// Expected locations are built from this folder plus a backslash, so they only match where
        /// fMain joins the path the same way.
        /// </summary>
        static readonly string Folder = Path.GetDirectoryName(typeof(fMain).Assembly.Location);

        /// <summary>
        /// Needs pcscd running with Debian's virtual readers (vsmartcard-vpcd).
        /// </summary>
        [Fact]
        public void SpringCardShowsTheFirstReader()
        {
            using (fMain form = App.Start("SC"))
            {
                Assert.Equal(Folder + @"\springcard.dll", App.Text(form, "txtLocSC"));
                Assert.Equal("SpringCard stand-in 1.0", App.Text(form, "txtVerSC"));
                Assert.Equal("Virtual PCD 00 00", App.Text(form, "txtReaderSC"));
            }
        }

        [Fact]
        public void SpringCardWithoutItsLibraryHidesTheRowsUntilItIsFound()
        {
            string library = Path.Combine(Folder, "springcard.dll");
            // Moving the library aside before the form starts makes the lookup fail, so the
            // location row reports it missing and the version and reader rows are hidden.
            File.Move(library, library + ".away");
            try
            {
                using (fMain form = App.Start("SC"))
                {
                    Assert.Equal("SpringCard DLL not found", App.Text(form, "txtLocSC"));
                    Assert.False(App.Get<Control>(form, "txtVerSC").Visible);
                    Assert.False(App.Get<Control>(form, "txtReaderSC").Visible);

                    // Once the file is back, clicking Info repeats the lookup on the same form,
                    // with no restart needed.
                    File.Move(library + ".away", library);
                    App.Click(form, "btnInfoSC");
                    Assert.Equal(Folder + @"\springcard.dll", App.Text(form, "txtLocSC"));
                    Assert.True(App.Get<Control>(form, "txtVerSC").Visible);
                    Assert.Equal("Virtual PCD 00 00", App.Text(form, "txtReaderSC"));
                }
            }
            finally
            {
                // The file is still away only when an assert failed before the restore above.
                if (!File.Exists(library)) File.Move(library + ".away", library);
            }
        }

        [Fact]
        public void SpringProxShowsTheReaderFirmwareOrTheErrorText()
        {
            // The firmware text asserted below is the first line of this temporary file, named
            // through SPROX_READER_FILE.
            string reader = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("SPROX_READER_FILE", reader);
            try
            {
                File.WriteAllText(reader, "Test reader firmware 2.1\n");
                using (fMain form = App.Start("SP"))
                {
                    Assert.Equal(Folder + @"\springprox.dll", App.Text(form, "txtLocSP"));
                    Assert.Equal("SpringProx stand-in 1.0", App.Text(form, "txtVerSP"));
                    Assert.Equal("Test reader firmware 2.1", App.Text(form, "txtReaderSP"));

                    // With the file gone, the reader row stays visible and shows the error text
                    // instead.
                    File.Delete(reader);
                    App.Click(form, "btnInfoSP");
                    Assert.Equal("No reader found", App.Text(form, "txtReaderSP"));
                    Assert.True(App.Get<Control>(form, "txtReaderSP").Visible);
                }
            }
            finally
            {
                // File.Delete does not throw when the file is already deleted, and clearing the
                // variable keeps it from reaching later tests.
                File.Delete(reader);
                Environment.SetEnvironmentVariable("SPROX_READER_FILE", null);
            }
        }
    }
}
