/*
 * Covers ribbon load and the caching of network folders. It checks the licence-gated groups, the
 * copying of pictures and the shapes master into a folder under the temp path, the refreshing of
 * those copies, deleting the cache, and the credentials prompt for a network folder that can't be
 * reached.
 */
using System.IO;
using System.Linq;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class StartTests : AddIn
    {
        /// <summary>
        /// Cache root; copies may land in subfolders, hence the recursive searches.
        /// </summary>
        static readonly string Cache = Path.Combine(Path.GetTempPath(), "elneRa");

        /// <summary>The folder in UNC form, which MONO_IOMAP maps back to it.</summary>
        string Unc(string path)
        {
            // Each slash becomes a backslash and one more backslash leads, so /tmp/x becomes
            // \\tmp\x.
            return "\\" + path.Replace('/', '\\');
        }

        static string Cached(string name)
        {
            // Single throws unless exactly one copy has this name, which is why the tests use
            // fresh GUID file names.
            return Directory.GetFiles(Cache, name, SearchOption.AllDirectories).Single();
        }

        [Fact]
        public void LoadWithoutLicenceShowsOnlyTheActivationGroup()
        {
            // No licence is stored, so only group2 stays visible and validLicense reads false.
            this.Ribbon.PerformLoad();

            Assert.False(this.Ribbon.group1.Visible);
            Assert.False(this.Ribbon.group3.Visible);
            Assert.False(this.Ribbon.group4.Visible);
            Assert.False(this.Ribbon.groupAdmin.Visible);
            Assert.True(this.Ribbon.group2.Visible);
            Assert.Equal("false", Settings.Default.validLicense);
        }

        [Fact]
        public void CachingCopiesPicturesAndMastersOfNetworkFoldersIntoTheTempCache()
        {
            var picture = Path.GetFileName(this.Picture(System.Guid.NewGuid() + ".png"));
            var text = System.Guid.NewGuid() + ".txt";
            File.WriteAllText(Path.Combine(this.Dir, text), "not a picture");
            var master = this.Master(System.Guid.NewGuid() + ".pptx", "Arrow");
            Settings.Default.picPaths = this.Unc(this.Dir);
            Settings.Default.shapesMaster = this.Unc(master);

            // Paths are set in UNC form so both methods treat them as network folders; the text
            // file is not copied.
            special.Caching.DoPictureCaching();
            special.Caching.DoSMCaching();

            Assert.Equal(File.ReadAllBytes(Path.Combine(this.Dir, picture)), File.ReadAllBytes(Cached(picture)));
            Assert.Equal(File.ReadAllBytes(master), File.ReadAllBytes(Cached(Path.GetFileName(master))));
            Assert.Empty(Directory.GetFiles(Cache, text, SearchOption.AllDirectories));
        }

        [Fact]
        public void CachingRefreshesACopyOfAnotherSizeOnlyOnSizeChange()
        {
            var picture = Path.GetFileName(this.Picture(System.Guid.NewGuid() + ".png"));
            Settings.Default.picPaths = this.Unc(this.Dir);
            special.Caching.DoPictureCaching();
            var copy = Cached(picture);
            var original = File.ReadAllBytes(copy);

            // Same length, other content: the copy is left alone, so size alone decides whether to
            // refresh.
            File.WriteAllBytes(copy, new byte[original.Length]);
            special.Caching.DoPictureCaching();
            Assert.Equal(new byte[original.Length], File.ReadAllBytes(copy));

            // A 3-byte copy differs in size and is replaced with the original.
            File.WriteAllBytes(copy, new byte[3]);
            special.Caching.DoPictureCaching();
            Assert.Equal(original, File.ReadAllBytes(copy));
        }

        [Fact]
        public void DeleteCacheRemovesTheTempCacheFolder()
        {
            Directory.CreateDirectory(Cache);
            File.WriteAllText(Path.Combine(Cache, "x.png"), "x");

            this.Ribbon.buttonDeleteCache.PerformClick();

            Assert.False(Directory.Exists(Cache));
        }

        [Fact]
        public void AnUnreachableNetworkFolderAsksForCredentialsThenIsSkipped()
        {
            var folder = @"\\nohost\share\pics";
            Settings.Default.picPaths = folder;

            // Dialog order: the credentials form, then the message naming the folder, then one
            // more message.
            var shown = Dialogs(this.Ribbon.picBrowser.PerformItemsLoading, Fill("OK", "textBoxUserName", "bob", "textBoxDomain", "corp", "textBoxPassword", "secret"), Press("OK"), Press("OK"));

            Assert.Equal(Resources.Network_access, shown[0]);
            Assert.StartsWith(Resources.Could_not_reach_ + folder, shown[1]);
            Assert.Equal("bob", Settings.Default.netUserName);
            Assert.Equal("corp", Settings.Default.netDomain);
            // The password is not stored as typed but as this fixed string.
            Assert.Equal("c2VjcmV0", Settings.Default.netPass);
        }
    }
}
