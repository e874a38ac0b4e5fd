/*
 * Exercises the ribbon commands that work on the open presentation: adding selected shapes to the
 * shapes master, saving as a template and saving changes back, and extracting a picture to a file.
 * Most tests start from one slide built by the helper, select shapes through the window's
 * selection and answer each dialog in turn. Results are read back by reopening the written files.
 */
using System.IO;
using System.Linq;
using elneRa.Properties;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;

namespace elneRa.Tests
{
    public class PresentationTests : AddIn
    {
        /// <summary>
        /// Adds a text box and then a 30 by 15 picture to slide 1, so Shapes[1] is the text and
        /// Shapes[2] the picture in every test that uses it.
        /// </summary>
        Slide SlideWithTextAndPicture()
        {
            var slide = this.App.ActivePresentation.Slides[1];
            slide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20).TextFrame.TextRange.Text = "Label";
            slide.Shapes.AddPicture(this.Picture("p.png", 30, 15), MsoTriState.msoFalse, MsoTriState.msoTrue, 0, 0);
            return slide;
        }

        [Fact]
        public void AddedShapesLandOnANewLastMasterSlideThatTheGalleryLists()
        {
            // The master has one slide, so the added shapes must become slide 2.
            var master = this.Master("master.pptx", "Arrow");
            Settings.Default.shapesMaster = master;
            var slide = this.SlideWithTextAndPicture();
            this.App.ActiveWindow.Selection.Select(slide, slide.Shapes[1], slide.Shapes[2]);

            Dialogs(this.Ribbon.buttonAddShapeToMaster.PerformClick, Fill("Add", "textBoxName", "Logo"), Press("OK"));

            // Opened read-only and without a window, so the saved file itself is inspected.
            var saved = this.App.Presentations.Open(master, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse).Slides[2];
            // The name typed in the form comes first as its own text box, followed by the selected
            // text box; with the picture, that makes three shapes.
            Assert.Equal(new[] { "Logo", "Label" }, saved.Shapes.Cast<Shape>().Where(s => s.HasTextFrame == MsoTriState.msoTrue).Select(s => s.TextFrame.TextRange.Text));
            Assert.Equal(3, saved.Shapes.Count);
            Settings.Default.shapeFilter = "logo";
            Dialogs(this.Ribbon.shapeBrowser.PerformItemsLoading);
            // The tip's trailing number is the slide index in the master.
            Assert.EndsWith("|2", this.Ribbon.shapeBrowser.Items.Single().ScreenTip);
        }

        [Fact]
        public void AddingShapesRefusesAnEmptyNameOrSelectionAndAsksForAMaster()
        {
            // With no master set, a message that joins two resources by a blank line comes first,
            // then the configuration form, which is closed. Carriage returns are stripped before
            // comparing.
            var shown = Dialogs(this.Ribbon.buttonAddShapeToMaster.PerformClick, Press("OK"), form => form.Close());
            Assert.Equal(new[] { Resources.There_is_no_shapes_master_set_ + "\n\n" + Resources.Please_define_in_the_following_form_, "Configuration" }, shown.Select(t => t.Replace("\r", "")));

            Settings.Default.shapesMaster = this.Master("master.pptx", "Arrow");
            // Add with an empty name gives the message at index 1. With a name but nothing
            // selected, the message is at index 3.
            shown = Dialogs(this.Ribbon.buttonAddShapeToMaster.PerformClick, Press("Add"), Press("OK"), Fill("Add", "textBoxName", "Logo"), Press("OK"), form => form.Close());
            Assert.Equal(Resources.Please_enter_a_name_for_the_shapes_, shown[1]);
            Assert.Equal(Resources.Please_select_the_shapes_to_add_first_, shown[3]);
        }

        [Fact]
        public void SaveAsTemplateWritesIntoTheChosenFolderAndSaveChangesSavesItThere()
        {
            Settings.Default.templatePath = this.Dir;
            this.SlideWithTextAndPicture();

            // Save with an empty name is refused first. The name is then given without an
            // extension, and the template is written as .potx into templatePath.
            var shown = Dialogs(this.Ribbon.buttonSavePresToTempPath.PerformClick, Press("Save"), Press("OK"), Fill("Save", "textBoxFileName", "Offer"));
            var template = Path.Combine(this.Dir, "Offer.potx");
            Assert.Equal(Resources.Please_enter_a_file_name_, shown[1]);
            // The active presentation now points at the template, so the later save-changes
            // command writes there.
            Assert.Equal(template, this.App.ActivePresentation.FullName);
            Assert.Equal(2, this.App.Presentations.Open(template).Slides[1].Shapes.Count);

            // This second slide shows up in the file only if save-changes wrote to it.
            this.App.ActivePresentation.Slides.Add(2, PpSlideLayout.ppLayoutBlank);
            Dialogs(this.Ribbon.buttonSaveChanges.PerformClick, Press("Yes"));
            Assert.Equal(2, this.App.Presentations.Open(template).Slides.Count);
        }

        [Fact]
        public void ExtractPictureSavesOnePictureAsPngAndRefusesOtherSelections()
        {
            var slide = this.SlideWithTextAndPicture();
            var target = Path.Combine(this.Dir, "out.png");
            this.App.ActiveWindow.Selection.Select(slide, slide.Shapes[2]);
            // The file dialog is answered with the target path; the picture comes out as PNG at
            // the size it was made with.
            Dialogs(this.Ribbon.buttonExtractPicture.PerformClick, AnswerFileDialog(target));
            using (var image = System.Drawing.Image.FromFile(target))
            {
                Assert.Equal(new System.Drawing.Size(30, 15), image.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
            }

            this.App.ActiveWindow.Selection.Select(slide, slide.Shapes[1], slide.Shapes[2]);
            // Two shapes selected, and a text box alone, are each refused with their own message.
            Assert.Equal(Resources.Please_select_only_one_picture_to_extract_it_to_a_file_, Dialogs(this.Ribbon.buttonExtractPicture.PerformClick).Single());
            this.App.ActiveWindow.Selection.Select(slide, slide.Shapes[1]);
            Assert.Equal(Resources.This_function_is_only_available_for_shapes_that_include_pictures_only_, Dialogs(this.Ribbon.buttonExtractPicture.PerformClick).Single());
        }
    }
}
