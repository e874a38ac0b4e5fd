/*
 * Drives the ribbon's picture and shape galleries through their loading and click handlers and
 * then checks the listed labels, screen tips, dialog texts and what lands on slide 1. Settings and
 * folder or master contents are prepared first with the base class helpers.
 */
using System.IO;
using System.Linq;
using elneRa.Properties;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;

namespace elneRa.Tests
{
    public class GalleryTests : AddIn
    {
        [Fact]
        public void PictureGalleryListsSortedPicturesAndInsertsThePickedOne()
        {
            // Written out of order so the assertion below shows the gallery sorts by name, and the
            // text file shows that non-pictures are left out.
            this.Picture("b.png");
            this.Picture("a.png");
            File.WriteAllText(Path.Combine(this.Dir, "notes.txt"), "not a picture");
            Settings.Default.picPaths = this.Dir;

            Dialogs(this.Ribbon.picBrowser.PerformItemsLoading);
            Assert.Equal(new[] { "a.png", "b.png" }, this.Ribbon.picBrowser.Items.Select(i => i.Label));

            // After sorting, Items[1] is b.png; the click inserts it on the first slide.
            this.Ribbon.picBrowser.SelectedItem = this.Ribbon.picBrowser.Items[1];
            this.Ribbon.picBrowser.PerformClick();
            Assert.Equal(MsoPicture, this.App.ActivePresentation.Slides[1].Shapes[1].HasTextFrame);
        }

        /// <summary>
        /// Compared against HasTextFrame, so a shape with no text frame counts as the inserted
        /// picture.
        /// </summary>
        const Microsoft.Office.Core.MsoTriState MsoPicture = Microsoft.Office.Core.MsoTriState.msoFalse;

        [Fact]
        public void PictureFilterKeepsMatchingNamesAndReportsWhenNoneMatch()
        {
            this.Picture("sunset.png");
            this.Picture("forest.png");
            Settings.Default.picPaths = this.Dir;
            // The filter is upper case and the file names are lower case, so the match below shows
            // it ignores case.
            Settings.Default.pictureFilter = "SUN";

            Dialogs(this.Ribbon.picBrowser.PerformItemsLoading);
            Assert.Equal(new[] { "sunset.png" }, this.Ribbon.picBrowser.Items.Select(i => i.Label));

            Settings.Default.pictureFilter = "beach";
            var shown = Dialogs(this.Ribbon.picBrowser.PerformItemsLoading);
            Assert.Contains(Resources.No_pictures_found_, shown.Single());
        }

        [Fact]
        public void ShapeGalleryListsNamedSlidesReportsOthersAndPastesAllButTheName()
        {
            // Of three slides, the second has no name, so it is reported as invalid and left out.
            // Two items remain, and the tip of the second item ends with the third slide's index.
            Settings.Default.shapesMaster = this.Master("master.pptx", "Arrow", null, "Circle");

            var shown = Dialogs(this.Ribbon.shapeBrowser.PerformItemsLoading);
            Assert.Contains("Invalid slides: 2", shown.Single());
            Assert.Equal(2, this.Ribbon.shapeBrowser.Items.Count);
            Assert.EndsWith("|3", this.Ribbon.shapeBrowser.Items[1].ScreenTip);

            Settings.Default.shapeFilter = "circ";
            // The filter matches part of a name in another case. The invalid-slide message appears
            // again and is dismissed.
            Dialogs(this.Ribbon.shapeBrowser.PerformItemsLoading, Press("OK"));
            var circle = this.Ribbon.shapeBrowser.Items.Single();
            Assert.EndsWith("|3", circle.ScreenTip);

            this.Ribbon.shapeBrowser.SelectedItem = circle;
            // The result is a single shape with no text frame, so the slide's name text is not
            // pasted along with it.
            Dialogs(this.Ribbon.shapeBrowser.PerformClick, Press("No"));
            var shapes = this.App.ActivePresentation.Slides[1].Shapes;
            Assert.Equal(1, shapes.Count);
            Assert.Equal(MsoPicture, shapes[1].HasTextFrame);
        }
    }
}
