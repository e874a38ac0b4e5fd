namespace elneRa
{
    partial class FormSavePresToTempPath
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.labelTemplatePath = new System.Windows.Forms.Label();
            this.comboBoxTemplatePath = new System.Windows.Forms.ComboBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelTemplatePath.Location = new System.Drawing.Point(12, 15);
            this.labelTemplatePath.Name = "labelTemplatePath";
            this.labelTemplatePath.Size = new System.Drawing.Size(100, 20);
            this.labelTemplatePath.TabIndex = 0;
            this.labelTemplatePath.Text = global::elneRa.Properties.Resources.Template_folder_;
            this.comboBoxTemplatePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemplatePath.FormattingEnabled = true;
            this.comboBoxTemplatePath.Location = new System.Drawing.Point(118, 12);
            this.comboBoxTemplatePath.Name = "comboBoxTemplatePath";
            this.comboBoxTemplatePath.Size = new System.Drawing.Size(250, 21);
            this.comboBoxTemplatePath.TabIndex = 1;
            this.labelFileName.Location = new System.Drawing.Point(12, 42);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(100, 20);
            this.labelFileName.TabIndex = 2;
            this.labelFileName.Text = global::elneRa.Properties.Resources.File_name_;
            this.textBoxFileName.Location = new System.Drawing.Point(118, 39);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(250, 20);
            this.textBoxFileName.TabIndex = 3;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            this.buttonSave.Location = new System.Drawing.Point(293, 68);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = global::elneRa.Properties.Resources.Save;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 100);
            this.Controls.Add(this.labelTemplatePath);
            this.Controls.Add(this.comboBoxTemplatePath);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSavePresToTempPath";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::elneRa.Properties.Resources.Save_as_template;
            this.Load += new System.EventHandler(this.FormSavePresToTempPathLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTemplatePath;
        private System.Windows.Forms.ComboBox comboBoxTemplatePath;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button buttonSave;
    }
}
