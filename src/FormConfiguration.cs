using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using elneRa.Properties;

namespace elneRa {
    /// <summary>
    /// Class to for FormConfiguration form.
    /// </summary>
    public partial class FormConfiguration : Form {

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="tabName">tabConfig page name, one of tabTemplates, tabPictures, tabShapesMaster</param>
        public FormConfiguration(string tabName) {
            this.InitializeComponent();
            // SelectTab(string) finds the page by its Name, and null or empty falls back to the
            // templates tab.
            if (String.IsNullOrEmpty(tabName)) {
                tabName = "tabTemplates";
            }
            this.tabConfig.SelectTab(tabName);
        }

        /// <summary>
        /// Search templates button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSearchClick(object sender, EventArgs e) {
            var ofd = new FolderBrowserDialog();
            var result = ofd.ShowDialog(this);
            if (result == DialogResult.OK) {
                // Paths that begin with a backslash are already network paths and are kept as
                // chosen. Drive-letter paths are turned into UNC form so the stored entry does not
                // depend on this machine's drive mapping.
                if (!(ofd.SelectedPath.StartsWith("\\"))) {
                    this.textBoxTemplatePath.Text = MappedDriveToUnc(ofd.SelectedPath);
                } else {
                    this.textBoxTemplatePath.Text = ofd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Add to list templates button clicked event handler. Also adds new path to settings.templatePath and paths are separated with '|'.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonAddToListClick(object sender, EventArgs e) {
            // Empty text does nothing at all. Text that is not an existing directory only shows an
            // error.
            if (this.textBoxTemplatePath.Text != "" && System.IO.Directory.Exists(this.textBoxTemplatePath.Text)) {
                var exists = false;
                var listBoxItem = "";
                for (int u = 0; u < this.checkedListBoxTemplatePaths.Items.Count; u++) {
                    listBoxItem = this.checkedListBoxTemplatePaths.Items[u].ToString();
                    // This is an exact, case-sensitive match against the listed text, so "C:\A"
                    // and "c:\a" count as different entries.
                    if (listBoxItem == this.textBoxTemplatePath.Text) {
                        exists = true;
                        break;
                    }
                }
                if (!exists) {
                    // The setting holds every entry in one string separated by '|', for example
                    // "\\srv\a|\\srv\b". The new path is appended there and the list is rebuilt
                    // from that string, so list and setting hold the same entries. The list shows
                    // them sorted, not in stored order. Nothing is written to disk until the form
                    // closes.
                    var templatePath = Settings.Default.templatePath;
                    if (templatePath != "") {
                        templatePath = templatePath + '|' + this.textBoxTemplatePath.Text;
                    } else {
                        templatePath = this.textBoxTemplatePath.Text;
                    }
                    Settings.Default.templatePath = templatePath;
                    this.checkedListBoxTemplatePaths.Items.Clear();
                    this.checkedListBoxTemplatePaths.Items.AddRange(templatePath.Split('|'));
                }
            } else if (this.textBoxTemplatePath.Text != "" && !System.IO.Directory.Exists(this.textBoxTemplatePath.Text)) {
                MessageBox.Show(Resources.The_directory_you_have_choosen_is_not_available_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Form load event handler, loads settings from settings.templatePath.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void FormConfigurationLoad(object sender, EventArgs e) {
            var stp = Settings.Default.templatePath;
            // Splitting an empty string yields one blank entry, so the split only runs when
            // something is stored.
            if (stp != string.Empty) {
                this.checkedListBoxTemplatePaths.Items.AddRange(stp.Split('|'));
            }

            var sap = Settings.Default.picPaths;
            if (sap != string.Empty) {
                this.checkedListBoxPics.Items.AddRange(sap.Split('|'));
            }

            var smp = Settings.Default.shapesMaster;
            if (smp != string.Empty) {
                this.checkedListBoxSM.Items.AddRange(smp.Split('|'));
            }
        }

        /// <summary>
        /// Save and close button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSaveCloseClick(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Form closing event handler to save Settings, even if Close button was not clicked.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void FormConfigurationFormClosing(object sender, FormClosingEventArgs e) {
            Settings.Default.Save();  //do not remove or move to another event (or button) else settings will be lost if form is closed without clicking save button
        }


        /// <summary>
        /// Serach pictures button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSearchPicsClick(object sender, EventArgs e) {
            var ofd = new FolderBrowserDialog();
            var result = ofd.ShowDialog(this);
            if (result == DialogResult.OK) {
                if (!(ofd.SelectedPath.StartsWith("\\"))) {
                    this.textBoxPicturePaths.Text = MappedDriveToUnc(ofd.SelectedPath);
                } else {
                    this.textBoxPicturePaths.Text = ofd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Add to list pictures button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonAddToListPicsClick(object sender, EventArgs e) {
            // Same rules as the template list, applied to the picture folders setting.
            if (this.textBoxPicturePaths.Text != "" && System.IO.Directory.Exists(this.textBoxPicturePaths.Text)) {
                var exists = false;
                var listBoxItem = "";
                for (int u = 0; u < this.checkedListBoxPics.Items.Count; u++) {
                    listBoxItem = this.checkedListBoxPics.Items[u].ToString();
                    if (listBoxItem == this.textBoxPicturePaths.Text) {
                        exists = true;
                        break;
                    }
                }
                if (!exists) {
                    var picPaths = Settings.Default.picPaths;
                    if (picPaths != "") {
                        picPaths = picPaths + '|' + this.textBoxPicturePaths.Text;
                    } else {
                        picPaths = this.textBoxPicturePaths.Text;
                    }
                    Settings.Default.picPaths = picPaths;
                    this.checkedListBoxPics.Items.Clear();
                    this.checkedListBoxPics.Items.AddRange(picPaths.Split('|'));
                }
            } else if (this.textBoxPicturePaths.Text != "" && !System.IO.Directory.Exists(this.textBoxPicturePaths.Text)) {
                MessageBox.Show(Resources.The_directory_you_have_choosen_is_not_available_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes templates' paths from settings when button clicked.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonDeleteTempPathClick(object sender, EventArgs e) {
            var templatePaths = Settings.Default.templatePath;
            // Checked items are matched by their text against the stored entries. The list box is
            // not edited directly, only rebuilt from the result.
            var templatePathsList = templatePaths.Split('|').ToList();

            foreach (var checkedPath in checkedListBoxTemplatePaths.CheckedItems) {
                for (int u = 0; u < templatePathsList.Count; u++) {
                    if (templatePathsList[u] == checkedPath.ToString()) {
                        templatePathsList.RemoveAt(u);
                    }
                }
            }

            // Rejoin with '|' and no leading separator, so ["A","B"] gives "A|B". An empty list
            // gives an empty string, which leaves the list box empty instead of holding one blank
            // entry.
            templatePaths = string.Empty;
            int count = 0;
            foreach (var templatePath in templatePathsList) {
                if (count == 0) {
                    templatePaths = templatePath;
                } else {
                    templatePaths = templatePaths + '|' + templatePath;
                }
                count++;
            }
            Settings.Default.templatePath = templatePaths;
            checkedListBoxTemplatePaths.Items.Clear();
            if (templatePaths != string.Empty) {
                checkedListBoxTemplatePaths.Items.AddRange(templatePaths.Split('|'));
            }
            // Deletions are saved at once, unlike additions, which wait for the form to close.
            Settings.Default.Save();
        }

        /// <summary>
        /// Deletes picture path(s) from settings when button clicked.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonDeletePicPathClick(object sender, EventArgs e) {
            var paths = Settings.Default.picPaths;
            // Same steps as the template deletion, applied to picture folders.
            var pathsList = paths.Split('|').ToList();

            foreach (var checkedPath in checkedListBoxPics.CheckedItems) {
                for (int u = 0; u < pathsList.Count; u++) {
                    if (pathsList[u] == checkedPath.ToString()) {
                        pathsList.RemoveAt(u);
                    }
                }
            }

            paths = string.Empty;
            int count = 0;
            foreach (var picPath in pathsList) {
                if (count == 0) {
                    paths = picPath;
                } else {
                    paths = paths + '|' + picPath;
                }
                count++;
            }
            Settings.Default.picPaths = paths;
            checkedListBoxPics.Items.Clear();
            if (paths != string.Empty) {
                checkedListBoxPics.Items.AddRange(paths.Split('|'));
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Select Shapes Master button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSelectSmClick(object sender, EventArgs e) {
            var ofd = new OpenFileDialog();
            // Prefills the dialog with the current entry so it opens at that file.
            if (textBoxShapesMaster.Text != "") {
                ofd.FileName = textBoxShapesMaster.Text;
            }
            var result = ofd.ShowDialog(this);
            if (result == DialogResult.OK) {
                // Same network path conversion as the folder pickers.
                if (!(ofd.FileName.StartsWith("\\"))) {
                    this.textBoxShapesMaster.Text = MappedDriveToUnc(ofd.FileName);
                } else {
                    this.textBoxShapesMaster.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Converts mapped drive to UNC path.
        /// </summary>
        /// <param name="mapPath">Mapped path, like Z:\test.txt</param>
        /// <returns>UNC path like \\server\folder\test.txt</returns>
        string MappedDriveToUnc(string mapPath) {
            try {
                // Each subkey under HKCU\Network is named by a mapped drive letter and holds the
                // share in RemotePath. A letter not found there returns the input unchanged. Any
                // failure, such as a missing key or a path shorter than three characters, also
                // returns it unchanged.
                using (var userRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"network")) {
                    foreach (var driveLetterKey in userRoot.GetSubKeyNames()) {
                        if (driveLetterKey.Equals(mapPath.Substring(0, 1), StringComparison.CurrentCultureIgnoreCase)) {
                            using (var driveNetworkKey = userRoot.OpenSubKey(driveLetterKey)) {
                                var uncpath = (string)driveNetworkKey.GetValue("RemotePath");
                                // Substring(3) drops the "Z:\" prefix, so "Z:\test.txt" with RemotePath
                                // "\\server\share" gives "\\server\share\test.txt".
                                return uncpath + '\\' + mapPath.Substring(3);
                            }
                        }
                    }
                }
                return mapPath;
            } catch (Exception) {
                return mapPath;
            }
        }

        /// <summary>
        /// Add to list Shapes Master button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonAddSmToListClick(object sender, EventArgs e) {
            // Unlike the folder lists, this list takes a file, and the file must already exist.
            if (textBoxShapesMaster.Text != ""
                    && System.IO.File.Exists(textBoxShapesMaster.Text)) {
                var exists = false;
                var listBoxItem = "";
                for (int u = 0; u < this.checkedListBoxSM.Items.Count; u++) {
                    listBoxItem = this.checkedListBoxSM.Items[u].ToString();
                    if (listBoxItem == this.textBoxShapesMaster.Text) {
                        exists = true;
                        break;
                    }
                }
                if (!exists) {
                    var shapesMaster = Settings.Default.shapesMaster;
                    // Only the four PowerPoint extensions are accepted, compared
                    // case-insensitively. Anything else shows a warning and returns before the
                    // setting or the list changes.
                    if (textBoxShapesMaster.Text.EndsWith(".ppt", StringComparison.CurrentCultureIgnoreCase)
                            || textBoxShapesMaster.Text.EndsWith(".pptx", StringComparison.CurrentCultureIgnoreCase)
                            || textBoxShapesMaster.Text.EndsWith(".pot", StringComparison.CurrentCultureIgnoreCase)
                            || textBoxShapesMaster.Text.EndsWith(".potx", StringComparison.CurrentCultureIgnoreCase)) {
                        if (!System.IO.File.Exists(textBoxShapesMaster.Text)) {
                            CreateShapesMaster(textBoxShapesMaster.Text);
                        }
                        if (shapesMaster != "") {
                            shapesMaster = shapesMaster + '|' + this.textBoxShapesMaster.Text;
                        } else {
                            shapesMaster = this.textBoxShapesMaster.Text;
                        }
                        Settings.Default.shapesMaster = shapesMaster;
                    } else {
                        MessageBox.Show(Resources.Please_select_a_PowerPoint_file_as_Shapes_Master_file_, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    this.checkedListBoxSM.Items.Clear();
                    // Rebuilt from the '|' separated setting, as with the folder lists, so display
                    // stays in step with what is stored.
                    this.checkedListBoxSM.Items.AddRange(shapesMaster.Split('|'));
                }
            } else if (textBoxShapesMaster.Text != "" && !System.IO.File.Exists(textBoxShapesMaster.Text)) {
                MessageBox.Show(Resources.The_file_you_have_choosen_does_not_exists_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates and adds Shapes Master ppt to path provided.
        /// </summary>
        /// <param name="path">Location to add ShapesMaster.Pttx</param>
        void CreateShapesMaster(string path) {
            try {
                var pptApplication = Globals.ThisAddIn.Application;
                // msoFalse creates the presentation without a window. Errors are shown to the user
                // and swallowed, so callers carry on whether or not the file was written.
                var pres = pptApplication.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoFalse);
                pres.SaveAs(path, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTrue);
                pres.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes checked Shaped Master path(s) from list when button clicked.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonDeleteSmClick(object sender, EventArgs e) {
            var paths = Settings.Default.shapesMaster;
            // Same steps as the template deletion, applied to the Shapes Master setting.
            var pathsList = paths.Split('|').ToList();

            foreach (var checkedPath in checkedListBoxSM.CheckedItems) {
                for (int u = 0; u < pathsList.Count; u++) {
                    if (pathsList[u] == checkedPath.ToString()) {
                        pathsList.RemoveAt(u);
                    }
                }
            }

            paths = string.Empty;
            int count = 0;
            foreach (var masterPath in pathsList) {
                if (count == 0) {
                    paths = masterPath;
                } else {
                    paths = paths + '|' + masterPath;
                }
                count++;
            }
            Settings.Default.shapesMaster = paths;
            checkedListBoxSM.Items.Clear();
            if (paths != string.Empty) {
                checkedListBoxSM.Items.AddRange(paths.Split('|'));
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Create Shapes Master button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonCreateSmClick(object sender, EventArgs e) {
            var sfd = new SaveFileDialog();
            sfd.Title = Resources.Select_the_path_where_to_save_the_ShapesMaster_file_;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = ".pptx";
            sfd.FileName = "ShapesMaster";
            sfd.Filter = "*.pptx|*.pptx|*.ppt|*.ppt";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK) {
                // Reuses the add handler so the new file passes the same existence, duplicate and
                // extension checks. If creation failed, that handler reports the file as missing.
                CreateShapesMaster(sfd.FileName);
                textBoxShapesMaster.Text = sfd.FileName;
                buttonAddSMToList.PerformClick();
            }
        }
    }
}
