using System;
using System.Windows.Forms;
using elneRa.Properties;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace elneRa
{
    /// <summary>
    /// Adds the selected shapes to a shapes master as a new last slide. The slide's first shape is a
    /// text box with the name, which the shape gallery filters on; the gallery pastes the others.
    /// </summary>
    public partial class FormAddShapesToMaster : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public FormAddShapesToMaster() {
            InitializeComponent();
        }

        /// <summary>
        /// Form load event handler, lists the shapes masters; without one it opens the configuration.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void FormAddShapesToMasterLoad(object sender, EventArgs e) {
            if (Settings.Default.shapesMaster == string.Empty) {
                MessageBox.Show(Resources.There_is_no_shapes_master_set_ + Environment.NewLine + Environment.NewLine + Resources.Please_define_in_the_following_form_, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormConfiguration frm = new FormConfiguration("tabShapesMaster");
                frm.ShowDialog();
                frm.Dispose();
                if (Settings.Default.shapesMaster == string.Empty) {
                    this.Close();
                    return;
                }
            }
            this.comboBoxShapesMaster.Items.AddRange(Settings.Default.shapesMaster.Split('|'));
            this.comboBoxShapesMaster.SelectedIndex = 0;
        }

        /// <summary>
        /// Add button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonAddClick(object sender, EventArgs e) {
            if (this.textBoxName.Text.Trim() == string.Empty) {
                MessageBox.Show(Resources.Please_enter_a_name_for_the_shapes_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShapeRange selected;
            try {
                selected = Globals.ThisAddIn.Application.ActiveWindow.Selection.ShapeRange;
            } catch (Exception) {
                MessageBox.Show(Resources.Please_select_the_shapes_to_add_first_, Resources.Warning_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Presentation master = null;
            try {
                master = Globals.ThisAddIn.Application.Presentations.Open(this.comboBoxShapesMaster.SelectedItem.ToString(), MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
                Slide slide = master.Slides.Add(master.Slides.Count + 1, PpSlideLayout.ppLayoutBlank);
                slide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 10, 10, 400, 30).TextFrame.TextRange.Text = this.textBoxName.Text.Trim();
                foreach (Shape shape in selected) {
                    shape.Copy();
                    slide.Shapes.Paste();
                }
                master.Save();
                MessageBox.Show(Resources.The_shapes_have_been_added_to_the_master_, Resources.Successed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (master != null) {
                    master.Close();
                }
            }
        }
    }
}
