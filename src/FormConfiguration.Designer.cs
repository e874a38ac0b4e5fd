namespace elneRa
{
    partial class FormConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguration));
            this.tabConfig = new System.Windows.Forms.TabControl();
            this.tabTemplates = new System.Windows.Forms.TabPage();
            this.buttonDeleteTempPath = new System.Windows.Forms.Button();
            this.labelTemplatePathsSelected = new System.Windows.Forms.Label();
            this.checkedListBoxTemplatePaths = new System.Windows.Forms.CheckedListBox();
            this.buttonAddToListTemp = new System.Windows.Forms.Button();
            this.buttonSearchTemp = new System.Windows.Forms.Button();
            this.textBoxTemplatePath = new System.Windows.Forms.TextBox();
            this.labelTemplatesInfo = new System.Windows.Forms.Label();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.buttonDeletePicPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxPics = new System.Windows.Forms.CheckedListBox();
            this.buttonAddToListPics = new System.Windows.Forms.Button();
            this.buttonSearchPics = new System.Windows.Forms.Button();
            this.textBoxPicturePaths = new System.Windows.Forms.TextBox();
            this.labelPicturesInfo = new System.Windows.Forms.Label();
            this.tabShapesMaster = new System.Windows.Forms.TabPage();
            this.buttonDeleteSM = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBoxSM = new System.Windows.Forms.CheckedListBox();
            this.buttonAddSMToList = new System.Windows.Forms.Button();
            this.buttonCreateSM = new System.Windows.Forms.Button();
            this.buttonSelectSM = new System.Windows.Forms.Button();
            this.textBoxShapesMaster = new System.Windows.Forms.TextBox();
            this.labelShapesMaster = new System.Windows.Forms.Label();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.checkBoxUpdatesOnStartup = new System.Windows.Forms.CheckBox();
            this.tabConfig.SuspendLayout();
            this.tabTemplates.SuspendLayout();
            this.tabPictures.SuspendLayout();
            this.tabShapesMaster.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            resources.ApplyResources(this.tabConfig, "tabConfig");
            this.tabConfig.Controls.Add(this.tabTemplates);
            this.tabConfig.Controls.Add(this.tabPictures);
            this.tabConfig.Controls.Add(this.tabShapesMaster);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            // 
            // tabTemplates
            // 
            this.tabTemplates.Controls.Add(this.buttonDeleteTempPath);
            this.tabTemplates.Controls.Add(this.labelTemplatePathsSelected);
            this.tabTemplates.Controls.Add(this.checkedListBoxTemplatePaths);
            this.tabTemplates.Controls.Add(this.buttonAddToListTemp);
            this.tabTemplates.Controls.Add(this.buttonSearchTemp);
            this.tabTemplates.Controls.Add(this.textBoxTemplatePath);
            this.tabTemplates.Controls.Add(this.labelTemplatesInfo);
            resources.ApplyResources(this.tabTemplates, "tabTemplates");
            this.tabTemplates.Name = "tabTemplates";
            this.tabTemplates.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteTempPath
            // 
            resources.ApplyResources(this.buttonDeleteTempPath, "buttonDeleteTempPath");
            this.buttonDeleteTempPath.Name = "buttonDeleteTempPath";
            this.buttonDeleteTempPath.UseVisualStyleBackColor = true;
            this.buttonDeleteTempPath.Click += new System.EventHandler(this.ButtonDeleteTempPathClick);
            // 
            // labelTemplatePathsSelected
            // 
            resources.ApplyResources(this.labelTemplatePathsSelected, "labelTemplatePathsSelected");
            this.labelTemplatePathsSelected.Name = "labelTemplatePathsSelected";
            // 
            // checkedListBoxTemplatePaths
            // 
            resources.ApplyResources(this.checkedListBoxTemplatePaths, "checkedListBoxTemplatePaths");
            this.checkedListBoxTemplatePaths.CheckOnClick = true;
            this.checkedListBoxTemplatePaths.FormattingEnabled = true;
            this.checkedListBoxTemplatePaths.Name = "checkedListBoxTemplatePaths";
            this.checkedListBoxTemplatePaths.Sorted = true;
            // 
            // buttonAddToListTemp
            // 
            resources.ApplyResources(this.buttonAddToListTemp, "buttonAddToListTemp");
            this.buttonAddToListTemp.Name = "buttonAddToListTemp";
            this.buttonAddToListTemp.UseVisualStyleBackColor = true;
            this.buttonAddToListTemp.Click += new System.EventHandler(this.ButtonAddToListClick);
            // 
            // buttonSearchTemp
            // 
            resources.ApplyResources(this.buttonSearchTemp, "buttonSearchTemp");
            this.buttonSearchTemp.Name = "buttonSearchTemp";
            this.buttonSearchTemp.UseVisualStyleBackColor = true;
            this.buttonSearchTemp.Click += new System.EventHandler(this.ButtonSearchClick);
            // 
            // textBoxTemplatePath
            // 
            resources.ApplyResources(this.textBoxTemplatePath, "textBoxTemplatePath");
            this.textBoxTemplatePath.Name = "textBoxTemplatePath";
            // 
            // labelTemplatesInfo
            // 
            resources.ApplyResources(this.labelTemplatesInfo, "labelTemplatesInfo");
            this.labelTemplatesInfo.Name = "labelTemplatesInfo";
            // 
            // tabPictures
            // 
            this.tabPictures.Controls.Add(this.buttonDeletePicPath);
            this.tabPictures.Controls.Add(this.label1);
            this.tabPictures.Controls.Add(this.checkedListBoxPics);
            this.tabPictures.Controls.Add(this.buttonAddToListPics);
            this.tabPictures.Controls.Add(this.buttonSearchPics);
            this.tabPictures.Controls.Add(this.textBoxPicturePaths);
            this.tabPictures.Controls.Add(this.labelPicturesInfo);
            resources.ApplyResources(this.tabPictures, "tabPictures");
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.UseVisualStyleBackColor = true;
            // 
            // buttonDeletePicPath
            // 
            resources.ApplyResources(this.buttonDeletePicPath, "buttonDeletePicPath");
            this.buttonDeletePicPath.Name = "buttonDeletePicPath";
            this.buttonDeletePicPath.UseVisualStyleBackColor = true;
            this.buttonDeletePicPath.Click += new System.EventHandler(this.ButtonDeletePicPathClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkedListBoxPics
            // 
            resources.ApplyResources(this.checkedListBoxPics, "checkedListBoxPics");
            this.checkedListBoxPics.CheckOnClick = true;
            this.checkedListBoxPics.FormattingEnabled = true;
            this.checkedListBoxPics.Name = "checkedListBoxPics";
            this.checkedListBoxPics.Sorted = true;
            // 
            // buttonAddToListPics
            // 
            resources.ApplyResources(this.buttonAddToListPics, "buttonAddToListPics");
            this.buttonAddToListPics.Name = "buttonAddToListPics";
            this.buttonAddToListPics.UseVisualStyleBackColor = true;
            this.buttonAddToListPics.Click += new System.EventHandler(this.ButtonAddToListPicsClick);
            // 
            // buttonSearchPics
            // 
            resources.ApplyResources(this.buttonSearchPics, "buttonSearchPics");
            this.buttonSearchPics.Name = "buttonSearchPics";
            this.buttonSearchPics.UseVisualStyleBackColor = true;
            this.buttonSearchPics.Click += new System.EventHandler(this.ButtonSearchPicsClick);
            // 
            // textBoxPicturePaths
            // 
            resources.ApplyResources(this.textBoxPicturePaths, "textBoxPicturePaths");
            this.textBoxPicturePaths.Name = "textBoxPicturePaths";
            // 
            // labelPicturesInfo
            // 
            resources.ApplyResources(this.labelPicturesInfo, "labelPicturesInfo");
            this.labelPicturesInfo.Name = "labelPicturesInfo";
            // 
            // tabShapesMaster
            // 
            this.tabShapesMaster.Controls.Add(this.buttonDeleteSM);
            this.tabShapesMaster.Controls.Add(this.label2);
            this.tabShapesMaster.Controls.Add(this.checkedListBoxSM);
            this.tabShapesMaster.Controls.Add(this.buttonAddSMToList);
            this.tabShapesMaster.Controls.Add(this.buttonCreateSM);
            this.tabShapesMaster.Controls.Add(this.buttonSelectSM);
            this.tabShapesMaster.Controls.Add(this.textBoxShapesMaster);
            this.tabShapesMaster.Controls.Add(this.labelShapesMaster);
            resources.ApplyResources(this.tabShapesMaster, "tabShapesMaster");
            this.tabShapesMaster.Name = "tabShapesMaster";
            this.tabShapesMaster.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteSM
            // 
            resources.ApplyResources(this.buttonDeleteSM, "buttonDeleteSM");
            this.buttonDeleteSM.Name = "buttonDeleteSM";
            this.buttonDeleteSM.UseVisualStyleBackColor = true;
            this.buttonDeleteSM.Click += new System.EventHandler(this.ButtonDeleteSmClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkedListBoxSM
            // 
            resources.ApplyResources(this.checkedListBoxSM, "checkedListBoxSM");
            this.checkedListBoxSM.CheckOnClick = true;
            this.checkedListBoxSM.FormattingEnabled = true;
            this.checkedListBoxSM.Name = "checkedListBoxSM";
            this.checkedListBoxSM.Sorted = true;
            // 
            // buttonAddSMToList
            // 
            resources.ApplyResources(this.buttonAddSMToList, "buttonAddSMToList");
            this.buttonAddSMToList.Name = "buttonAddSMToList";
            this.buttonAddSMToList.UseVisualStyleBackColor = true;
            this.buttonAddSMToList.Click += new System.EventHandler(this.ButtonAddSmToListClick);
            // 
            // buttonCreateSM
            // 
            resources.ApplyResources(this.buttonCreateSM, "buttonCreateSM");
            this.buttonCreateSM.Name = "buttonCreateSM";
            this.buttonCreateSM.UseVisualStyleBackColor = true;
            this.buttonCreateSM.Click += new System.EventHandler(this.ButtonCreateSmClick);
            // 
            // buttonSelectSM
            // 
            resources.ApplyResources(this.buttonSelectSM, "buttonSelectSM");
            this.buttonSelectSM.Name = "buttonSelectSM";
            this.buttonSelectSM.UseVisualStyleBackColor = true;
            this.buttonSelectSM.Click += new System.EventHandler(this.ButtonSelectSmClick);
            // 
            // textBoxShapesMaster
            // 
            resources.ApplyResources(this.textBoxShapesMaster, "textBoxShapesMaster");
            this.textBoxShapesMaster.Name = "textBoxShapesMaster";
            // 
            // labelShapesMaster
            // 
            resources.ApplyResources(this.labelShapesMaster, "labelShapesMaster");
            this.labelShapesMaster.Name = "labelShapesMaster";
            // 
            // buttonSaveClose
            // 
            resources.ApplyResources(this.buttonSaveClose, "buttonSaveClose");
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.UseVisualStyleBackColor = true;
            this.buttonSaveClose.Click += new System.EventHandler(this.ButtonSaveCloseClick);
            // 
            // checkBoxUpdatesOnStartup
            // 
            resources.ApplyResources(this.checkBoxUpdatesOnStartup, "checkBoxUpdatesOnStartup");
            this.checkBoxUpdatesOnStartup.Checked = global::elneRa.Properties.Settings.Default.UpdateCheckOnStartup;
            this.checkBoxUpdatesOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdatesOnStartup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::elneRa.Properties.Settings.Default, "UpdateCheckOnStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUpdatesOnStartup.Name = "checkBoxUpdatesOnStartup";
            this.checkBoxUpdatesOnStartup.UseVisualStyleBackColor = true;
            // 
            // FormConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxUpdatesOnStartup);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.tabConfig);
            this.Name = "FormConfiguration";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfigurationFormClosing);
            this.Load += new System.EventHandler(this.FormConfigurationLoad);
            this.tabConfig.ResumeLayout(false);
            this.tabTemplates.ResumeLayout(false);
            this.tabTemplates.PerformLayout();
            this.tabPictures.ResumeLayout(false);
            this.tabPictures.PerformLayout();
            this.tabShapesMaster.ResumeLayout(false);
            this.tabShapesMaster.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabControl tabConfig;
        private System.Windows.Forms.TabPage tabTemplates;
        private System.Windows.Forms.TabPage tabPictures;
        private System.Windows.Forms.TabPage tabShapesMaster;
        private System.Windows.Forms.Button buttonSearchTemp;
        private System.Windows.Forms.TextBox textBoxTemplatePath;
        private System.Windows.Forms.Label labelTemplatesInfo;
        private System.Windows.Forms.Button buttonAddToListTemp;
        private System.Windows.Forms.Label labelTemplatePathsSelected;
        private System.Windows.Forms.CheckedListBox checkedListBoxTemplatePaths;
        private System.Windows.Forms.Button buttonDeleteTempPath;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.Button buttonSearchPics;
        private System.Windows.Forms.TextBox textBoxPicturePaths;
        private System.Windows.Forms.Label labelPicturesInfo;
        private System.Windows.Forms.Button buttonAddToListPics;
        private System.Windows.Forms.CheckedListBox checkedListBoxPics;
        private System.Windows.Forms.Button buttonDeletePicPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonDeleteSM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBoxSM;
        private System.Windows.Forms.Button buttonAddSMToList;
        private System.Windows.Forms.Button buttonCreateSM;
        private System.Windows.Forms.Button buttonSelectSM;
        private System.Windows.Forms.TextBox textBoxShapesMaster;
        private System.Windows.Forms.Label labelShapesMaster;
        private System.Windows.Forms.CheckBox checkBoxUpdatesOnStartup;
    }
}
