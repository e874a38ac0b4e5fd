using System;
using System.IO;
using System.Windows.Forms;
using elneRa.Properties;
using Microsoft.Office.Interop.PowerPoint;

namespace elneRa
{
    /// <summary>
    /// Saves the active presentation as a template into one of the template folders.
    /// </summary>
    public partial class FormSavePresToTempPath : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormSavePresToTempPath() {
            InitializeComponent();
        }

        /// <summary>
        /// Form load event handler, lists the template folders; without one it opens the configuration.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void FormSavePresToTempPathLoad(object sender, EventArgs e) {
            if (Settings.Default.templatePath == string.Empty) {
                MessageBox.Show(Resources.There_is_no_template_path_set_ + Environment.NewLine + Environment.NewLine + Resources.Please_define_in_the_following_form_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FormConfiguration frm = new FormConfiguration("tabTemplates");
                frm.ShowDialog();
                frm.Dispose();
                if (Settings.Default.templatePath == string.Empty) {
                    this.Close();
                    return;
                }
            }
            this.comboBoxTemplatePath.Items.AddRange(Settings.Default.templatePath.Split('|'));
            this.comboBoxTemplatePath.SelectedIndex = 0;
        }

        /// <summary>
        /// Save button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSaveClick(object sender, EventArgs e) {
            var fileName = this.textBoxFileName.Text.Trim();
            if (fileName == string.Empty) {
                MessageBox.Show(Resources.Please_enter_a_file_name_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A name without extension is saved as a template.
            if (Path.GetExtension(fileName) == string.Empty) {
                fileName = fileName + ".potx";
            }
            var target = Path.Combine(this.comboBoxTemplatePath.SelectedItem.ToString(), fileName);
            if (File.Exists(target) && MessageBox.Show(Resources.The_file_already_exists__Do_you_want_to_overwrite_it_ + Environment.NewLine + Environment.NewLine + target, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            try {
                var format = target.EndsWith(".potx", StringComparison.OrdinalIgnoreCase) ? PpSaveAsFileType.ppSaveAsOpenXMLTemplate : PpSaveAsFileType.ppSaveAsDefault;
                Globals.ThisAddIn.Application.ActivePresentation.SaveAs(target, format, Microsoft.Office.Core.MsoTriState.msoTrue);
                this.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
