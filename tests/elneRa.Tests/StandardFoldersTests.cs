/*
 * Answers the standard folders form with Yes and the don't-ask-again box ticked, then checks which
 * paths were set and which folders exist under the documents folder.
 */
using System;
using System.IO;
using elneRa.customsettings;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class StandardFoldersTests : AddIn
    {
        [Fact]
        public void YesCreatesTheFoldersAndSetsOnlyEmptyPathsDontAskAgainIsStored()
        {
            var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "elneRa");
            var existed = Directory.Exists(root);
            Settings.Default.templatePath = "kept";

            // Shown at start behind the licence check; the test starts behind it.
            Dialogs(() => new FormCreateStandardFolders().ShowDialog(), form =>
            {
                Find<System.Windows.Forms.CheckBox>(form, c => c.Name == "checkBoxDontAskAgain").Checked = true;
                Press("Yes")(form);
            });

            // A path that was already set stays as it was; only empty ones are filled.
            Assert.Equal("kept", Settings.Default.templatePath);
            Assert.Equal(Path.Combine(root, "Pictures"), Settings.Default.picPaths);
            Assert.True(Directory.Exists(Path.Combine(root, "Templates")));
            Assert.True(Settings.Default.AskForStandardFolders);
            // The folder is removed only if the test created it, so one that already existed under
            // the user's documents survives.
            if (!existed)
            {
                Directory.Delete(root, true);
            }
        }
    }
}
