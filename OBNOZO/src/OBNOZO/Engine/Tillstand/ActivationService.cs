/*
 * Static wrappers over LicenseManager. They check or perform activation against a list of license
 * files, toggle validation, export the machine license and set a fingerprint.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Engine.Tillstand
{
    public class ActivationService
    {
        public ActivationService()
        {
        }

        public static ActivationState CheckActivationState(List<string> licenseFiles, string email = "")
        {
            // Only an exact empty string means check-only; a null email is not equal to
            // string.Empty and so goes to Activate.
            if(email == string.Empty)
            {
                return LicenseManager.GetActivationState(licenseFiles);
            }
            return LicenseManager.Activate(email, licenseFiles, true);
        }

        public static ActivationState SetActivationCode(List<string> licenseFiles, string activationCode, string email = "")
        {
            return LicenseManager.ActivateWithEmail(licenseFiles, activationCode, email);
        }

        /// <summary>
        /// Reads and writes LicenseManager's validation-disabled flag directly.
        /// </summary>
        public static bool InMemoryModel
        {
            get
            {
                return LicenseManager.IsValidationDisabled();
            }
            set
            {
                LicenseManager.SetValidationDisabled(value);
            }
        }

        public static string ActivationString(List<string> licenceFiles)
        {
            return LicenseManager.ExportMachineLicense(licenceFiles);
        }

        /// <summary>
        /// Acts only when the code contains both literal markers. The second marker is then removed
        /// wherever it occurs and the remaining text is passed on as the fingerprint. A null code
        /// throws on the first Contains.
        /// </summary>
        public static void SetMachineId(string code)
        {
            if (!code.Contains("obnozo"))
            {
                return;
            }

            string prefix = "sdzdfsgdfg";

            if (!code.Contains(prefix))
            {
                return;
            }

            code = code.Replace(prefix, string.Empty);
            LicenseManager.SetFingerPrint(code);
        }
    }
}
