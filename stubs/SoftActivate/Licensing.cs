// Stand-in for the SoftActivate licensing library and its licence service. It refuses every key and every
// activation, always: no key is valid here.
using System;
using System.Collections.Generic;

namespace SoftActivate.Licensing
{
    /// <summary>The layout of a licence key and where its signature is checked.</summary>
    public class LicenseTemplate
    {
        public int NumberOfGroups { get; set; }

        public int CharactersPerGroup { get; set; }

        public string GroupSeparator { get; set; }
    }

    public class KeyValidator
    {
        private readonly Dictionary<string, object> validationData = new Dictionary<string, object>();

        public KeyValidator(LicenseTemplate template)
        {
        }

        public void SetKey(string key)
        {
        }

        public void SetValidationData(string fieldName, object data)
        {
            this.validationData[fieldName] = data;
        }

        /// <summary>The validation data set so far (the caller asks with null for all of it).</summary>
        public object QueryValidationData(string fieldName)
        {
            return this.validationData;
        }

        /// <summary>The stand-in has no signing key, so no key is ever valid.</summary>
        public bool IsKeyValid()
        {
            return false;
        }
    }

    public class LicensingClient
    {
        public LicensingClient(LicenseTemplate template, string key, object validationData, string hardwareId, string activationKey)
        {
            this.HardwareId = hardwareId;
            this.ActivationKey = activationKey;
        }

        public string HardwareId { get; private set; }

        public string ActivationKey { get; private set; }

        /// <summary>The licence service refuses every activation.</summary>
        public void AcquireLicense()
        {
            throw new InvalidOperationException("The licensing service refused the activation.");
        }

        public bool IsLicenseValid()
        {
            return false;
        }
    }
}
