/*
 * Checks the two ribbon filters. Save stores the typed text in the filter's setting and shows it
 * after the Current__ resource on the group's label, and reset empties the setting and shows
 * Current__none.
 */
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class FilterTests : AddIn
    {
        [Fact]
        public void PictureFilterSetsFilterAndLabelAndResetClearsBoth()
        {
            Dialogs(this.Ribbon.buttonPictureFilter.PerformClick, Fill("Save", "textBoxPictureFilter", "sun"));
            Assert.Equal("sun", Settings.Default.pictureFilter);
            Assert.Equal(Resources.Current__ + "sun", this.Ribbon.labelPictureFilter.Label);

            // Reset is clicked outside Dialogs, so it must not open a modal form; one would block
            // the test.
            this.Ribbon.buttonPictureFilterReset.PerformClick();
            Assert.Equal(string.Empty, Settings.Default.pictureFilter);
            Assert.Equal(Resources.Current__none, this.Ribbon.labelPictureFilter.Label);
        }

        [Fact]
        public void ShapeFilterSetsFilterResetClearsAndTheLauncherShowsStoredFilters()
        {
            Dialogs(this.Ribbon.buttonShapeFilter.PerformClick, Fill("Save", "textBoxShapeFilter", "arrow"));
            Assert.Equal("arrow", Settings.Default.shapeFilter);
            Assert.Equal(Resources.Current__ + "arrow", this.Ribbon.labelShapeFilter.Label);

            this.Ribbon.buttonResetShapeFilter.PerformClick();
            Assert.Equal(string.Empty, Settings.Default.shapeFilter);
            Assert.Equal(Resources.Current__none, this.Ribbon.labelShapeFilter.Label);

            Settings.Default.pictureFilter = "sun";
            Settings.Default.shapeFilter = "circle";
            // The launcher is also called without Dialogs. It copies the stored settings onto the
            // labels as they are, without the Current__ prefix.
            this.Ribbon.group3.PerformDialogLauncherClick();
            Assert.Equal("sun", this.Ribbon.labelPictureFilter.Label);
            Assert.Equal("circle", this.Ribbon.labelShapeFilter.Label);
        }
    }
}
