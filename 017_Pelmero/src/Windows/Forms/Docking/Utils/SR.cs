/*
 * Gives the docking library one lazily created, shared lookup over its embedded resource table,
 * keyed by the string constants declared in SR. Every lookup goes through GetLoader, and the
 * overloads without a culture use the invariant culture. String lookups format only when arguments
 * are supplied. The encrypted variants first pass the stored text through
 * Tools.DecryptResourceString and then format the result.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Pelmero.Windows.Forms.Docking.Utils {
    /// <summary>
    /// All lookups go through the static methods; an instance only carries the ResourceManager they
    /// read.
    /// </summary>
    internal sealed class SR {
        /// <summary>
        /// Each constant is a resource key, not message text; it is passed to GetString or
        /// GetEncryptedString to fetch the text.
        /// </summary>
        internal const string ConfigurationEvaluation = "confEvaluation";
        internal const string ConfigurationRetail = "confRetail";
        internal const string ConfigurationBeta = "confBeta";
        internal const string ColorError= "colorError";
        internal const string NameCannotBeEmpty = "nameCannotBeEmpty";
        internal const string DockContainerChildren = "dockContainerChildren";
        internal const string AddTabError = "addTabError";
        internal const string NullWindowError = "nullWindowError";
        internal const string DockStyleError = "dockStyleError";
        internal const string ToolWindowIndexError = "toolWindowIndexError";
        internal const string InvalidPropertyValue = "invalidPropertyValue";
        internal const string BrushExCannotBeNull = "brushExCannotBeNull";
        internal const string StreamNotWritable = "streamNotWritable";
        internal const string InvalidTheme = "invalidTheme";
        internal const string IndexOutOfRange = "indexOutOfRange";
        internal const string PageNotInCollection = "pageNotInCollection";
        internal const string SelectorNotInCollection = "selectorNotInCollection";
        internal const string InvalidControl = "invalidControl";
        internal const string CannotConvert = "cannotConvert";
        internal const string DesignerMessage1 = "designerMessage1";
        internal const string DesignerMessage2 = "designerMessage2";
        internal const string DesignerMessage3 = "designerMessage3";
        internal const string DesignerMessage4 = "designerMessage4";
        internal const string DesignerMessage5 = "designerMessage5";
        internal const string LicenseNotGranted = "licenseNotGranted";
        internal const string FailedToLoad = "failedToLoad";
        internal const string ErrorAssembly = "errorAssembly";
        internal const string NotSupportedInArray = "notSupportedInArray";
        internal const string HideWindowsHeader = "hideWindowHeader";
        internal const string AreYouSureWindows = "areYouSureWindows";
        internal const string InvalidPanelType = "invalidPanelType";
        internal const string AreYouSurePages = "areYouSurePages";
        internal const string XmlNotRecognized = "xmlNotRecognized";
        internal const string FloatingNodeNotFound = "floatingWindowsNodeNotFound";

        internal const string LicenseManagerError = "licenseManagerError";

        internal const string PlusDockCopyright = "plusDock";

        internal const string MustBeLargerThanZero = "mustBeLargerThanZero";


        /// <summary>
        /// Keys from here down to BetaExpired share a numbered form, so a new one must not reuse a
        /// number already taken, since two constants with the same value resolve to the same
        /// resource entry.
        /// </summary>
        internal const string CheckSumFailed = "o0001"; 
        internal const string InvalidKeyLength = "o0002"; 
        internal const string InvalidOrigin = "o0003"; 
        internal const string InvalidProduct = "o0004";
        internal const string InvalidProductCode = "o0005"; 
        internal const string InvalidVersion = "o0006"; 
        internal const string ProductMismatch = "o0007"; 
        internal const string RegistryAccessError = "o0008"; 
        internal const string UnknownError = "o0009"; 
        internal const string UnsupportedKey = "o0010"; 
        internal const string NoTrialAccepted = "o0011"; 
        internal const string NoRetailAccepted = "o0012"; 
        internal const string TrialExpired = "o0013"; 
        internal const string InvalidVersionOrProduct = "o0014"; 
        internal const string BetaExpired = "o0015"; 

        /// <summary>
        /// The single shared instance, null until the first call to GetLoader creates it.
        /// </summary>
        static  SR loader= null;
        ResourceManager resources;
        internal SR() {
            // The base name is resolved in the assembly that contains SR. A missing resource does
            // not fail here; the ResourceManager only fails at the first lookup.
            resources = new ResourceManager("Pelmero.Windows.Forms.Docking.resources", GetType().Module.Assembly);
        }
        static SR GetLoader() {
            // Double-checked creation: the outer test skips the lock once the loader exists, and
            // the inner test stops two threads that both saw null from each building an instance.
            if (loader == null) {
                Type t = typeof(SR);
                lock(t) {
                    if (loader == null) {
                        loader = new SR();
                    }
                }
            }
            return loader;
        }

        public static object GetObject(CultureInfo culture, string name) {
            SR sys = GetLoader();
            if (sys == null) return null;
            // ResourceManager returns null when the key has no entry for the culture or its
            // fallbacks.
            return sys.resources.GetObject(name, culture);
        }
              
        public static object GetObject(string name) {
            // The invariant culture makes the neutral resources be read, whatever the current UI
            // culture is.
            return GetObject(CultureInfo.InvariantCulture, name);
        }

        public static string GetString(CultureInfo culture, string name, params object[] args) {
            SR sys = GetLoader();
            if (sys == null) return null;
            string res = sys.resources.GetString(name, culture);
            // Formatting runs only when arguments are given, so text with literal braces comes
            // back unchanged through the argument-less overloads. For example, text "Index {0}"
            // with args {3} gives "Index 3". With a missing key, res is null and string.Format
            // throws ArgumentNullException.
            if (args != null && args.Length > 0 ) {
                return string.Format(culture, res, args);
            } else {
                return res;
            }
        }

        public static string GetString(string name) {
            // A null args array is treated like an empty one by the check above, so the raw text
            // is returned.
            return GetString(CultureInfo.InvariantCulture, name, null);
        }

        public static string GetString(string name, params object[] args) {
            return GetString(CultureInfo.InvariantCulture, name, args);
        }


        public static  string GetEncryptedString(CultureInfo culture, string name) {
            SR sys = GetLoader();

            if (sys == null) return null;
            // This overload never formats, so any placeholders in the decrypted text are returned
            // as they are.
            return Tools.DecryptResourceString(sys.resources.GetString(name, culture));
        }

        public static string GetEncryptedString(CultureInfo culture, string name, params object[] args) {
            SR sys = GetLoader();
            if (sys == null) return null;
            // Decryption comes before formatting, so the placeholders are read from the decrypted
            // text and the arguments never touch the stored form.
            string res = Tools.DecryptResourceString(sys.resources.GetString(name, culture));
            if (args != null && args.Length > 0 ) {
                return string.Format(culture, res, args);
            } else {
                return res;
            }
        }

        public static string GetEncryptedString(string name) {
            return GetEncryptedString(CultureInfo.InvariantCulture, name);
        }

        public static string GetEncryptedString(string name, params object[] args) {
            return GetEncryptedString(CultureInfo.InvariantCulture, name, args);
        }

        /// <summary>
        /// Unlike the constants above, these are mutable static fields, so code in this assembly
        /// can reassign their values at run time.
        /// </summary>
        internal static string LicensePrefix = "a";
        internal static string LicenseSuffix = "b";
        internal static string InternalFile = "c";
        internal static string InternalCode = "d";
        internal static string LicenseFileName = "e";
        internal static string LicenseTypeFull = "f";
        internal static string LicenseTypeEval ="g";
        internal static string SerialNumberKey = "h";
        internal static string SerialNumberValue = "i";
        internal static string VRInvalidAssembly ="j";
        internal static string VRInvalidLicenseDate = "k";
        internal static string VRInvalidLicenseFile = "l";
        internal static string VRInvalidVersion ="m";
        internal static string VRLicenseExpirationInvalid = "n";
        internal static string VRLicenseExpired ="o";
        internal static string VRLicenseGranted ="p";
        internal static string VRUnknownError ="q";
        internal static string VRWrongSerialNumber = "r";
        internal static string VRInvalidProduct = "u";
        internal static string VendorName = "v";
        internal static string VInternalPassword = "w";
        internal static string LicenseFileName2 = "x";
   }    
}
