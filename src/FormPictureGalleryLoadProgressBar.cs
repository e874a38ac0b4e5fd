using System.Windows.Forms;

namespace elneRa
{
    /// <summary>
    /// Small window that shows the progress while the galleries read picture folders and shapes masters.
    /// </summary>
    public partial class FormPictureGalleryLoadProgressBar : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormPictureGalleryLoadProgressBar() {
            InitializeComponent();
        }
    }
}
