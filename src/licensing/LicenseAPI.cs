/*
 * Checks the stored license on a separate thread and waits for it, then returns a numeric code: 1
 * if the activation key, hardware id or license key setting is empty, 3 if the key fails template
 * validation against the customer name, 0 if the licensing client accepts it, otherwise 2.
 */
using System.Data.OleDb;
using System.Threading;
using System.Runtime.CompilerServices;
using elneRa.Properties;
using SoftActivate.Licensing;
using System.Windows.Forms;
using WinFormsAppCS;
using elneRa;

namespace elneRa.licensing
{
	class LicenseAPI
	{
		int returnCode;

		public int CheckLicense()
		{
			BeginLicenseValidation();
			// The worker has finished by this point, so returnCode holds its result.
			return returnCode;
		}
		void BeginLicenseValidation()
		{
			Thread thread;
			lock (this)
			{
				thread = new Thread(new ParameterizedThreadStart(LicenseValidationThread));
			}
			thread.Start();
			// Join blocks the caller until the worker returns, so the check is synchronous.
			thread.Join();
		}
		void LicenseValidationThread(object param)
		{
			
			if (string.IsNullOrEmpty(Settings.Default.activationKey) || string.IsNullOrEmpty(Settings.Default.activationHardwareId) || string.IsNullOrEmpty(Settings.Default.LicenseKey))
			{
				returnCode = 1;
				return;
			}

			KeyValidator keyValidator = new KeyValidator(MainForm.CreateLicenseKeyTemplate());
			keyValidator.SetKey(Settings.Default.LicenseKey);
			keyValidator.SetValidationData("RegistrationName", Settings.Default.customerName);

			if (!keyValidator.IsKeyValid())
			{
				returnCode = 3;
				return;
			}

			// Passes the validation data read back from the checked key, along with the stored
			// hardware id and activation key.
			LicensingClient licensingClient = new LicensingClient(MainForm.CreateLicenseKeyTemplate(), Settings.Default.LicenseKey, keyValidator.QueryValidationData(null), Settings.Default.activationHardwareId, Settings.Default.activationKey);

			if (licensingClient.IsLicenseValid())
			{
				returnCode = 0;
				return;
			}

			returnCode = 2;
		}
	}
}
