using System;
using System.Reflection;
using System.Windows.Forms;
using elneRa.Properties;

namespace elneRa
{
    /// <summary>
    /// About box: the add-in's title, version, copyright and description from its assembly attributes.
    /// </summary>
    public partial class InfoBox : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public InfoBox() {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            this.Text = Resources.About + " " + AssemblyAttribute<AssemblyTitleAttribute>(a => a.Title);
            this.labelProductName.Text = AssemblyAttribute<AssemblyProductAttribute>(a => a.Product);
            this.labelVersion.Text = Resources.Version_ + assembly.GetName().Version;
            this.labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(a => a.Copyright);
            this.textBoxDescription.Text = AssemblyAttribute<AssemblyDescriptionAttribute>(a => a.Description);
        }

        /// <summary>
        /// Reads one value of an assembly attribute, or an empty string when the attribute is absent.
        /// </summary>
        static string AssemblyAttribute<T>(Func<T, string> value) where T : Attribute {
            var attribute = (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
            return attribute == null ? string.Empty : value(attribute);
        }
    }
}
