using Microsoft.Office.Tools.Ribbon;

namespace elneRa
{
    partial class Ribbon
    {
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.groupAdmin = this.Factory.CreateRibbonGroup();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.button1 = this.Factory.CreateRibbonButton();
            this.buttonEditTemplate = this.Factory.CreateRibbonButton();
            this.label1 = this.Factory.CreateRibbonLabel();
            this.label2 = this.Factory.CreateRibbonLabel();
            this.menu1 = this.Factory.CreateRibbonMenu();
            this.buttonSaveChanges = this.Factory.CreateRibbonButton();
            this.buttonSavePresToTempPath = this.Factory.CreateRibbonButton();
            this.picBrowser = this.Factory.CreateRibbonGallery();
            this.shapeBrowser = this.Factory.CreateRibbonGallery();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.box1 = this.Factory.CreateRibbonBox();
            this.box2 = this.Factory.CreateRibbonBox();
            this.label3 = this.Factory.CreateRibbonLabel();
            this.label4 = this.Factory.CreateRibbonLabel();
            this.buttonPictureFilter = this.Factory.CreateRibbonButton();
            this.labelPictureFilter = this.Factory.CreateRibbonLabel();
            this.buttonPictureFilterReset = this.Factory.CreateRibbonButton();
            this.buttonShapeFilter = this.Factory.CreateRibbonButton();
            this.labelShapeFilter = this.Factory.CreateRibbonLabel();
            this.buttonResetShapeFilter = this.Factory.CreateRibbonButton();
            this.buttonAddShapeToMaster = this.Factory.CreateRibbonButton();
            this.buttonExtractPicture = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.buttonEveryStockPhoto = this.Factory.CreateRibbonButton();
            this.label5 = this.Factory.CreateRibbonLabel();
            this.label6 = this.Factory.CreateRibbonLabel();
            this.buttonConfig = this.Factory.CreateRibbonButton();
            this.label7 = this.Factory.CreateRibbonLabel();
            this.label8 = this.Factory.CreateRibbonLabel();
            this.buttonImportConfig = this.Factory.CreateRibbonButton();
            this.buttonExportConfig = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.buttonDeleteCache = this.Factory.CreateRibbonButton();
            this.label9 = this.Factory.CreateRibbonLabel();
            this.label11 = this.Factory.CreateRibbonLabel();
            this.buttonActivation = this.Factory.CreateRibbonButton();
            this.label10 = this.Factory.CreateRibbonLabel();
            this.label12 = this.Factory.CreateRibbonLabel();
            this.button4 = this.Factory.CreateRibbonButton();
            this.label13 = this.Factory.CreateRibbonLabel();
            this.label14 = this.Factory.CreateRibbonLabel();
            this.buttonUpdate = this.Factory.CreateRibbonButton();
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.groupAdmin);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Label = "Aphrodite";
            this.tab1.Name = "tab1";
            this.group1.Label = "Templates";
            this.group1.Name = "group1";
            this.group1.Items.Add(this.button1);
            this.group1.Items.Add(this.buttonEditTemplate);
            this.group1.Items.Add(this.label1);
            this.group1.Items.Add(this.label2);
            this.group1.Items.Add(this.menu1);
            this.button1.Label = "Open template";
            this.button1.Name = "button1";
            this.button1.Click += new RibbonControlEventHandler(this.Button1Click);
            this.buttonEditTemplate.Label = "Edit template";
            this.buttonEditTemplate.Name = "buttonEditTemplate";
            this.buttonEditTemplate.Click += new RibbonControlEventHandler(this.ButtonEditTemplateClick);
            this.label1.Label = " ";
            this.label1.Name = "label1";
            this.label2.Label = " ";
            this.label2.Name = "label2";
            this.menu1.Label = "Save";
            this.menu1.Name = "menu1";
            this.menu1.Items.Add(this.buttonSaveChanges);
            this.menu1.Items.Add(this.buttonSavePresToTempPath);
            this.buttonSaveChanges.Label = "Save changes";
            this.buttonSaveChanges.Name = "buttonSaveChanges";
            this.buttonSaveChanges.Click += new RibbonControlEventHandler(this.ButtonSaveChangesClick);
            this.buttonSavePresToTempPath.Label = "Save as template";
            this.buttonSavePresToTempPath.Name = "buttonSavePresToTempPath";
            this.buttonSavePresToTempPath.Click += new RibbonControlEventHandler(this.ButtonSavePresToTempPathClick);
            this.group3.DialogLauncher = this.Factory.CreateRibbonDialogLauncher();
            this.group3.Label = "Pictures and shapes";
            this.group3.Name = "group3";
            this.group3.DialogLauncherClick += new RibbonControlEventHandler(this.Group3DialogLauncherClick);
            this.group3.Items.Add(this.picBrowser);
            this.group3.Items.Add(this.shapeBrowser);
            this.group3.Items.Add(this.separator1);
            this.group3.Items.Add(this.box1);
            this.group3.Items.Add(this.box2);
            this.group3.Items.Add(this.label3);
            this.group3.Items.Add(this.label4);
            this.picBrowser.Label = "Pictures";
            this.picBrowser.Name = "picBrowser";
            this.picBrowser.Click += new RibbonControlEventHandler(this.Gallery1Click);
            this.picBrowser.ItemsLoading += new RibbonControlEventHandler(this.Gallery1ItemsLoading);
            this.shapeBrowser.Label = "Shapes";
            this.shapeBrowser.Name = "shapeBrowser";
            this.shapeBrowser.Click += new RibbonControlEventHandler(this.ShapeBrowserClick);
            this.shapeBrowser.ItemsLoading += new RibbonControlEventHandler(this.ShapeBrowserItemsLoading);
            this.separator1.Name = "separator1";
            this.box1.Name = "box1";
            this.box1.Items.Add(this.buttonPictureFilter);
            this.box1.Items.Add(this.labelPictureFilter);
            this.box1.Items.Add(this.buttonPictureFilterReset);
            this.buttonPictureFilter.Label = "Picture filter";
            this.buttonPictureFilter.Name = "buttonPictureFilter";
            this.buttonPictureFilter.Click += new RibbonControlEventHandler(this.ButtonPictureFilterClick);
            this.labelPictureFilter.Label = "Current: none";
            this.labelPictureFilter.Name = "labelPictureFilter";
            this.buttonPictureFilterReset.Label = "Reset";
            this.buttonPictureFilterReset.Name = "buttonPictureFilterReset";
            this.buttonPictureFilterReset.Click += new RibbonControlEventHandler(this.ButtonPictureFilterResetClick);
            this.box2.Name = "box2";
            this.box2.Items.Add(this.buttonShapeFilter);
            this.box2.Items.Add(this.labelShapeFilter);
            this.box2.Items.Add(this.buttonResetShapeFilter);
            this.buttonShapeFilter.Label = "Shape filter";
            this.buttonShapeFilter.Name = "buttonShapeFilter";
            this.buttonShapeFilter.Click += new RibbonControlEventHandler(this.ButtonShapeFilterClick);
            this.labelShapeFilter.Label = "Current: none";
            this.labelShapeFilter.Name = "labelShapeFilter";
            this.buttonResetShapeFilter.Label = "Reset";
            this.buttonResetShapeFilter.Name = "buttonResetShapeFilter";
            this.buttonResetShapeFilter.Click += new RibbonControlEventHandler(this.ButtonResetShapeFilterClick);
            this.label3.Label = " ";
            this.label3.Name = "label3";
            this.label4.Label = " ";
            this.label4.Name = "label4";
            this.group4.Label = "Tools";
            this.group4.Name = "group4";
            this.group4.Items.Add(this.buttonAddShapeToMaster);
            this.group4.Items.Add(this.buttonExtractPicture);
            this.group4.Items.Add(this.separator2);
            this.group4.Items.Add(this.buttonEveryStockPhoto);
            this.group4.Items.Add(this.label5);
            this.group4.Items.Add(this.label6);
            this.buttonAddShapeToMaster.Label = "Add shapes to master";
            this.buttonAddShapeToMaster.Name = "buttonAddShapeToMaster";
            this.buttonAddShapeToMaster.Click += new RibbonControlEventHandler(this.ButtonAddShapeToMasterClick);
            this.buttonExtractPicture.Label = "Extract picture";
            this.buttonExtractPicture.Name = "buttonExtractPicture";
            this.buttonExtractPicture.Click += new RibbonControlEventHandler(this.ButtonExtractPictureClick);
            this.separator2.Name = "separator2";
            this.buttonEveryStockPhoto.Label = "EveryStockPhoto";
            this.buttonEveryStockPhoto.Name = "buttonEveryStockPhoto";
            this.buttonEveryStockPhoto.Click += new RibbonControlEventHandler(this.ButtonEveryStockPhotoClick);
            this.label5.Label = " ";
            this.label5.Name = "label5";
            this.label6.Label = " ";
            this.label6.Name = "label6";
            this.groupAdmin.Label = "Administration";
            this.groupAdmin.Name = "groupAdmin";
            this.groupAdmin.Items.Add(this.buttonConfig);
            this.groupAdmin.Items.Add(this.label7);
            this.groupAdmin.Items.Add(this.label8);
            this.groupAdmin.Items.Add(this.buttonImportConfig);
            this.groupAdmin.Items.Add(this.buttonExportConfig);
            this.groupAdmin.Items.Add(this.separator4);
            this.groupAdmin.Items.Add(this.buttonDeleteCache);
            this.groupAdmin.Items.Add(this.label9);
            this.groupAdmin.Items.Add(this.label11);
            this.buttonConfig.Label = "Configuration";
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Click += new RibbonControlEventHandler(this.ButtonConfigClick);
            this.label7.Label = " ";
            this.label7.Name = "label7";
            this.label8.Label = " ";
            this.label8.Name = "label8";
            this.buttonImportConfig.Label = "Import settings";
            this.buttonImportConfig.Name = "buttonImportConfig";
            this.buttonImportConfig.Click += new RibbonControlEventHandler(this.ButtonImportConfigClick);
            this.buttonExportConfig.Label = "Export settings";
            this.buttonExportConfig.Name = "buttonExportConfig";
            this.buttonExportConfig.Click += new RibbonControlEventHandler(this.ButtonExportConfigClick);
            this.separator4.Name = "separator4";
            this.buttonDeleteCache.Label = "Delete cache";
            this.buttonDeleteCache.Name = "buttonDeleteCache";
            this.buttonDeleteCache.Click += new RibbonControlEventHandler(this.ButtonDeleteCacheClick);
            this.label9.Label = " ";
            this.label9.Name = "label9";
            this.label11.Label = " ";
            this.label11.Name = "label11";
            this.group2.Label = "Info";
            this.group2.Name = "group2";
            this.group2.Items.Add(this.buttonActivation);
            this.group2.Items.Add(this.label10);
            this.group2.Items.Add(this.label12);
            this.group2.Items.Add(this.button4);
            this.group2.Items.Add(this.label13);
            this.group2.Items.Add(this.label14);
            this.group2.Items.Add(this.buttonUpdate);
            this.buttonActivation.Label = "Activation";
            this.buttonActivation.Name = "buttonActivation";
            this.buttonActivation.Click += new RibbonControlEventHandler(this.ButtonActivationClick);
            this.label10.Label = " ";
            this.label10.Name = "label10";
            this.label12.Label = " ";
            this.label12.Name = "label12";
            this.button4.Label = "Info";
            this.button4.Name = "button4";
            this.button4.Click += new RibbonControlEventHandler(this.Button4Click);
            this.label13.Label = " ";
            this.label13.Name = "label13";
            this.label14.Label = " ";
            this.label14.Name = "label14";
            this.buttonUpdate.Label = "Check for updates";
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Click += new RibbonControlEventHandler(this.ButtonUpdateClick);
            this.Name = "Ribbon";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.tab1);
            this.Load += new RibbonUIEventHandler(this.RibbonLoad);
        }

        #endregion
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon Ribbon
        {
            get { return this.GetRibbon<Ribbon>(); }
        }
    }
}
