/*
 * Drives a PowerPoint ribbon tab that inserts pictures from configured folders and shapes from
 * master presentations, with most groups gated by a license check. On load it starts a background
 * license validation that shows or hides the main groups, runs the caching routines and may check
 * for updates. The two galleries fill themselves each time they open: each splits a '|'-separated
 * setting into paths, mirrors network files into a cache folder under the temp path, applies an
 * optional case-insensitive filter and sorts the items. Gallery items carry the file path, and for
 * shapes the slide number, in their tips, which the click handlers read back to insert content.
 * The remaining handlers open dialogs, reset filters, import or export user settings as XML, clear
 * the cache, save templates and extract a selected picture.
 */
using Microsoft.Office.Tools.Ribbon;
using System;
using System.IO;
using WinFormsAppCS;
using elneRa.Properties;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using System.Drawing;
using System.Linq;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Core;
using elneRa.customsettings;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Configuration;

namespace elneRa
{
    public partial class Ribbon : RibbonBase, IWin32Window
    {
        /// <summary>
        /// Container for designer-created components; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// group1, group3, group4 and groupAdmin are shown or hidden together by ActivateGroups and
        /// DeactivateGroups according to the license state; group2 is not touched by either.
        /// </summary>
        internal RibbonGroup group1;
        internal RibbonGroup group2;
        internal RibbonButton button1;
        internal RibbonGroup group3;
        /// <summary>
        /// Picture gallery: each item's ScreenTip holds the full path of the picture file, which
        /// Gallery1Click reads back to insert it.
        /// </summary>
        internal RibbonGallery picBrowser;
        /// <summary>
        /// Shape gallery: each item's ScreenTip is the configured master path plus '|' and a
        /// 1-based slide number, and its SuperTip is the path of the presentation actually opened,
        /// which is a cached copy for network masters.
        /// </summary>
        internal RibbonGallery shapeBrowser;
        internal RibbonButton button4;
        internal RibbonGroup groupAdmin;
        internal RibbonButton buttonAddShapeToMaster;
        internal RibbonSeparator separator1;
        internal RibbonBox box1;
        internal RibbonBox box2;
        internal RibbonButton buttonPictureFilter;
        /// <summary>
        /// Shows the current picture filter; set by Group3DialogLauncherClick and reset by
        /// ButtonPictureFilterResetClick.
        /// </summary>
        internal RibbonLabel labelPictureFilter;
        internal RibbonButton buttonPictureFilterReset;
        internal RibbonButton buttonShapeFilter;
        /// <summary>
        /// Shows the current shape filter; set by Group3DialogLauncherClick and reset by
        /// ButtonResetShapeFilterClick.
        /// </summary>
        internal RibbonLabel labelShapeFilter;
        internal RibbonButton buttonResetShapeFilter;
        internal RibbonButton buttonEveryStockPhoto;
        internal RibbonSeparator separator4;
        internal RibbonButton buttonConfig;
        internal RibbonLabel label1;
        internal RibbonLabel label3;
        internal RibbonLabel label2;
        internal RibbonLabel label5;
        internal RibbonLabel label6;
        internal RibbonLabel label7;
        internal RibbonLabel label8;
        internal RibbonLabel label9;
        internal RibbonLabel label11;
        internal RibbonLabel label13;
        internal RibbonLabel label14;
        internal RibbonButton buttonImportConfig;
        internal RibbonButton buttonExportConfig;
        internal RibbonButton buttonActivation;
        internal RibbonLabel label10;
        internal RibbonMenu menu1;
        internal RibbonButton buttonSavePresToTempPath;
        internal RibbonButton buttonDeleteCache;
        internal RibbonButton buttonUpdate;
        internal RibbonButton buttonEditTemplate;
        internal RibbonButton buttonSaveChanges;
        internal RibbonGroup group4;
        internal RibbonLabel label4;
        internal RibbonSeparator separator2;
        internal RibbonLabel label12;
        internal RibbonButton buttonExtractPicture;

        /// <summary>
        /// Builds the ribbon through the add-in's ribbon factory and lets the designer code create
        /// the controls.
        /// </summary>
        public Ribbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases designer components only on explicit disposal, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Implements IWin32Window so the ribbon can act as owner window of dialogs, as
        /// ButtonImportConfigClick does with its file dialog.
        /// </summary>
        public IntPtr Handle { get; private set; }

        /// <summary>
        /// Runs when the ribbon loads: fills in a default customer name, starts license validation
        /// in the background and, unless the stored license state is "false", offers folder setup,
        /// runs the caches and the optional update check.
        /// </summary>
        private void RibbonLoad(object sender, RibbonUIEventArgs e)
        {
            // The customer name is passed to key validation as registration data, so it gets a
            // placeholder before the validation thread starts.
            if (string.IsNullOrEmpty(Properties.Settings.Default.customerName))
            {
                Properties.Settings.Default.customerName = "noname";
            }

            // Validation runs on its own thread and can change validLicense and the group
            // visibility later; the check below does not wait for it and reads whatever value is
            // stored at this moment.
            BeginLicenseValidation();

            // Only the exact string "false" takes the else branch and hides the groups.
            if (Properties.Settings.Default.validLicense != "false")
            {
                // When AskForStandardFolders is false and either the picture paths or the template
                // path is empty, the folder setup form is shown before caching; ActivateGroups
                // repeats this same check.
                if (!Properties.Settings.Default.AskForStandardFolders)
                {
                    if (Properties.Settings.Default.picPaths == string.Empty || Properties.Settings.Default.templatePath == string.Empty)
                    {
                        FormCreateStandardFolders frm = new FormCreateStandardFolders();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }

                //create the cache for the pictures
                special.Caching.DoPictureCaching();

                // The shape master cache is built right after the picture cache, and both run on
                // every load whose license state is not "false".
                special.Caching.DoSMCaching();

                if (Properties.Settings.Default.UpdateCheckOnStartup)
                {
                    // Startup passes true here, while the Update button passes false.
                    special.UpdateApi.CheckForUpdates(true);
                }
            }
            else
            {
                DeactivateGroups();
            }
        }

        /// <summary>
        /// Hides the four license-gated groups; used at load and whenever validation or activation
        /// leaves the license invalid.
        /// </summary>
        private void DeactivateGroups()
        {
            this.group1.Visible = false;
            this.group3.Visible = false;
            this.group4.Visible = false;
            this.groupAdmin.Visible = false;
        }

        /// <summary>
        /// Shows the license-gated groups and, like RibbonLoad, offers the standard folder setup
        /// while a required path is still empty, so a later activation gets the same first-run
        /// setup.
        /// </summary>
        private void ActivateGroups()
        {
            this.group1.Visible = true;
            this.group3.Visible = true;
            this.group4.Visible = true;
            this.groupAdmin.Visible = true;

            if (!Properties.Settings.Default.AskForStandardFolders)
            {
                if (Properties.Settings.Default.picPaths == string.Empty || Properties.Settings.Default.templatePath == string.Empty)
                {
                    FormCreateStandardFolders frm = new FormCreateStandardFolders();
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// The thread object is created under a lock on the ribbon and started after the lock is
        /// released; RibbonLoad continues without waiting for it.
        /// </summary>
        private void BeginLicenseValidation()
        {
            System.Threading.Thread t;
            lock (this)
            {
                t = new System.Threading.Thread(LicenseValidationThread);
            }
            t.Start();
        }

        /// <summary>
        /// Rechecks the stored license in two steps: the key is first checked against the key
        /// template and customer name, then the licensing client checks it together with the
        /// hardware id and activation key. If any of the three stored values is empty nothing
        /// happens and the groups stay as RibbonLoad left them.
        /// </summary>
        private void LicenseValidationThread(object param)
        {
            // validate the license again on startup
            if (!string.IsNullOrEmpty(Properties.Settings.Default.activationKey) && !string.IsNullOrEmpty(Properties.Settings.Default.activationHardwareId) && !string.IsNullOrEmpty(Properties.Settings.Default.LicenseKey))
            {
                // create key validators with the same key template used in the key creation utility
                SoftActivate.Licensing.KeyValidator keyValidator = new SoftActivate.Licensing.KeyValidator(MainForm.CreateLicenseKeyTemplate());

                // set key value
                keyValidator.SetKey(Properties.Settings.Default.LicenseKey);

                // as the customer name is also included in the key, we need to provide it when licensing is on
                keyValidator.SetValidationData("RegistrationName", Properties.Settings.Default.customerName);

                // validate the key
                if (keyValidator.IsKeyValid())
                {
                    // Built only after the key itself passed; it receives the validation data the
                    // validator derived from the key and customer name.
                    SoftActivate.Licensing.LicensingClient lc = new SoftActivate.Licensing.LicensingClient(MainForm.CreateLicenseKeyTemplate(), Properties.Settings.Default.LicenseKey, keyValidator.QueryValidationData(null), Properties.Settings.Default.activationHardwareId, Properties.Settings.Default.activationKey);

                    if (lc.IsLicenseValid())
                    {
                        // The license state is stored as the string "true" or "false", which
                        // RibbonLoad and the activation handlers compare against.
                        Properties.Settings.Default.validLicense = "true";
                        ActivateGroups();
                    }
                    else
                    {
                        // Failure marks the license invalid and hides the groups before prompting,
                        // so the gated groups stay hidden while the activation form is open.
                        Properties.Settings.Default.validLicense = "false";
                        DeactivateGroups();
                        MessageBox.Show(Resources.You_did_not_activate_the_Aphrodite_AddIn_yet__Please_activate_in_the_following_form_, "Aphrodite Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        MainForm frm = new MainForm();
                        frm.ShowDialog();
                        frm.Dispose();

                        // The activation form can set validLicense; the value after the form
                        // closes decides whether the groups come back.
                        if (Properties.Settings.Default.validLicense == "true")
                        {
                            ActivateGroups();
                        }
                        else
                        {
                            DeactivateGroups();
                        }
                    }
                }
                else
                {
                    // An invalid key is handled the same way as a failed license check: mark
                    // invalid, hide, prompt, then re-read the state the form left.
                    Properties.Settings.Default.validLicense = "false";
                    DeactivateGroups();
                    MessageBox.Show(Resources.You_did_not_activate_the_Aphrodite_AddIn_yet__Please_activate_in_the_following_form_, "Aphrodite Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MainForm frm = new MainForm();
                    frm.ShowDialog();
                    frm.Dispose();

                    if (Properties.Settings.Default.validLicense == "true")
                    {
                        ActivateGroups();
                    }
                    else
                    {
                        DeactivateGroups();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the template chooser when a template path is configured; otherwise warns and opens
        /// configuration on its templates tab.
        /// </summary>
        private void Button1Click(object sender, RibbonControlEventArgs e)
        {
            if (Properties.Settings.Default.templatePath != string.Empty)
            {
                FormOpen frm = new FormOpen(false);
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show(Resources.There_is_no_template_path_set_ + System.Environment.NewLine + System.Environment.NewLine + Resources.Please_define_in_the_following_form_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                FormConfiguration frm = new FormConfiguration("tabTemplates");
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Inserts the chosen picture into the slide of the current selection, using the full path
        /// stored in the item's ScreenTip.
        /// </summary>
        private void Gallery1Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Presentation presentation = Globals.ThisAddIn.Application.ActivePresentation;
            if (presentation != null)
            {
                // The target is the slide holding the window's current selection, not necessarily
                // the first slide.
                int slideIndex = Globals.ThisAddIn.Application.ActiveWindow.Selection.SlideRange.SlideIndex;
                Slide slide = presentation.Slides[slideIndex];
                Shapes shapes = slide.Shapes;
                // The picture is embedded rather than linked (LinkToFile false, SaveWithDocument
                // true), placed at the top-left corner, and -1 for width and height keeps its own
                // size.
                shapes.AddPicture(picBrowser.SelectedItem.ScreenTip, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 0, 0, -1, -1);
                slide.Select();
            }
        }

        /// <summary>
        /// Fills the picture gallery each time it opens: every folder in picPaths is scanned,
        /// network files are served from a copy under the temp folder, non-pictures are skipped,
        /// the optional filter is applied and the items are sorted by file name.
        /// </summary>
        private void Gallery1ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            //show progress bar
            FormPictureGalleryLoadProgressBar feedFrm = new FormPictureGalleryLoadProgressBar();

            // The progress form is shown modelessly so the scan can keep updating its bar; it is
            // closed at the end of the method.
            feedFrm.Show();

            // Items are rebuilt from scratch each time, so changes in the folders or the filter
            // appear on the next opening.
            picBrowser.Items.Clear();

            if (Properties.Settings.Default.picPaths != string.Empty)
            {
                Cursor.Current = Cursors.WaitCursor;

                List<RibbonDropDownItem> pictures = new List<RibbonDropDownItem>();
                // picPaths holds several folders separated by '|'; for example
                // "C:\Pics|\\srv\share\pics" gives two folders.
                string[] picPaths = Properties.Settings.Default.picPaths.Split('|');

                foreach (string picPath in picPaths)
                {
                    // Paths starting with a backslash are treated as network paths and may prompt
                    // for credentials, while local folders are only tested for existence. An
                    // unreachable folder is reported and skipped, and the others still load.
                    if (picPath.StartsWith(@"\") ? NetworkPathNotReachable(picPath, false) : !Directory.Exists(picPath))
                    {
                        MessageBox.Show(Resources.Could_not_reach_ + picPath + System.Environment.NewLine + System.Environment.NewLine + Resources.Will_skip_this_folder_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    feedFrm.progressBar1.Minimum = 0;
                    // The bar counts every file in the folder, pictures or not, and restarts at
                    // zero for each folder.
                    feedFrm.progressBar1.Maximum = Directory.GetFiles(picPath).Length;
                    feedFrm.progressBar1.Value = 0;

                    int feedCounter = 1;

                    foreach (string file in Directory.GetFiles(picPath))
                    {
                        feedFrm.progressBar1.Value = feedCounter++;

                        string pictureFile;

                        // Network files are mirrored under the temp folder so the gallery reads
                        // them from local disk.
                        if (file.StartsWith(@"\"))
                        {
                            FileInfo sourceFile = new FileInfo(file);
                            string filename = sourceFile.Name;
                            // Removing the first two characters drops the leading double
                            // backslash: for "\\srv\share\pics\a.png" the directory
                            // "\\srv\share\pics" becomes "srv\share\pics" and the cache file is
                            // <temp>\elneRa\srv\share\pics\a.png.
                            string path = sourceFile.DirectoryName.Remove(0, 2);

                            FileInfo cachedFile = new FileInfo(Path.GetTempPath() + "elneRa\\" + path + "\\" + filename);

                            if (File.Exists(cachedFile.FullName))
                            {
                                // A cached copy is refreshed only when its size differs from the
                                // source; a changed file of equal size keeps the old copy.
                                if (sourceFile.Length != cachedFile.Length)
                                {
                                    pictureFile = special.Caching.CopyImageToTemp(file, cachedFile.FullName);
                                }
                                else
                                {
                                    pictureFile = cachedFile.FullName;
                                }
                            }
                            else
                            {
                                // Files without a cached copy are tested before copying, so
                                // non-pictures are never copied into the cache.
                                if (!special.Caching.CheckIfPicture(file))
                                {
                                    //this file is not a picture - its some other file type, skip
                                    continue;
                                }
                                else
                                {
                                    // Each level of the mirrored path is created in turn under
                                    // <temp>\elneRa, so the cache keeps the share's folder
                                    // structure.
                                    string[] folderLevels = path.Split('\\');
                                    string target = Path.GetTempPath() + "elneRa";

                                    if (!Directory.Exists(target))
                                    {
                                        Directory.CreateDirectory(target);
                                    }

                                    //create folders if they do not exist
                                    foreach (string folder in folderLevels)
                                    {
                                        target = target + "\\" + folder;
                                        if (!Directory.Exists(target))
                                        {
                                            Directory.CreateDirectory(target);
                                        }
                                    }

                                    pictureFile = special.Caching.CopyImageToTemp(file, cachedFile.FullName);
                                }
                            }
                        }
                        else
                        {
                            // Local files are used in place and only need to pass the picture
                            // test.
                            if (!special.Caching.CheckIfPicture(file))
                            {
                                //this file is not a picture - its some other file type, skip
                                continue;
                            }

                            pictureFile = file;
                        }

                        // The filter is a case-insensitive substring test on the full path of the
                        // file actually used, which for network pictures is the cache path; for
                        // example the filter "logo" matches "C:\Pics\Logo_blue.png".
                        if (Properties.Settings.Default.pictureFilter != string.Empty)
                        {
                            FileInfo fi = new FileInfo(pictureFile);

                            if (fi.FullName.ToUpperInvariant().Contains(Properties.Settings.Default.pictureFilter.ToUpperInvariant()))
                            {
                                pictures.Add(CreatePicGalleryItem(fi));
                            }
                        }
                        else
                        {
                            pictures.Add(CreatePicGalleryItem(new FileInfo(pictureFile)));
                        }
                    }
                } // END FOR EACH OF MULTIPLE PIC STOCKS

                // Sorting is by item label, which is the file name, across all folders together;
                // CompareTo uses the current culture.
                pictures.Sort((item1, item2) => item1.Label.CompareTo(item2.Label));

                foreach (RibbonDropDownItem rddi in pictures)
                {
                    picBrowser.Items.Add(rddi);
                }

                Cursor.Current = Cursors.Default;

                // An empty gallery is reported with one message covering both causes: no pictures
                // at all, or none matching the filter.
                if (picBrowser.Items.Count == 0)
                {
                    MessageBox.Show(Resources.No_pictures_found_ + System.Environment.NewLine + System.Environment.NewLine + Resources.Either_your_picture_path_does_not_contain_pictures_or_there_is_no_picture_named_with_the_given_filter_keyword_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // With no picture folders configured, the configuration form opens on its pictures
                // tab.
                MessageBox.Show(Resources.There_are_no_picture_paths_set_ + System.Environment.NewLine + System.Environment.NewLine + Resources.Please_define_in_the_following_form_, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormConfiguration frm = new FormConfiguration("tabPictures");
                frm.ShowDialog();
                frm.Dispose();
            }

            feedFrm.Close();
            feedFrm.Dispose();
        }

        /// <summary>
        /// Creates one gallery item: the image is decoded from a read-only stream and copied into a
        /// new Bitmap, so the item keeps no tie to the stream, which closes at the end of the using
        /// blocks; the label is the file name and the ScreenTip the full path.
        /// </summary>
        private RibbonDropDownItem CreatePicGalleryItem(FileInfo file)
        {
            RibbonDropDownItem item = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();

            using (var fs = new System.IO.FileStream(file.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (var image = Bitmap.FromStream(fs))
            {
                item.Image = new Bitmap(image);
            }

            item.Label = file.Name;
            item.ScreenTip = file.FullName;
            return item;
        }

        /// <summary>
        /// Inserts the shapes of one master slide into the current slide: the master is opened
        /// without a window, every shape except the first is copied and pasted, and the master is
        /// closed again.
        /// </summary>
        private void ShapeBrowserClick(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Presentation presentation = Globals.ThisAddIn.Application.ActivePresentation;

            if (presentation != null)
            {
                int slideIndex = Globals.ThisAddIn.Application.ActiveWindow.Selection.SlideRange.SlideIndex;
                Slide targetSlide = presentation.Slides[slideIndex];
                Shapes targetShapes = targetSlide.Shapes;

                // The ScreenTip has the form "<master path>|<slide number>", so the second part is
                // the 1-based slide number; "\\srv\m\shapes.pptx|4" gives slide 4.
                string[] fullnameIndex = shapeBrowser.SelectedItem.ScreenTip.Split('|');
                Microsoft.Office.Interop.PowerPoint.Presentation master = null;

                try
                {
                    // The SuperTip holds the path that was opened when the gallery was filled,
                    // which for network masters is the cached copy; it is opened not read-only and
                    // without a window.
                    master = Globals.ThisAddIn.Application.Presentations
                    .Open(shapeBrowser.SelectedItem.SuperTip, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);

                    int sourceSlideIndex = Convert.ToInt32(fullnameIndex[1]);
                    Slide sourceSlide = master.Slides[sourceSlideIndex];

                    // Answering Yes copies the source slide's color scheme onto the target slide
                    // before the shapes are pasted.
                    DialogResult dialogResult = MessageBox.Show(Resources.Do_you_want_to_use_the_color_scheme_of_the_original_shapes_, Resources.Import_color_scheme, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {
                        targetSlide.ColorScheme = sourceSlide.ColorScheme;
                    }

                    int feedCounter = 1;

                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in sourceSlide.Shapes)
                    {
                        // The first shape of a master slide is skipped; the gallery loader reads
                        // its text as the slide's name and filter text.
                        if (feedCounter == 1)
                        {
                            //this is the text placeholder
                            feedCounter++;
                        }
                        else
                        {
                            // A shape that fails to copy or paste is left out, and the remaining
                            // shapes still get pasted.
                            try
                            {
                                shape.Copy();
                                targetShapes.Paste();
                            }
                            catch (Exception)
                            {
                                //shape could not be copied
                            }
                        }
                    }

                    // The master is closed before the target slide is selected again.
                    master.Close();

                    targetSlide.Select();

                }
                catch (Exception ex)
                {
                    // Any failure reports its message, tries to close the master and leaves the
                    // current slide as it is; the inner try keeps a failing Close, including one
                    // on a master that never opened, from raising a second error.
                    MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        master.Close();
                    }
                    catch (Exception)
                    { }
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the shape gallery: each master file in shapesMaster is opened without a window,
        /// and every slide whose first shape has a text frame becomes an item, optionally filtered
        /// by that text; slides without one are listed in a message per file.
        /// </summary>
        private void ShapeBrowserItemsLoading(object sender, RibbonControlEventArgs e)
        {
            //show progress bar
            FormPictureGalleryLoadProgressBar feedFrm = new FormPictureGalleryLoadProgressBar();
            feedFrm.Show();

            feedFrm.progressBar1.Minimum = 0;

            shapeBrowser.Items.Clear();

            List<RibbonDropDownItem> shapes = new List<RibbonDropDownItem>();

            if (Properties.Settings.Default.shapesMaster != string.Empty)
            {
                Cursor.Current = Cursors.WaitCursor;

                bool invalidSlideInFile = false;

                // shapesMaster holds master presentation paths separated by '|'; each entry is a
                // file, not a folder.
                string[] shapePaths = Properties.Settings.Default.shapesMaster.Split('|');
                for (int i = 0; i < shapePaths.Length; i++)
                {
                    string file = shapePaths[i];

                    if (file.StartsWith(@"\"))
                    {
                        // Network masters must be readable as files; unreachable ones are reported
                        // and skipped.
                        if (NetworkPathNotReachable(file, true))
                        {
                            MessageBox.Show(Resources.Could_not_reach_ + file + System.Environment.NewLine + System.Environment.NewLine + Resources.Will_skip_this_folder_);
                            continue;
                        }
                        FileInfo sourceFile = new FileInfo(file);
                        string filename = sourceFile.Name;
                        // As in the picture gallery, the leading double backslash is dropped to
                        // build the cache path, so "\\srv\m\shapes.pptx" is cached as
                        // <temp>\elneRa\srv\m\shapes.pptx.
                        string path = sourceFile.DirectoryName.Remove(0, 2);

                        FileInfo cachedFile = new FileInfo(Path.GetTempPath() + "elneRa\\" + path + "\\" + filename);

                        if (File.Exists(cachedFile.FullName))
                        {
                            // The cached master is replaced only when its size differs from the
                            // source.
                            if (sourceFile.Length != cachedFile.Length)
                            {
                                file = special.Caching.CopyImageToTemp(file, cachedFile.FullName);
                            }
                            else
                            {
                                file = cachedFile.FullName;
                            }
                        }
                        else
                        {
                            string[] folderLevels = path.Split('\\');
                            string target = Path.GetTempPath() + "elneRa";

                            if (!Directory.Exists(target))
                            {
                                Directory.CreateDirectory(target);
                            }

                            //create folders if they do not exist
                            foreach (string folder in folderLevels)
                            {
                                target = target + "\\" + folder;

                                if (!Directory.Exists(target))
                                {
                                    Directory.CreateDirectory(target);
                                }
                            }

                            // The same copy routine is used for presentation files; its return
                            // value becomes the file that is opened.
                            file = special.Caching.CopyImageToTemp(file, cachedFile.FullName);
                        }
                    }

                    // Local entries arrive here unchanged; a missing file is skipped without a
                    // message.
                    if (File.Exists(file))
                    {
                        Microsoft.Office.Interop.PowerPoint.Presentation master = null;
                        try
                        {
                            master = Globals.ThisAddIn.Application.Presentations
                            .Open(file, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);

                            // The progress bar is rescaled for each master to its slide count.
                            feedFrm.progressBar1.Maximum = master.Slides.Count;
                            feedFrm.progressBar1.Value = 0;

                            string wrongSlides = "";
                            // The invalid-slide flag and list are reset for each master, so each
                            // message names only that file's slides.
                            invalidSlideInFile = false;

                            for (int j = 0; j < master.Slides.Count; j++)
                            {
                                feedFrm.progressBar1.Value = j + 1;

                                // Slides are 1-based in PowerPoint, hence j + 1. A slide counts as
                                // valid when its first shape has a text frame, and that text is
                                // what the filter searches.
                                if (master.Slides[j + 1].Shapes[1].HasTextFrame == Office.MsoTriState.msoTrue)
                                {
                                    if (Properties.Settings.Default.shapeFilter != string.Empty)
                                    {
                                        string filterText = master.Slides[j + 1].Shapes[1].TextFrame.TextRange.Text;

                                        // Case-insensitive substring match on the first shape's
                                        // text; the filter "arrow" matches "Arrow right".
                                        if (filterText.ToUpperInvariant().Contains(Properties.Settings.Default.shapeFilter.ToUpperInvariant()))
                                        {
                                            // The item keeps the configured path shapePaths[i],
                                            // not the cached one, for its ScreenTip.
                                            shapes.Add(CreateGalleryItem(master, j, shapePaths[i]));
                                        }
                                    }
                                    else
                                    {
                                        shapes.Add(CreateGalleryItem(master, j, shapePaths[i]));
                                    }
                                }
                                else
                                {
                                    invalidSlideInFile = true;

                                    // Invalid slide numbers are collected as a comma-separated
                                    // list; slides 3 and 7 give "3, 7".
                                    int wrongSlideIndex = j + 1;

                                    if (wrongSlides == "")
                                    {
                                        wrongSlides = wrongSlideIndex.ToString();
                                    }
                                    else
                                    {
                                        wrongSlides = wrongSlides + ", " + wrongSlideIndex.ToString();
                                    }
                                }
                            }

                            // The name is read before Close because the message below is shown
                            // after the master is closed.
                            string masterName = master.FullName;

                            master.Close();

                            if (invalidSlideInFile)
                            {
                                MessageBox.Show(Resources.One_or_more_slides_of_your_master_don_t_have_the_right_format_ + System.Environment.NewLine + System.Environment.NewLine + "Master: " + masterName + System.Environment.NewLine + "Invalid slides: " + wrongSlides, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error in one master, such as a slide with no shapes when
                            // Shapes[1] is read, shows its message, closes that master and moves
                            // on to the next entry; items already added from it stay in the list.
                            MessageBox.Show(ex.Message);
                            if (master != null)
                            {
                                master.Close();
                            }
                        }
                    }
                }

                // Sorting by ScreenTip groups items by master path and orders slide numbers as
                // text, so "m.pptx|10" comes before "m.pptx|2".
                shapes.Sort((item1, item2) => item1.ScreenTip.CompareTo(item2.ScreenTip));

                foreach (RibbonDropDownItem rddi in shapes)
                {
                    shapeBrowser.Items.Add(rddi);
                }

                Cursor.Current = Cursors.Default;

                if (shapeBrowser.Items.Count == 0)
                {
                    // Shown once after all masters are processed, covering both an empty master
                    // and a filter that matched nothing.
                    MessageBox.Show(Resources.No_shapes_found_ + System.Environment.NewLine + System.Environment.NewLine + Resources.Either_your_master_does_not_contain_shapes_or_there_is_no_shape_named_with_the_given_filter_keyword_);
                }
            }
            else
            {
                // With no master configured, the configuration form opens on its shapes master
                // tab.
                MessageBox.Show(Resources.There_is_no_shapes_master_set_ + System.Environment.NewLine + System.Environment.NewLine + Resources.Please_define_in_the_following_form_, "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                FormConfiguration frm = new FormConfiguration("tabShapesMaster");
                frm.ShowDialog();
                frm.Dispose();
            }

            feedFrm.Close();
            feedFrm.Dispose();
        }

        /// <summary>
        /// Returns true when a network file or folder stays unreachable. On the first failure it
        /// shows a form asking for credentials, then tries again through a UNCAccess object built
        /// from the netUserName, netDomain and netPass settings.
        /// </summary>
        private bool NetworkPathNotReachable(string fileOrPath, bool isFile)
        {
            if (isFile)
            {
                FileInfo fileInfo = new FileInfo(fileOrPath);
                try
                {
                    // Reading Length throws when the file cannot be reached or does not exist, and
                    // that exception is what leads to the credential prompt.
                    long length = fileInfo.Length;
                    return false;
                }
                catch (Exception)
                {
                    special.FormGetUserData formUser = new special.FormGetUserData(fileInfo.DirectoryName, System.Environment.UserName, System.Environment.UserDomainName);
                    formUser.ShowDialog();
                    formUser.Dispose();

                    try
                    {
                        special.UNCAccess uncAccess = new special.UNCAccess(fileInfo.DirectoryName, Properties.Settings.Default.netUserName, Properties.Settings.Default.netDomain, Properties.Settings.Default.netPass);
                        // The password setting is blanked once the connection object has been
                        // created; it is not saved in this method.
                        Properties.Settings.Default.netPass = "";
                        long length = fileInfo.Length;
                        return false;
                    }
                    catch (Exception)
                    {
                        // A failure on the retry, whether creating the connection or reading the
                        // file, counts as unreachable.
                        return true;
                    }
                }
            }
            else
            {
                // For folders Directory.Exists returns false instead of throwing, so the same test
                // is used before and after connecting.
                if (Directory.Exists(fileOrPath))
                {
                    return false;
                }
                else
                {
                    special.FormGetUserData formUser = new special.FormGetUserData(fileOrPath, System.Environment.UserName, System.Environment.UserDomainName);
                    formUser.ShowDialog();
                    formUser.Dispose();

                    try
                    {
                        special.UNCAccess uncAccess = new special.UNCAccess(fileOrPath, Properties.Settings.Default.netUserName, Properties.Settings.Default.netDomain, Properties.Settings.Default.netPass);
                        Properties.Settings.Default.netPass = "";
                        if (Directory.Exists(fileOrPath))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Renders slide i + 1 of an open master as a thumbnail item, with i zero-based: the slide
        /// is exported as a uniquely named 150 by 112 PNG in the temp folder, copied into memory,
        /// and the file is deleted.
        /// </summary>
        private RibbonDropDownItem CreateGalleryItem(Microsoft.Office.Interop.PowerPoint.Presentation master, int i, string originalFullName)
        {
            RibbonDropDownItem item = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();

            string path = Path.GetTempPath() + @"elneRa";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // A new GUID per export keeps thumbnails from colliding in the shared temp folder.
            string filename = string.Format("{0}.png", System.Guid.NewGuid());
            string tempFileAndPath = Path.Combine(path, filename);

            if (!File.Exists(tempFileAndPath))
            {
                master.Slides[i + 1].Export(tempFileAndPath, "PNG", 150, 112);
            }

            Image feedImg;
            // Image.FromFile holds the file open until disposed, so the picture is copied into a
            // new Bitmap first; only then can the file be deleted.
            using (Image exported = Image.FromFile(tempFileAndPath))
            {
                feedImg = new Bitmap(exported);
            }

            File.Delete(tempFileAndPath);

            item.Image = feedImg;
            // With i = 3 and originalFullName "\\srv\m\shapes.pptx" the ScreenTip becomes
            // "\\srv\m\shapes.pptx|4"; ShapeBrowserClick splits this back to reach slide 4, and
            // the SuperTip names the file it opens.
            item.ScreenTip = originalFullName + "|" + (i + 1);
            item.SuperTip = master.FullName;

            return item;
        }

        private void Button4Click(object sender, RibbonControlEventArgs e)
        {
            InfoBox fInfo = new InfoBox();
            fInfo.ShowDialog();
            fInfo.Dispose();
        }

        private void ButtonAddShapeToMasterClick(object sender, RibbonControlEventArgs e)
        {
            FormAddShapesToMaster f = new FormAddShapesToMaster();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// The picture gallery reads the pictureFilter setting each time it loads, so a changed
        /// filter applies on the next opening.
        /// </summary>
        private void ButtonPictureFilterClick(object sender, RibbonControlEventArgs e)
        {
            FormPictureFilter f = new FormPictureFilter();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Clearing and saving the filter makes the next picture gallery load list every picture;
        /// the label shows the none text.
        /// </summary>
        private void ButtonPictureFilterResetClick(object sender, RibbonControlEventArgs e)
        {
            Properties.Settings.Default.pictureFilter = "";
            Properties.Settings.Default.Save();
            labelPictureFilter.Label = Properties.Resources.Current__none;
        }

        /// <summary>
        /// Same reset for the shape filter, which the shape gallery reads on its next load.
        /// </summary>
        private void ButtonResetShapeFilterClick(object sender, RibbonControlEventArgs e)
        {
            Properties.Settings.Default.shapeFilter = "";
            Properties.Settings.Default.Save();
            labelShapeFilter.Label = Properties.Resources.Current__none;
        }

        /// <summary>
        /// Copies non-empty filter values into the labels; an empty filter leaves the label's
        /// current text unchanged.
        /// </summary>
        private void Group3DialogLauncherClick(object sender, RibbonControlEventArgs e)
        {
            if (Properties.Settings.Default.pictureFilter != string.Empty)
            {
                labelPictureFilter.Label = Properties.Settings.Default.pictureFilter;
            }

            if (Properties.Settings.Default.shapeFilter != string.Empty)
            {
                labelShapeFilter.Label = Properties.Settings.Default.shapeFilter;
            }
        }

        private void ButtonShapeFilterClick(object sender, RibbonControlEventArgs e)
        {
            FormShapeFilter f = new FormShapeFilter();
            f.ShowDialog();
            f.Dispose();
        }

        private void ButtonEveryStockPhotoClick(object sender, RibbonControlEventArgs e)
        {
            FormEveryStockPhoto f = new FormEveryStockPhoto();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Opens configuration on the templates tab, the same tab Button1Click uses when no
        /// template path is set.
        /// </summary>
        private void ButtonConfigClick(object sender, RibbonControlEventArgs e)
        {
            FormConfiguration frm = new FormConfiguration("tabTemplates");
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Imports user settings from an XML file laid out like the export,
        /// configuration/userSettings/&lt;settings type name&gt;/setting. Each setting element
        /// whose name attribute matches a settings property overwrites that property and is saved
        /// at once.
        /// </summary>
        private void ButtonImportConfigClick(object sender, RibbonControlEventArgs e)
        {
            DialogResult result1 = MessageBox.Show(Resources.Select_the_config_file_you_want_to_import_in_the_following_form_, Resources.Import, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result1 == DialogResult.OK)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                DialogResult result = dlg.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    try
                    {
                        XDocument doc;
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // DTD processing is prohibited and no resolver is set, so the reader does
                        // not process DTDs or fetch external resources.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(dlg.FileName, readerSettings))
                        {
                            doc = XDocument.Load(reader);
                        }

                        // A missing element along this path throws a NullReferenceException, which
                        // the catch below reports as a wrong file format.
                        var settings = doc.Element("configuration").Element("userSettings").Element(typeof(Properties.Settings).FullName).Elements("setting");

                        // Iterate the setting elements and update them
                        foreach (var setting in settings)
                        {
                            foreach (SettingsProperty entry in Properties.Settings.Default.Properties)
                            {
                                // Match the setting name
                                if (setting.Attribute("name").Value == entry.Name)
                                {
                                    // All other settings receive the element text as a string;
                                    // assigning it to a property of another type throws, and
                                    // settings saved before that point stay changed.
                                    if (entry.Name != "AskForStandardFolders" && entry.Name != "UpdateCheckOnStartup")
                                    {
                                        Properties.Settings.Default[entry.Name] = setting.Value;
                                        Properties.Settings.Default.Save();
                                    }
                                    else
                                    {
                                        // The two boolean settings are set only for the exact
                                        // texts "True" and "False", which is how bool.ToString
                                        // writes them on export; any other text leaves the setting
                                        // unchanged.
                                        if (entry.Name == "AskForStandardFolders")
                                        {
                                            switch (setting.Value)
                                            {
                                                case "False":
                                                    Properties.Settings.Default[entry.Name] = false;
                                                    Properties.Settings.Default.Save();
                                                    break;
                                                case "True":
                                                    Properties.Settings.Default[entry.Name] = true;
                                                    Properties.Settings.Default.Save();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else if (entry.Name == "UpdateCheckOnStartup")
                                        {
                                            switch (setting.Value)
                                            {
                                                case "False":
                                                    Properties.Settings.Default[entry.Name] = false;
                                                    Properties.Settings.Default.Save();
                                                    break;
                                                case "True":
                                                    Properties.Settings.Default[entry.Name] = true;
                                                    Properties.Settings.Default.Save();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        MessageBox.Show(Resources.The_settings_have_been_imported_, Resources.Import_completed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Resources.There_is_a_problem_with_the_selected_file__Could_not_import_, Resources.Wrong_file_format, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every user setting into an XML file with the
        /// configuration/userSettings/&lt;settings type name&gt;/setting layout that
        /// ButtonImportConfigClick reads back.
        /// </summary>
        private void ButtonExportConfigClick(object sender, RibbonControlEventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = Resources.Export_settings;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = "config";
                dlg.FileName = "NewConfig";
                dlg.Filter = "Aphrodite Settings (*.config)|*.config";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string destination = dlg.FileName;

                    // Create new document
                    var doc = new XDocument();

                    // Create new declaration
                    XDeclaration declaration = new XDeclaration("1.0", "utf-8", "true");

                    // Create new root element
                    XElement configElement = new XElement("configuration");

                    XElement settingsElement = new XElement("userSettings");
                    configElement.Add(settingsElement);

                    // The section element is named after the full type name of the settings class,
                    // matching the element the import looks up.
                    XElement sectionElement = new XElement(typeof(Properties.Settings).FullName);
                    settingsElement.Add(sectionElement);

                    // Inset the root element to the document
                    doc.Add(configElement);

                    // Add declaration to XDocument
                    doc.Declaration = declaration;

                    XElement settings = doc.Element("configuration").Element("userSettings").Element(typeof(Properties.Settings).FullName);

                    // Iterate the application settings properties
                    foreach (SettingsProperty entry in Properties.Settings.Default.Properties)
                    {
                        var settingElement = settings.Elements().FirstOrDefault(el => el.Attribute("name").Value == entry.Name);

                        /* If setting does not exist then add it */
                        if (settingElement == null)
                        {
                            // Each element carries the property name, its serializeAs mode and the
                            // value's ToString text, so booleans become "True" or "False", the
                            // forms the import accepts.
                            var newSettingElement = new XElement("setting");
                            newSettingElement.Add(new XAttribute("name", entry.Name));
                            newSettingElement.Add(new XAttribute("serializeAs", entry.SerializeAs.ToString()));
                            newSettingElement.Value = Properties.Settings.Default[entry.Name].ToString() ?? string.Empty;

                            settings.Add(newSettingElement);
                        }
                        else /* Update the existing setting value */
                        {
                            settingElement.Value = Properties.Settings.Default[entry.Name].ToString() ?? string.Empty;
                        }
                    }

                    // Save the configuration to the destination file path
                    doc.Save(destination);

                    MessageBox.Show(Resources.The_settings_have_been_exported_, Resources.Export_completed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.There_has_been_a_problem_while_exporting_the_settings__ + ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the activation form and then shows or hides the gated groups according to the
        /// license state it leaves behind.
        /// </summary>
        private void ButtonActivationClick(object sender, RibbonControlEventArgs e)
        {
            MainForm frm = new MainForm();
            frm.ShowDialog();
            frm.Dispose();

            if (Properties.Settings.Default.validLicense == "true")
            {
                ActivateGroups();
            }
            else
            {
                DeactivateGroups();
            }
        }

        private void ButtonSavePresToTempPathClick(object sender, RibbonControlEventArgs e)
        {
            FormSavePresToTempPath f = new FormSavePresToTempPath();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Disposes both galleries and deletes the whole elneRa folder under the temp path, where
        /// cached network pictures and masters are kept. Any failure of the delete, such as a file
        /// still in use, is ignored.
        /// </summary>
        private void ButtonDeleteCacheClick(object sender, RibbonControlEventArgs e)
        {
            shapeBrowser.Dispose();
            picBrowser.Dispose();

            if (Directory.Exists(Path.GetTempPath() + @"elneRa"))
            {
                try
                {
                    Directory.Delete(Path.GetTempPath() + @"elneRa", true);
                }
                catch (Exception)
                { }
            }
        }

        private void ButtonUpdateClick(object sender, RibbonControlEventArgs e)
        {
            // Runs the update check with false, where the startup check passes true.
            special.UpdateApi.CheckForUpdates(false);
        }

        /// <summary>
        /// Same as Button1Click except that FormOpen receives true.
        /// </summary>
        private void ButtonEditTemplateClick(object sender, RibbonControlEventArgs e)
        {
            if (Properties.Settings.Default.templatePath != string.Empty)
            {
                FormOpen frm = new FormOpen(true);
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show(Properties.Resources.There_is_no_template_path_set_ + System.Environment.NewLine + System.Environment.NewLine + Properties.Resources.Please_define_in_the_following_form_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                FormConfiguration frm = new FormConfiguration("tabTemplates");
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Saves the active presentation after asking. When its folder is one of the template paths
        /// it offers to overwrite it; otherwise it offers to save it as a template through
        /// FormSavePresToTempPath or, on No, to overwrite it in place.
        /// </summary>
        private void ButtonSaveChangesClick(object sender, RibbonControlEventArgs e)
        {
            try
            {
                string[] temp = Properties.Settings.Default.templatePath.Split('|');

                // The folder must equal one entry exactly: with templatePath "C:\T|D:\U", a file
                // in "C:\T" matches but one in "C:\T\Sub" does not, and the comparison is
                // case-sensitive.
                if (temp.Contains(Globals.ThisAddIn.Application.ActivePresentation.Path))
                {
                    DialogResult result = MessageBox.Show(Resources.Do_you_want_to_save_overwrite_the_following_file_ + System.Environment.NewLine + System.Environment.NewLine + Globals.ThisAddIn.Application.ActivePresentation.FullName, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        Globals.ThisAddIn.Application.ActivePresentation.Save();
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(Resources.The_active_presentation_is_not_included_in_your_templates_path__Do_you_want_to_save_the_active_presentation_as_template_, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        DialogResult result2 = MessageBox.Show(Resources.Do_you_want_to_save_overwrite_the_following_file_ + System.Environment.NewLine + System.Environment.NewLine + Globals.ThisAddIn.Application.ActivePresentation.FullName, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result2 == DialogResult.Yes)
                        {
                            Globals.ThisAddIn.Application.ActivePresentation.Save();
                        }
                    }
                    else
                    {
                        FormSavePresToTempPath f = new FormSavePresToTempPath();
                        f.ShowDialog();
                        f.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, for example when no presentation is open, is shown as a message.
                MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the picture of the one selected shape to a file: the shape is copied to the
        /// clipboard and, if a bitmap can be read back, the user picks a target file.
        /// </summary>
        private void ButtonExtractPictureClick(object sender, RibbonControlEventArgs e)
        {
            try
            {
                //always extract to png

                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = Globals.ThisAddIn.Application.ActiveWindow.Selection.ShapeRange;
                // Exactly one shape must be selected; a selection without shapes makes ShapeRange
                // throw, which lands in the outer catch with the select-a-picture message.
                if (shapeRange.Count == 1)
                {
                    shapeRange[1].Copy();

                    IDataObject clip = Clipboard.GetDataObject();
                    // Shapes whose clipboard data offers no bitmap form are rejected with a
                    // message.
                    if (clip.GetDataPresent(typeof(System.Drawing.Bitmap)))
                    {
                        Bitmap picture = (Bitmap)clip.GetData(typeof(System.Drawing.Bitmap));

                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.Title = Properties.Resources.Save_picture;
                        dlg.CheckPathExists = true;
                        dlg.DefaultExt = ".png";
                        dlg.FileName = "New picture";
                        dlg.Filter = "*.png|*.png|*.jpg|*.jpg";
                        dlg.FilterIndex = 1;
                        dlg.RestoreDirectory = true;

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                // Save is called without a format, so the encoder is chosen from
                                // the image rather than from the extension picked in the dialog.
                                picture.Save(dlg.FileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.This_function_is_only_available_for_shapes_that_include_pictures_only_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Please_select_only_one_picture_to_extract_it_to_a_file_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.Please_select_a_picture_first_, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
