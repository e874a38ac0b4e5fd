using System;
using System.IO;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa.customsettings
{
    /// <summary>
    /// Offers to create standard folders for templates and pictures under the user's documents folder.
    /// </summary>
    public partial class FormCreateStandardFolders : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormCreateStandardFolders() {
            InitializeComponent();
        }

        /// <summary>
        /// Yes button clicked event handler: creates the folders and sets the paths that are still empty.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonYesClick(object sender, EventArgs e) {
            var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "elneRa");
            var templates = Directory.CreateDirectory(Path.Combine(root, "Templates")).FullName;
            var pictures = Directory.CreateDirectory(Path.Combine(root, "Pictures")).FullName;
            if (Settings.Default.templatePath == string.Empty) {
                Settings.Default.templatePath = templates;
            }
            if (Settings.Default.picPaths == string.Empty) {
                Settings.Default.picPaths = pictures;
            }
            this.SaveAndClose();
        }

        /// <summary>
        /// No button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonNoClick(object sender, EventArgs e) {
            this.SaveAndClose();
        }

        /// <summary>
        /// Stores the "don't ask again" choice with the settings and closes the form.
        /// </summary>
        void SaveAndClose() {
            if (this.checkBoxDontAskAgain.Checked) {
                Settings.Default.AskForStandardFolders = true;
            }
            Settings.Default.Save();
            this.Close();
        }
    }
}
