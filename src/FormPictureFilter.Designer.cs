namespace elneRa
{
    partial class FormPictureFilter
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
            this.textBoxPictureFilter = new System.Windows.Forms.TextBox();
            this.buttonPictureFilterSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textBoxPictureFilter.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::elneRa.Properties.Settings.Default, "pictureFilter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxPictureFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxPictureFilterKeyDown);
            this.textBoxPictureFilter.Location = new System.Drawing.Point(12, 10);
            this.textBoxPictureFilter.Name = "textBoxPictureFilter";
            this.textBoxPictureFilter.Size = new System.Drawing.Size(180, 20);
            this.textBoxPictureFilter.TabIndex = 0;
            this.textBoxPictureFilter.Text = global::elneRa.Properties.Settings.Default.pictureFilter;
            this.buttonPictureFilterSave.Click += new System.EventHandler(this.ButtonPictureFilterSaveClick);
            this.buttonPictureFilterSave.Location = new System.Drawing.Point(198, 8);
            this.buttonPictureFilterSave.Name = "buttonPictureFilterSave";
            this.buttonPictureFilterSave.Size = new System.Drawing.Size(75, 23);
            this.buttonPictureFilterSave.TabIndex = 1;
            this.buttonPictureFilterSave.Text = global::elneRa.Properties.Resources.Save;
            this.buttonPictureFilterSave.UseVisualStyleBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 40);
            this.Controls.Add(this.textBoxPictureFilter);
            this.Controls.Add(this.buttonPictureFilterSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPictureFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::elneRa.Properties.Resources.Picture_filter;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxPictureFilter;
        private System.Windows.Forms.Button buttonPictureFilterSave;
    }
}
