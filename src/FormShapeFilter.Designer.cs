namespace elneRa
{
    partial class FormShapeFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShapeFilter));
            this.buttonShapeFilterSave = new System.Windows.Forms.Button();
            this.textBoxShapeFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonShapeFilterSave
            // 
            resources.ApplyResources(this.buttonShapeFilterSave, "buttonShapeFilterSave");
            this.buttonShapeFilterSave.Name = "buttonShapeFilterSave";
            this.buttonShapeFilterSave.UseVisualStyleBackColor = true;
            this.buttonShapeFilterSave.Click += new System.EventHandler(this.ButtonShapeFilterSaveClick);
            // 
            // textBoxShapeFilter
            // 
            this.textBoxShapeFilter.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::elneRa.Properties.Settings.Default, "shapeFilter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxShapeFilter, "textBoxShapeFilter");
            this.textBoxShapeFilter.Name = "textBoxShapeFilter";
            this.textBoxShapeFilter.Text = global::elneRa.Properties.Settings.Default.shapeFilter;
            this.textBoxShapeFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxShapeFilterKeyDown);
            // 
            // FormShapeFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonShapeFilterSave);
            this.Controls.Add(this.textBoxShapeFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormShapeFilter";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxShapeFilter;
        private System.Windows.Forms.Button buttonShapeFilterSave;
    }
}
