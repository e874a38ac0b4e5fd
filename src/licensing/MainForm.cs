/*
 * Activates the add-in from a registration name and a licence key. The constructor fills both
 * fields from the saved settings. The Activate click stores the trimmed values and asks the
 * licensing client for a licence bound to that key and name, keeping the returned activation key
 * and hardware id if the call succeeds. Whether or not it succeeds, LicenseAPI.CheckLicense then
 * decides the outcome: its result is written to the validLicense setting and mapped to one of four
 * messages.
 */
using System;
using System.Windows.Forms;
using elneRa.licensing;
using elneRa.Properties;
using SoftActivate.Licensing;

namespace WinFormsAppCS
{
    /// <summary>
    /// Activation form: registration name and licence key, activated through the licensing client.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            this.textBoxName.Text = Settings.Default.customerName;
            this.textBoxKey.Text = Settings.Default.LicenseKey;
        }

        /// <summary>
        /// The layout of this add-in's licence keys, shared by the activation and the checks.
        /// </summary>
        public static LicenseTemplate CreateLicenseKeyTemplate() {
            // Keys have six groups of five characters joined by hyphens, 35 characters in all, for
            // example ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234.
            return new LicenseTemplate { NumberOfGroups = 6, CharactersPerGroup = 5, GroupSeparator = "-" };
        }

        /// <summary>
        /// Activate button clicked event handler.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments object</param>
        void ButtonActivateClick(object sender, EventArgs e) {
            var name = this.textBoxName.Text.Trim();
            var key = this.textBoxKey.Text.Trim();
            if (name == string.Empty || key == string.Empty) {
                MessageBox.Show(Resources.Please_enter_your_registration_name_and_license_key_, Resources.Activation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name and key are stored before activation is tried, so a failed attempt still
            // keeps them once the settings are saved below.
            Settings.Default.customerName = name;
            Settings.Default.LicenseKey = key;

            KeyValidator keyValidator = new KeyValidator(CreateLicenseKeyTemplate());
            keyValidator.SetKey(key);
            keyValidator.SetValidationData("RegistrationName", name);
            // Queried with null, the validator returns all of its data, which carries the
            // registration name to the client; the hardware id and activation key arguments are
            // passed as null.
            LicensingClient licensingClient = new LicensingClient(CreateLicenseKeyTemplate(), key, keyValidator.QueryValidationData(null), null, null);
            try {
                licensingClient.AcquireLicense();
                Settings.Default.activationKey = licensingClient.ActivationKey;
                Settings.Default.activationHardwareId = licensingClient.HardwareId;
            } catch (Exception) {
                // A refused activation leaves the activation data empty; the check below says so.
            }

            int result = new LicenseAPI().CheckLicense();
            // Only result 0 counts as valid, and the setting holds the string "true" or "false",
            // not a bool.
            Settings.Default.validLicense = result == 0 ? "true" : "false";
            Settings.Default.Save();
            switch (result) {
                case 0:
                    MessageBox.Show(Resources.The_add_in_has_been_activated_, Resources.Activation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    break;
                case 1:
                    MessageBox.Show(Resources.Activation_data_is_missing_, Resources.Activation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(Resources.The_activation_was_refused_, Resources.Activation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Every result other than 0, 1 and 2, such as 3 or -1, is reported as a key that
                // does not fit the name.
                default:
                    MessageBox.Show(Resources.The_key_is_not_valid_for_this_name_, Resources.Activation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
    }
}
