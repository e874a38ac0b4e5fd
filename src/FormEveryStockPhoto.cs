using System;
using System.Diagnostics;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa
{
    /// <summary>
    /// Keyword search of the free stock photo site EveryStockPhoto, opened in the browser.
    /// </summary>
    public partial class FormEveryStockPhoto : Form
    {
        private const string UrlForSearch = "http://www.everystockphoto.com/search.php?seachTerms=";

        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormEveryStockPhoto() {
            InitializeComponent();
        }

        /// <summary>
        /// Search button clicked event handler, hands the search address to the browser as UpdateApi does.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonSearchClick(object sender, EventArgs e) {
            var keyword = this.textBoxKeyword.Text.Trim();
            if (keyword == string.Empty) {
                MessageBox.Show(Resources.Please_enter_a_keyword_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Process p = new Process {
                StartInfo = {
                    Arguments = "url.dll,FileProtocolHandler " + UrlForSearch + Uri.EscapeDataString(keyword),
                    FileName = "rundll32",
                    UseShellExecute = false
                }
            };
            p.Start();
            this.Close();
        }
    }
}
