using System;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa
{
    /// <summary>
    /// Class to for FormPictureFilter form.
    /// </summary>
    public partial class FormPictureFilter : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormPictureFilter() {
            InitializeComponent();
        }

        /// <summary>
        /// Save Picture Filter button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonPictureFilterSaveClick(object sender, EventArgs e) {
            // The text box is bound to pictureFilter, as FormShapeFilter's is to shapeFilter; this
            // click only refreshes the ribbon label.
            if (Settings.Default.pictureFilter != string.Empty){
                Globals.Ribbons.Ribbon.labelPictureFilter.Label = Resources.Current__ + Settings.Default.pictureFilter;
            } else {
                Globals.Ribbons.Ribbon.labelPictureFilter.Label = Resources.Current__none;
            }
            this.Close();
        }

        /// <summary>
        /// Texbox keydown key event handler, if enter key pressed performs Save button click.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void TextBoxPictureFilterKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.buttonPictureFilterSave.PerformClick();
            }
        }
    }
}
