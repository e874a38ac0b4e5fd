namespace elneRa.customsettings
{
    partial class FormCreateStandardFolders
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
            this.labelQuestion = new System.Windows.Forms.Label();
            this.checkBoxDontAskAgain = new System.Windows.Forms.CheckBox();
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelQuestion.Location = new System.Drawing.Point(12, 12);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(356, 45);
            this.labelQuestion.TabIndex = 0;
            this.labelQuestion.Text = global::elneRa.Properties.Resources.Create_standard_folders_;
            this.checkBoxDontAskAgain.Location = new System.Drawing.Point(12, 62);
            this.checkBoxDontAskAgain.Name = "checkBoxDontAskAgain";
            this.checkBoxDontAskAgain.Size = new System.Drawing.Size(200, 20);
            this.checkBoxDontAskAgain.TabIndex = 1;
            this.checkBoxDontAskAgain.Text = global::elneRa.Properties.Resources.Don_t_ask_again;
            this.checkBoxDontAskAgain.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.ButtonYesClick);
            this.buttonYes.Location = new System.Drawing.Point(212, 88);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 2;
            this.buttonYes.Text = global::elneRa.Properties.Resources.Yes;
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.ButtonNoClick);
            this.buttonNo.Location = new System.Drawing.Point(293, 88);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 3;
            this.buttonNo.Text = global::elneRa.Properties.Resources.No;
            this.buttonNo.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonYes;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonNo;
            this.ClientSize = new System.Drawing.Size(380, 120);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.checkBoxDontAskAgain);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateStandardFolders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::elneRa.Properties.Resources.Standard_folders;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.CheckBox checkBoxDontAskAgain;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonNo;
    }
}
