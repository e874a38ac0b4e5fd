namespace elneRa
{
    partial class FormEveryStockPhoto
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
            this.labelKeyword = new System.Windows.Forms.Label();
            this.textBoxKeyword = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelKeyword.Location = new System.Drawing.Point(12, 15);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new System.Drawing.Size(70, 20);
            this.labelKeyword.TabIndex = 0;
            this.labelKeyword.Text = global::elneRa.Properties.Resources.Keyword_;
            this.textBoxKeyword.Location = new System.Drawing.Point(88, 12);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new System.Drawing.Size(199, 20);
            this.textBoxKeyword.TabIndex = 1;
            this.buttonSearch.Click += new System.EventHandler(this.ButtonSearchClick);
            this.buttonSearch.Location = new System.Drawing.Point(293, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = global::elneRa.Properties.Resources.Search;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 44);
            this.Controls.Add(this.labelKeyword);
            this.Controls.Add(this.textBoxKeyword);
            this.Controls.Add(this.buttonSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormEveryStockPhoto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::elneRa.Properties.Resources.EveryStockPhoto_search;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelKeyword;
        private System.Windows.Forms.TextBox textBoxKeyword;
        private System.Windows.Forms.Button buttonSearch;
    }
}
