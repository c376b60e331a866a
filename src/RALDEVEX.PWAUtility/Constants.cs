/*
 * Holds compile-time string constants for the PWAUtility namespace. They fall into groups:
 * numbered codes ending in a dash, the same codes without the dash, more dashed codes, uppercase
 * keyword values, a message fragment, and system names paired with "Central Office_" forms.
 */
namespace RALDEVEX.PWAUtility
{
    public static class Constants
    {
        /// <summary>
        /// Each dashed value is its undashed twin below plus "-". The dash keeps similar codes
        /// apart: "49X-" does not start with "49-", but "49X" does start with "49".
        /// </summary>
        public const string Task12wDash = "12-";
        public const string Task22wDash = "22-";
        public const string Task49XwDash = "49X-";
        public const string Task49wDash = "49-";
        public const string Task52wDash = "52-";
        public const string Task52AwDash = "52A-";
        public const string Task70RwDash = "70R-";
        public const string Task80wDash = "80-";
        public const string Task80AwDash = "80A-";
        public const string Task81wDash = "81-";
        public const string Task91wDash = "91-";
        public const string Task95wDash = "95-";
        public const string Task96wDash = "96-";

        public const string Task12 = "12";
        public const string Task22 = "22";
        public const string Task49X = "49X";
        public const string Task49 = "49";
        public const string Task52 = "52";
        public const string Task52A = "52A";
        public const string Task70R = "70R";
        public const string Task80 = "80";
        public const string Task80A = "80A";
        public const string Task81 = "81";
        public const string Task91 = "91";
        public const string Task95 = "95";
        public const string Task96 = "96";

        /// <summary>
        /// These dashed codes have no undashed twins in this class.
        /// </summary>
        public const string Task51TwDash = "51T-";
        public const string Task51wDash = "51-";
        public const string Task52TwDash = "52T-";
        public const string Task60PwDash = "60P-";
        public const string Task60TwDash = "60T-";


        public const string DataReader = "DATAREADER";
        public const string True = "TRUE";
        public const string Archive = "ARCHIVE";
        public const string Candidate = "CANDIDATE";
        /// <summary>
        /// This is a mid-sentence fragment: it starts lowercase and ends with "Task", so other text
        /// must be joined on both sides.
        /// </summary>
        public const string MissingDraftTask = "is missing from the Draft Schedule. Task";

        public const string PMD = "PMD";
        public const string IID = "IID";
        public const string APD = "APD";
        /// <summary>
        /// Each Central Office value is "Central Office_" plus the constant above it, so
        /// CentralOfficeSM pairs with SITEMANAGER. Keep each pair in step when editing either one.
        /// </summary>
        public const string CentralOfficeAPD = "Central Office_APD";
        public const string CEDAR = "CEDAR";
        public const string CentralOfficeCEDAR = "Central Office_CEDAR";
        public const string SITEMANAGER = "SITEMANAGER";
        public const string CentralOfficeSM = "Central Office_SITEMANAGER";
        public const string RUMS = "RUMS";
        public const string CentralOfficeRUMS = "Central Office_RUMS";
        public const string PRECONSTRUCTION = "PRECONSTRUCTION";
        public const string CentralOfficePreCON = "Central Office_PRECONSTRUCTION";
        public const string LocalAdministered = "LOCALLY";
    }
}
