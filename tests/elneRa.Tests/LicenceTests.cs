/*
 * Checks the activation form's refusals, the licence check's return codes and the info box's
 * version label, each through ribbon clicks or direct calls with settings prepared beforehand.
 */
using System.Linq;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class LicenceTests : AddIn
    {
        [Fact]
        public void ActivationIsRefusedWithItsReasonAndEmptyFieldsAreRefused()
        {
            // Dialog order: the form with an empty key, its refusal at index 1, the form again
            // with a key, the validator's refusal at index 3, then the form is closed.
            var shown = Dialogs(this.Ribbon.buttonActivation.PerformClick, Fill("Activate", "textBoxName", "Ann", "textBoxKey", ""), Press("OK"), Fill("Activate", "textBoxKey", "AAAAA-BBBBB"), Press("OK"), form => form.Close());

            Assert.Equal(Resources.Please_enter_your_registration_name_and_license_key_, shown[1]);
            Assert.Equal(Resources.Activation_data_is_missing_, shown[3]);
            Assert.Equal("false", Settings.Default.validLicense);
            // The name is kept in settings although activation was refused.
            Assert.Equal("Ann", Settings.Default.customerName);
            Assert.False(this.Ribbon.group1.Visible);
        }

        [Fact]
        public void CheckLicenseTellsMissingDataFromAKeyTheValidatorRefuses()
        {
            // With no licence data stored the check returns 1. With a key and activation values
            // that the validator refuses, it returns 3.
            Assert.Equal(1, new licensing.LicenseAPI().CheckLicense());

            Settings.Default.LicenseKey = "AAAAA-BBBBB";
            Settings.Default.activationKey = "activation";
            Settings.Default.activationHardwareId = "hardware";
            Assert.Equal(3, new licensing.LicenseAPI().CheckLicense());
        }

        [Fact]
        public void InfoBoxShowsTheAssemblyVersion()
        {
            string version = null;
            Dialogs(this.Ribbon.button4.PerformClick, form =>
            {
                version = Find<System.Windows.Forms.Label>(form, l => l.Name == "labelVersion").Text;
                Press("OK")(form);
            });

            Assert.Equal(Resources.Version_ + typeof(Ribbon).Assembly.GetName().Version, version);
            Assert.Equal("1.0.0.0", typeof(Ribbon).Assembly.GetName().Version.ToString());
        }
    }
}
