/*
 * Drives the template browser forms opened from the ribbon: which files in templatePath are
 * listed, what the property labels and preview show, and how Open, Edit and Delete act on a picked
 * file. Template files are made with PowerPoint and then given a title through the Open XML
 * package. Picking is done on the small-icon list view.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using elneRa.Properties;
using Microsoft.Office.Core;
using Xunit;

namespace elneRa.Tests
{
    public class TemplateTests : AddIn
    {
        /// <summary>
        /// Saves a two-slide blank presentation under the given name and closes it, then writes the
        /// title into its package properties once PowerPoint has let go of the file.
        /// </summary>
        string Template(string name, string title)
        {
            var presentation = this.App.Presentations.Add(MsoTriState.msoFalse);
            presentation.Slides.Add(1, Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutBlank);
            presentation.Slides.Add(2, Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutBlank);
            var path = Path.Combine(this.Dir, name);
            presentation.SaveAs(path);
            presentation.Close();
            using (var document = DocumentFormat.OpenXml.Packaging.PresentationDocument.Open(path, true))
            {
                document.PackageProperties.Title = title;
            }

            return path;
        }

        void Pick(Form form, string name)
        {
            // Single fails if the name is listed twice or not at all.
            var item = Find<ListView>(form, l => l.View == View.SmallIcon).Items.Cast<ListViewItem>().Single(i => i.Text == name);
            // Both focus and selection are set, as a user's click would.
            item.Focused = true;
            item.Selected = true;
        }

        [Fact]
        public void OpenListsTemplatesShowsPropertiesPreviewsAndOpensAsNewPresentation()
        {
            var file = this.Template("Report.potx", "Quarterly");
            // Of these files only Report.potx and Plain.pptx are listed; the ~$ file, the
            // upper-case .PPTX and the text file are not.
            this.Template("Plain.pptx", "Plain");
            this.Template("~$Plain.pptx", "Lock");
            this.Template("Upper.PPTX", "Upper");
            File.WriteAllText(Path.Combine(this.Dir, "readme.txt"), "text");
            Settings.Default.templatePath = this.Dir;
            string[] listed = null;
            string title = null, author = null;
            int previews = 0;

            Dialogs(this.Ribbon.button1.PerformClick, form =>
            {
                // Read before picking and sorted later, since the list order is not asserted.
                listed = Find<ListView>(form, l => l.View == View.SmallIcon).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                this.Pick(form, "Report.potx");
                title = Find<Label>(form, l => l.Name == "label1").Text;
                author = Find<Label>(form, l => l.Name == "label2").Text;
                Press("Load preview")(form);
                // The preview shows one large icon per slide, two here.
                previews = Find<ListView>(form, l => l.View == View.LargeIcon).Items.Count;
                Press("Open")(form);
            });

            Assert.Equal(new[] { "Plain.pptx", "Report.potx" }, listed.OrderBy(n => n));
            Assert.Equal(Resources.Title__ + "Quarterly", title);
            Assert.Equal(Resources.Author__ + System.Environment.UserName, author);
            Assert.Equal(2, previews);
            // An empty path means a new unsaved presentation based on the template, and the file
            // stays in place.
            Assert.Equal(string.Empty, this.App.ActivePresentation.Path);
            Assert.Equal(2, this.App.ActivePresentation.Slides.Count);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void PreviewAndOpenWaitForAPick()
        {
            this.Template("Report.potx", "Quarterly");
            Settings.Default.templatePath = this.Dir;

            Dialogs(this.Ribbon.button1.PerformClick, form =>
            {
                // Without a pick, preview and Open do nothing and leave the form open for the pick
                // that follows.
                Press("Load preview")(form);
                Press("Open")(form);
                this.Pick(form, "Report.potx");
                Press("Open")(form);
            });

            Assert.Equal(2, this.App.ActivePresentation.Slides.Count);
        }

        [Fact]
        public void EditOpensTheFileItselfAndDeleteRemovesIt()
        {
            var report = this.Template("Report.pptx", "Report");
            var old = this.Template("Old.pptx", "Old");
            Settings.Default.templatePath = this.Dir;

            Dialogs(this.Ribbon.buttonEditTemplate.PerformClick, form =>
            {
                this.Pick(form, "Old.pptx");
                // After Delete, a message is confirmed and the form comes up again, where Open
                // loads the file itself, so the active full path is the template's.
                Press("Delete")(form);
            }, Press("OK"), form =>
            {
                this.Pick(form, "Report.pptx");
                Press("Open")(form);
            });

            Assert.False(File.Exists(old));
            Assert.Equal(report, this.App.ActivePresentation.FullName);
        }

        [Fact]
        public void WithoutTemplateFolderOpenAsksForOne()
        {
            // With no template path, a message comes first, then the configuration form, which is
            // closed.
            var shown = Dialogs(this.Ribbon.button1.PerformClick, Press("OK"), form => form.Close());

            Assert.Contains(Resources.There_is_no_template_path_set_, shown[0]);
            Assert.Equal("Configuration", shown[1]);
        }
    }
}
