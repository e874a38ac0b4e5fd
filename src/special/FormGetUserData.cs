using System;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa.special
{
    /// <summary>
    /// Asks for the credentials of a network folder that could not be reached.
    /// </summary>
    public partial class FormGetUserData : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="path">The folder that could not be reached</param>
        /// <param name="userName">User name to offer</param>
        /// <param name="domain">Domain to offer</param>
        public FormGetUserData(string path, string userName, string domain) {
            InitializeComponent();
            this.labelPath.Text = path;
            this.textBoxUserName.Text = userName;
            this.textBoxDomain.Text = domain;
        }

        /// <summary>
        /// OK button clicked event handler, stores the credentials; the password Base64-encoded.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonOkClick(object sender, EventArgs e) {
            Settings.Default.netUserName = this.textBoxUserName.Text;
            Settings.Default.netDomain = this.textBoxDomain.Text;
            Settings.Default.netPass = Encoding.EncodeTo64Utf8(this.textBoxPassword.Text);
        }
    }
}
