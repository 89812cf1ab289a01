/*
 * Holds the application-wide string constants: the display name and culture passed to the license
 * library, user-facing Czech error texts, and the license template XML. LMS builds its License
 * object from APP_NAME, LANGUAGE and licenceXML, so changing any of these changes what the license
 * check receives.
 */
namespace RUIANApp
{
    public class Constants
    {
        public const string APP_NAME = "RaldeRio Import RÚIAN";
        /// <summary>
        /// Culture tag for Czech, handed to the License constructor in LMS.
        /// </summary>
        public const string LANGUAGE = "cs-CZ";

        public const string ERR_UI_INIT = "Chyba při inicializaci.";

        public const string ERR_MODULE_PATH = "Chyba při inicializaci.";

        /// <summary>
        /// License template as one XML string with CRLF line breaks, passed unchanged as the first
        /// License constructor argument; its key format attributes and fields must match the keys
        /// the library validates.
        /// </summary>
        public const string licenceXML = "<?xml version='1.0' encoding='utf-8'?>\r\n<LicenseTemplate version='3'>\r\n  <LicenseKey encoding='BASE32X' characterGroups='5' charactersPerGroup='5' groupSeparator='-' header='' footer=''>\r\n    <Data>\r\n      <DataFields>\r\n        <Field name='ProductId' type='Integer' size='16' offset='0' />\r\n      </DataFields>\r\n      <ValidationFields />\r\n    </Data>\r\n    <Signature size='109'>\r\n      <SignaturePublicKey>SIGNATURE_PUBLIC_KEY_PLACEHOLDER</SignaturePublicKey>\r\n      \r\n      <SigningServiceUrl>https://license.vendor.example</SigningServiceUrl>\r\n      <SigningServiceTemplateId>SIGNING_TEMPLATE_ID_PLACEHOLDER</SigningServiceTemplateId>\r\n    </Signature>\r\n  </LicenseKey>\r\n  <Properties>\r\n    <General>\r\n      <BuyNowUrl>https://shop.vendor.example/</BuyNowUrl>\r\n      <CompanyName>RaldeRio a.s.</CompanyName>\r\n      <ProductName>Import RÚIAN</ProductName>\r\n      <ProductSupportUrl>http://www.vendor.example/support</ProductSupportUrl>\r\n    </General>\r\n    <Trial>\r\n      <TrialLicenseKey>TRIAL_LICENSE_KEY_PLACEHOLDER</TrialLicenseKey>\r\n    </Trial>\r\n    <UserInterface onlineRegistrationEnabled='1' offlineRegistrationEnabled='1'>\r\n      <OfflineRegistrationEmail>licence@vendor.example</OfflineRegistrationEmail>\r\n      <OfflineRegistrationPhone>000 000 000</OfflineRegistrationPhone>\r\n    </UserInterface>\r\n  </Properties>\r\n</LicenseTemplate>";
    }
}
