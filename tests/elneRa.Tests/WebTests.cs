/*
 * Tests the update check and the commands that open web pages without touching the real network. A
 * generated xdg-open script records the address handed to it, and HTTP requests go through a proxy
 * address where a small Python page serves a chosen version. Each test reads back either the
 * dialog texts or the recorded address.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    /// <summary>Update check and web pages, against the stand-ins of stubs/: the download page and rundll32.</summary>
    public class WebTests : AddIn
    {
        /// <summary>
        /// Five levels up from the test binaries' folder to the stubs folder.
        /// </summary>
        static readonly string Stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs");
        readonly string opened;

        public WebTests()
        {
            // The desktop's opener that the rundll32 stand-in hands the address to, here a script that writes it down.
            this.opened = Path.Combine(this.Dir, "opened.txt");
            var opener = Path.Combine(this.Dir, "xdg-open");
            // The script writes its first argument into opened.txt.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > '" + this.opened + "'\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            // Dir and stubs come first on PATH, so their programs are found before the system
            // ones.
            Environment.SetEnvironmentVariable("PATH", this.Dir + ":" + Path.GetFullPath(Stubs) + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        string Opened()
        {
            // Polls up to 100 times at 50 ms, about five seconds, since the opener runs in another
            // process; ReadAllText throws if the file never appears.
            for (var i = 0; i < 100 && !File.Exists(this.opened); i++)
            {
                Thread.Sleep(50);
            }

            return File.ReadAllText(this.opened).Trim();
        }

        /// <summary>Runs the check against the stand-in download page holding this version (none: no server).</summary>
        static System.Collections.Generic.List<string> Check(string version, Action check, params Action<System.Windows.Forms.Form>[] steps)
        {
            // The port is between 20000 and 39999 and comes from the process id; for example, id
            // 12345 gives 32345.
            var port = 20000 + (Process.GetCurrentProcess().Id % 20000);
            // Web requests go through this address, so the page served there answers the update
            // check.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // A null version starts no page, so the request fails.
            var page = version == null ? null : Process.Start("python3", Path.Combine(Stubs, "update-page.py") + " " + version + " " + port);
            try
            {
                // Waits up to 50 times 100 ms for the page to accept connections.
                for (var i = 0; page != null && i < 50 && !Listening(port); i++)
                {
                    Thread.Sleep(100);
                }

                return Dialogs(check, steps);
            }
            finally
            {
                // The page is stopped even if the check throws.
                page?.Kill();
                page?.WaitForExit();
            }
        }

        static bool Listening(int port)
        {
            try
            {
                // A successful connect means the port is listening; a refused one throws
                // SocketException.
                new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void ANewerVersionIsOfferedAndYesOpensTheDownloadPage()
        {
            var shown = Check("9.0.0.0", this.Ribbon.buttonUpdate.PerformClick, Press("Yes")).Single();

            Assert.Contains(Resources.Update_Your_version + "1.0.0.0", shown);
            Assert.Contains(Resources.Update_New_version + "9.0.0.0", shown);
            Assert.StartsWith("http://www.vendor.example/", this.Opened());
        }

        [Theory]
        [InlineData("2.0.0.0", true)]
        [InlineData("1.1.0.0", true)]
        [InlineData("1.0.1.0", true)]
        [InlineData("1.0.0.1", true)]
        [InlineData("0.9.9.9", false)]
        [InlineData("1.0.0.0", false)]
        [InlineData("1.2.3", null)]
        [InlineData(null, null)]
        public void EachVersionPartDecidesAndAMalformedOrMissingPageIsAnError(string version, bool? newer)
        {
            var shown = Check(version, () => special.UpdateApi.CheckForUpdates(false)).Single();

            Assert.Equal(newer == true, shown.StartsWith(Resources.Update_VersionAvailable));
            Assert.Equal(newer == false, shown == Resources.Update_VersionNotAvailable);
        }

        [Fact]
        public void AtStartNoUpdateShowsNothing()
        {
            // At start, neither a version that isn't newer nor an unreachable page shows a dialog.
            Assert.Empty(Check("1.0.0.0", () => special.UpdateApi.CheckForUpdates(true)));
            Assert.Empty(Check(null, () => special.UpdateApi.CheckForUpdates(true)));
        }

        [Fact]
        public void EveryStockPhotoHandsTheKeywordToTheBrowserAndRefusesAnEmptyOne()
        {
            // An empty keyword is refused at index 1; the keyword's space reaches the opener
            // encoded as %20.
            var shown = Dialogs(this.Ribbon.buttonEveryStockPhoto.PerformClick, Press("Search"), Press("OK"), Fill("Search", "textBoxKeyword", "red car"));

            Assert.Equal(Resources.Please_enter_a_keyword_, shown[1]);
            Assert.Equal("http://www.everystockphoto.com/search.php?seachTerms=red%20car", this.Opened());
        }
    }
}
