namespace elneRa
{
    partial class FormAddShapesToMaster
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
            this.labelShapesMaster = new System.Windows.Forms.Label();
            this.comboBoxShapesMaster = new System.Windows.Forms.ComboBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelShapesMaster.Location = new System.Drawing.Point(12, 15);
            this.labelShapesMaster.Name = "labelShapesMaster";
            this.labelShapesMaster.Size = new System.Drawing.Size(100, 20);
            this.labelShapesMaster.TabIndex = 0;
            this.labelShapesMaster.Text = global::elneRa.Properties.Resources.Shapes_master_;
            this.comboBoxShapesMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShapesMaster.FormattingEnabled = true;
            this.comboBoxShapesMaster.Location = new System.Drawing.Point(118, 12);
            this.comboBoxShapesMaster.Name = "comboBoxShapesMaster";
            this.comboBoxShapesMaster.Size = new System.Drawing.Size(250, 21);
            this.comboBoxShapesMaster.TabIndex = 1;
            this.labelName.Location = new System.Drawing.Point(12, 42);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 20);
            this.labelName.TabIndex = 2;
            this.labelName.Text = global::elneRa.Properties.Resources.Name_;
            this.textBoxName.Location = new System.Drawing.Point(118, 39);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(250, 20);
            this.textBoxName.TabIndex = 3;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            this.buttonAdd.Location = new System.Drawing.Point(293, 68);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = global::elneRa.Properties.Resources.Add;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 100);
            this.Controls.Add(this.labelShapesMaster);
            this.Controls.Add(this.comboBoxShapesMaster);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddShapesToMaster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::elneRa.Properties.Resources.Add_shapes_to_master;
            this.Load += new System.EventHandler(this.FormAddShapesToMasterLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelShapesMaster;
        private System.Windows.Forms.ComboBox comboBoxShapesMaster;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonAdd;
    }
}
