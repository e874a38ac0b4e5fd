/*
 * Drives the settings dialog through the Dialogs helper and checks what it stores. Entries are
 * joined by pipes, a repeated folder is kept once, a folder that does not exist is refused with a
 * message, a newly created shapes master is appended, and checked entries are deleted.
 */
using System.IO;
using System.Windows.Forms;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class ConfigurationTests : AddIn
    {
        [Fact]
        public void FoldersAndMastersAreStoredPipeSeparatedWithoutDuplicatesOrMissingFolders()
        {
            var a = Directory.CreateDirectory(Path.Combine(this.Dir, "a")).FullName;
            var b = Directory.CreateDirectory(Path.Combine(this.Dir, "b")).FullName;
            var master = this.Master("m.pptx", "Arrow");
            var created = Path.Combine(this.Dir, "New.pptx");

            // The dialogs are answered in this order: the settings form (first step), then the
            // missing-folder message box (OK), then the settings form again (Create...). The form
            // comes back because it is no longer the last form answered. Next come the file dialog
            // (created path) and the settings form a third time (closed), which puts the message
            // text in shown[1].
            var shown = Dialogs(this.Ribbon.buttonConfig.PerformClick, form =>
            {
                Fill("Add to list", "textBoxTemplatePath", a)(form);
                Fill("Add to list", "textBoxTemplatePath", b)(form);
                Fill("Add to list", "textBoxTemplatePath", a)(form);
                Fill("buttonAddToListPics", "textBoxPicturePaths", b)(form);
                Fill("buttonAddSMToList", "textBoxShapesMaster", master)(form);
                Fill("Add to list", "textBoxTemplatePath", Path.Combine(this.Dir, "missing"))(form);
            }, Press("OK"), Press("Create..."), AnswerFileDialog(created), form => form.Close());

            Assert.Equal(Resources.The_directory_you_have_choosen_is_not_available_, shown[1]);
            Assert.Equal(a + "|" + b, Settings.Default.templatePath);
            Assert.Equal(b, Settings.Default.picPaths);
            Assert.Equal(master + "|" + created, Settings.Default.shapesMaster);
            Assert.Equal(0, Globals.ThisAddIn.Application.Presentations.Open(created).Slides.Count);
        }

        [Fact]
        public void DeletingCheckedEntriesRemovesThem()
        {
            Settings.Default.templatePath = "x|y|z";
            Settings.Default.picPaths = "p";

            Dialogs(this.Ribbon.buttonConfig.PerformClick, form =>
            {
                var list = Find<CheckedListBox>(form, l => l.Name == "checkedListBoxTemplatePaths");
                list.SetItemChecked(0, true);
                // Items 0 and 2 of x, y and z are checked, which must leave y. The picture entry
                // is checked too but must survive, so this press acts on the template list alone.
                list.SetItemChecked(2, true);
                Find<CheckedListBox>(form, l => l.Name == "checkedListBoxPics").SetItemChecked(0, true);
                Press("Delete checked")(form);
                form.Close();
            });

            Assert.Equal("y", Settings.Default.templatePath);
            Assert.Equal("p", Settings.Default.picPaths);
        }
    }
}
