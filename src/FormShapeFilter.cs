using System;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa
{
    /// <summary>
    /// Class to for FormShapeFilter form.
    /// </summary>
    public partial class FormShapeFilter : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormShapeFilter() {
            InitializeComponent();
        }

        /// <summary>
        /// Save Shape Filter button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonShapeFilterSaveClick(object sender, EventArgs e) {
            // The text box is bound to shapeFilter with OnPropertyChanged, so the setting already
            // holds the typed text here. This click only refreshes the ribbon label, using the
            // "none" text when the filter is empty.
            if (Settings.Default.shapeFilter != string.Empty){
                Globals.Ribbons.Ribbon.labelShapeFilter.Label = Resources.Current__ + Settings.Default.shapeFilter;
            } else {
                Globals.Ribbons.Ribbon.labelShapeFilter.Label = Resources.Current__none;
            }
            this.Close();
        }

        /// <summary>
        /// Texbox keydown key event handler, if enter key pressed performs Save button click.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void TextBoxShapeFilterKeyDown(object sender, KeyEventArgs e) {
            // Keys.Return is the Enter key, so pressing it runs the Save button's steps.
            if (e.KeyCode == Keys.Return) {
                this.buttonShapeFilterSave.PerformClick();
            }
        }
    }
}
