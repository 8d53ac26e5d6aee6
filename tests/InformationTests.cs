using System;
using System.IO;
using Xunit;

namespace SC82WP.Tests
{
    /// <summary>
    /// Jobs 2 and 4: Get Information on each tab, through the stand-ins that the build puts
    /// beside the program.
    /// </summary>
    public class InformationTests
    {
        static readonly string Folder = Path.GetDirectoryName(typeof(fMain).Assembly.Location);

        [Fact]
        public void SpringProxShowsTheReaderFirmwareOrTheErrorText()
        {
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

                    File.Delete(reader);
                    App.Click(form, "btnInfoSP");
                    Assert.Equal("No reader found", App.Text(form, "txtReaderSP"));
                    Assert.True(App.Get<System.Windows.Forms.Control>(form, "txtReaderSP").Visible);
                }
            }
            finally
            {
                File.Delete(reader);
                Environment.SetEnvironmentVariable("SPROX_READER_FILE", null);
            }
        }
    }
}
