/*
 * Wraps the license library behind static members: checkLms gates program start, and IsValid,
 * IsTrial and ShowLicenseInfo report on the state it leaves in the shared _license field. Each
 * member first calls License.OverrideLicenseFromRegistry on the machine registry key, and when
 * that returns true it bypasses the License object entirely. The properties reflect a real license
 * only after checkLms has created _license.
 */
using RaldeRio.LicenseManagement;

using System;
using System.Windows.Forms;

namespace RUIANApp
{
    static class LMS
    {
        private const string REGISTRY_KEY_HKLM = @"HKEY_LOCAL_MACHINE\Software\RaldeRio\ImportRUIAN"; // oficialni registry klic

        /// <summary>
        /// Shared License instance, created lazily by checkLms and read by the properties; it stays
        /// null if construction throws.
        /// </summary>
        public static License _license = null;

        public static bool checkLms(License.RUNCOMMAND command)
        {
            License.RUNCOMMAND com = new License.RUNCOMMAND(command);

            // When the registry override applies, the command runs directly here and true is
            // returned, so no License object is ever created.
            if (License.OverrideLicenseFromRegistry(REGISTRY_KEY_HKLM, "LICENSE_OVERRIDE_PLACEHOLDER"))
            {
                //ProZrychlovani prepsany klic.
                com();
                return true;
            }

            try
            {
                if (_license == null)
                {
                    _license = new License(Constants.licenceXML, Constants.LANGUAGE, Constants.APP_NAME, true, false);
                }
                if (_license != null)
                {
                    // The command is handed to the library rather than invoked here, and this path
                    // reaches the final return false whether or not the library ran it.
                    _license.checkLicense(command, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("License error: " + ex.Message);
            }


            return false;

        }

        /// <summary>
        /// Vraci, zda je platna licence.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                if (License.OverrideLicenseFromRegistry(REGISTRY_KEY_HKLM, "LICENSE_OVERRIDE_PLACEHOLDER"))
                {
                    //Pro zrychlovani prepsany klic.
                    return true;
                }

                return (_license != null && _license.LicensingInfo != null && _license.LicensingInfo.LicenseStatus == LicenseStatus.Okay);
            }
        }

        /// <summary>
        /// Vraci, zda je trial licence.
        /// </summary>
        public static bool IsTrial
        {
            get
            {
                if (License.OverrideLicenseFromRegistry(REGISTRY_KEY_HKLM, "LICENSE_OVERRIDE_PLACEHOLDER"))
                {
                    //Pro zrychlovani prepsany klic.
                    return false;
                }
                // A missing license or missing licensing info counts as trial; only an explicit
                // IsTrial of false makes this return false.
                return !(_license != null && _license.LicensingInfo != null && _license.LicensingInfo.IsTrial == false);
            }
        }

        public static void ShowLicenseInfo()
        {
            if (License.OverrideLicenseFromRegistry(REGISTRY_KEY_HKLM, "LICENSE_OVERRIDE_PLACEHOLDER"))
            {
                //Pro zrychlovani prepsany klic.
                MessageBox.Show("Manuální typ licence.", Constants.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (_license != null && _license.LicensingInfo != null)
            {
                if (IsTrial)
                {
                    _license.AddLicenseInfoFormCustomText("Importuje pouze obec Bylany.");
                }
                _license.ShowLicenseInfoForm();
            }
            else
            {
                MessageBox.Show("Chyba při ověření licence.", Constants.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
