// Stand-in for the outside licence library the application calls through LMS (the client of a
// licence server). Only the members the application calls exist. No licence server is reachable
// here, so this stand-in always refuses: OverrideLicenseFromRegistry is false whatever the registry
// holds, checkLicense never runs the command and LicensingInfo stays null. No key, setting or start
// passes it; the application then ends at its licence check (Main returns -1).
using System;
using System.Collections.Generic;
using System.Xml;

namespace RaldeRio.LicenseManagement
{
    public enum LicenseStatus
    {
        Okay,
        Invalid
    }

    /// <summary>
    /// What the licence server confirmed. Only a server answer creates it, so here it never exists.
    /// </summary>
    public class LicensingInfo
    {
        public LicenseStatus LicenseStatus { get; private set; }
        public bool IsTrial { get; private set; }
    }

    public class License
    {
        public delegate void RUNCOMMAND();

        private readonly XmlDocument _template = new XmlDocument();
        private readonly List<string> _customTexts = new List<string>();

        /// <summary>
        /// Parses the licence template; a template that is not well-formed XML throws.
        /// </summary>
        public License(string templateXml, string culture, string appName, bool bShowUi, bool bAllowOffline)
        {
            _template.LoadXml(templateXml);
        }

        /// <summary>
        /// Stays null: no licence server answered.
        /// </summary>
        public LicensingInfo LicensingInfo { get; private set; }

        /// <summary>
        /// Refuses every registry override, whatever key or value the registry holds.
        /// </summary>
        public static bool OverrideLicenseFromRegistry(string key, string value)
        {
            return false;
        }

        /// <summary>
        /// Runs the command only for a licence the server confirmed; none is confirmed here, so the
        /// command does not run.
        /// </summary>
        public void checkLicense(RUNCOMMAND command, object parameter)
        {
            if (LicensingInfo != null && LicensingInfo.LicenseStatus == LicenseStatus.Okay)
            {
                command();
            }
        }

        public void AddLicenseInfoFormCustomText(string text)
        {
            _customTexts.Add(text);
        }

        public void ShowLicenseInfoForm()
        {
            throw new InvalidOperationException("No licence information: the licence server did not answer.");
        }
    }
}
