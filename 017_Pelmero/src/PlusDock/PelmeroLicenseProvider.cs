using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Web;
using System.Xml;
using Encryption64 = Pelmero.PlusDock.LicenseTools.Encryption64;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.PlusDock
{
    /// <summary>
    /// Returns no license for any type outside DockingAssembly.Assembly, so other components in the
    /// same process are never affected by this provider.
    /// </summary>
    internal sealed class PelmeroLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Each property call decrypts its string again through SR.GetEncryptedString.
        /// InternalKeyFile is the resource-name suffix matched by GetEmbeddedLicenses, and
        /// InternalKeyCode is the password used to decrypt that resource's content.
        /// </summary>
        private static class StringProvider
        {
            internal static string InternalKeyFile { get { return SR.GetEncryptedString(SR.InternalFile); } }
            internal static string InternalKeyCode { get { return SR.GetEncryptedString(SR.InternalCode); } }
        }

        #region PrivateKey

        /// <summary>
        /// Holds the RSA public key that PerformValidation uses to check license signatures; the
        /// private constructor prevents instances. The name hides
        /// System.Security.Cryptography.Xml.KeyInfo inside this class, which is why
        /// PerformValidation spells that type out in full.
        /// </summary>
        private class KeyInfo
        {
            /// <summary>
            /// RSA public key in the XML form accepted by RSACryptoServiceProvider.FromXmlString;
            /// only the modulus and exponent are present, so it can verify signatures but not
            /// create them.
            /// </summary>
            private const string PK = "<RSAKeyValue><Modulus>zOPCy5+KRRPsbhhrWy/b1jb4jJXR03dRjFV+EgEpkygtxxVcVV8KGsbVwNoiXiL/vpvDwgrb7ov4grIfcyJ/ZbBdD9CuYXSGqIMMaCdVLjYL+I0hW29rdwYpJfL63EJoYzFm5utVdiwSfPHJqJyZFG4iOGVKu+vNqUHVODI6hmc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            private KeyInfo() { }
            public static string PublicKey { get { return PK; } }
        }

        #endregion

        #region Cached license

        /// <summary>
        /// Entry stored in the static caches: the serial number and encrypted text are kept beside
        /// the license so that a cache hit can restore licenseKeyString and encrypted, which
        /// CreateSavableLicense needs.
        /// </summary>
        private sealed class CachedLicense
        {
            private string serialNumber;
            private string licenseString;
            /// <summary>
            /// UTC time of caching; RetrieveCachedLicense compares it with DateTime.UtcNow to
            /// expire entries older than five minutes.
            /// </summary>
            private DateTime cacheTime;
            private PelmeroLicense license;

            internal CachedLicense(string serialNumber, string licenseString, DateTime cacheTime, PelmeroLicense license)
            {
                this.serialNumber = serialNumber;
                this.licenseString = licenseString;
                this.cacheTime = cacheTime;
                // keep a private copy of the license
                this.license = new PelmeroLicense(license.LicenseKey, new LicenseInfo(license.LicenceInfo));
            }

            internal string SerialNumber { get { return serialNumber; } }
            internal string LicenseString { get { return licenseString; } }
            internal PelmeroLicense License { get { return license; } }
            internal DateTime CacheTime { get { return cacheTime; } }
        }

        #endregion

        #region Static licenses storage

        /// <summary>
        /// License text found in assembly resources, keyed by the requesting type's
        /// AssemblyQualifiedName. GetEmbeddedLicenses sets it to null first and replaces it only
        /// when it found at least one entry.
        /// </summary>
        private static Hashtable embededLicenses = new Hashtable();
        private static Hashtable savedLicenses = new Hashtable();

        /// <summary>
        /// Separate caches for design-time and run-time requests, each keyed by DockingAssembly's
        /// AssemblyQualifiedName, so a license checked in one mode is never returned for the other.
        /// Being static, they span all provider instances.
        /// </summary>
        private static Hashtable cachedDesignTimeLicenses = new Hashtable();
        private static Hashtable cachedRunTimeLicenses = new Hashtable();

        // valid assemblies
        private static ArrayList validAssemblies = new ArrayList();

        #endregion

        /// <summary>
        /// Set at the start of every GetLicense call. CacheLicense, RetrieveCachedLicense,
        /// GetRunTimeLicense and GetSearchPaths read its UsageMode, saved keys and services.
        /// </summary>
        private LicenseContext context;
        /// <summary>
        /// Only passed on to LicenseException when PerformValidation fails unexpectedly.
        /// </summary>
        private object instance;

        #region

        /// <summary>
        /// License being built by the current GetLicense call; it is reset to null on entry and
        /// returned at the end.
        /// </summary>
        private PelmeroLicense license = null;

        #endregion

        /// <summary>
        /// Outcome of the latest check. Each step overwrites it, so only the last assignment before
        /// GetLicense returns is published.
        /// </summary>
        private Pelmero.Windows.Forms.Docking.ValidationResult validationResult;
        /// <summary>
        /// Message of the last exception handled in PerformValidation, or "Unknown" for a non-CLS
        /// exception.
        /// </summary>
        private string internalException;
        /// <summary>
        /// Created by the constructor and set to null before GetLicense returns.
        /// </summary>
        private PelmeroLicenseContext ctx;
        /// <summary>
        /// Base64 license ciphertext from the last file, resource, saved key or cache entry. With
        /// licenseKeyString it forms the string that CreateSavableLicense stores in the license
        /// context.
        /// </summary>
        private string encrypted = "";
        /// <summary>
        /// Number of days in the evaluation license's Validity field, as parsed by the evaluation
        /// checks; it stays 0 when no evaluation license was checked.
        /// </summary>
        private int validity = 0;
        /// <summary>
        /// Expiration date of the last license inspected; it starts at today.
        /// </summary>
        private DateTime expiration = DateTime.Today;
        /// <summary>
        /// Days remaining and total evaluation length, computed from either the expiration date or
        /// the validity days (see the evaluation checks in GetLicense and PerformValidation).
        /// </summary>
        private int daysLeft = 0;
        private int totalTime = 0;

        /// <summary>
        /// Set by GetKey, by RetrieveCachedLicense, by GetEmbeddedLicenses, or from the first 19
        /// characters of a restored saved license. PerformValidation derives the decryption key
        /// from this value.
        /// </summary>
        private string licenseKeyString;  // holds license key

        // used to locate license files
        private static StringCollection searchPaths = new StringCollection();

        /// <summary>
        /// Requested type. GetKey, the search paths and the LicenseException constructors depend on
        /// it, so GetLicense must assign it before calling any helper.
        /// </summary>
        private Type type;

        /// <summary>
        /// Starts from UnknownError so that a path which never reaches a deciding check still
        /// reports a failure.
        /// </summary>
        public PelmeroLicenseProvider()
        {
            validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;

            ctx = new PelmeroLicenseContext("evaluation");
        }

        internal static string GetKey(Assembly assembly)
        {
            return GetKey(assembly.FullName);
        }


        internal static string GetKey(string name)
        {
            return GetKey(name.GetType().Assembly);
        }


        /// <summary>
        /// Returns "" for types from other assemblies. Otherwise it returns the serial number held
        /// by Licenser, reading it from the registry through RegistryTool and storing it in
        /// Licenser the first time it is empty. An empty result makes the callers skip key-based
        /// lookups or report WrongSerialNumber.
        /// </summary>
        private string GetKey(Type type)
        {
            string snString = "";
            // if this is not us, return empty string
            if (type.Assembly!=DockingAssembly.Assembly) 
                return "";
			if (Licenser.SerialNumber.Length==0 || Licenser.SerialNumber==null)
			{
				snString = RegistryTool.ReadSerialNumber();
				Licenser.SerialNumber = snString;
			}
			return Licenser.SerialNumber;
        }

        /// <summary>
        /// Entry point called by LicenseManager. The order is: cache, then assembly list, then
        /// mode-specific search, then publishing the result. Null is returned rather than an
        /// exception for bad arguments and most failures. A LicenseException raised inside
        /// PerformValidation is not among the caught types and leaves this method.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // not every parameter can be missing
            license = null;

            // A missing context or type yields no license and leaves
            // DockingAssembly.LicenseValidationResult untouched.
            if (context == null)
                return null;
            if (type == null)
                return null;
            // if this is not us, return no license
            if (type.Assembly!=DockingAssembly.Assembly) 
                return null;

            // These must be stored before any helper runs, because the helpers read them from
            // fields rather than from parameters.
            this.instance = instance;
            this.context = context;
            this.type = type; // Bugfix 7-Aug-2004

            // try to retrieve the license from cache
            license = RetrieveCachedLicense();

            // Cache hit: the copy is used only while IsValid succeeds. Otherwise control falls
            // through to the full lookup below.
            if (license != null)
            {
                // Any of the listed exceptions from IsValid or from saving the key is ignored, and
                // the full lookup runs instead.
                try
                {
                    if (license.IsValid())
                    {
                        // save the license if necessary
                        if (context.UsageMode == LicenseUsageMode.Designtime)
                            this.context.SetSavedLicenseKey(typeof(DockingAssembly), CreateSavableLicense());
                        // CacheLicense stores a fresh timestamp, so each successful cache hit
                        // renews the five-minute window. A license requested at least that often
                        // is not looked up again in full.
                        validationResult = ValidationResult.LicenseGranted;
                        DockingAssembly.LicenseValidationResult = validationResult;
                        CacheLicense(license, licenseKeyString, encrypted);
                        return license;
                    }
                }
                catch(IOException) 
                { 
                }
                catch(System.OutOfMemoryException) 
                { 
                }
                catch(System.ArgumentException) 
                { 
                }
                catch(System.InvalidCastException) 
                { 
                }
                catch(System.InvalidOperationException)
                {
                }
            }

            // create valid assemblies list
            GetValidAssemblies();

            // Exceptions of the five listed kinds anywhere below are turned into UnknownError. The
            // license field keeps whatever value it held when the exception occurred.
            try
            {
                #region Design Time

                // At design time a license found by GetDesignTimeLicense is also saved into the
                // context as a mangled, checksummed string. TrySerializedLicenses and
                // GetRunTimeLicense read that string back later.
                if (context.UsageMode == LicenseUsageMode.Designtime)
                {
                    license = GetDesignTimeLicense();

                    // save the license if necessary
                    if (license != null)
                        this.context.SetSavedLicenseKey(typeof(DockingAssembly), CreateSavableLicense());
                }
                #endregion

                #region Run Time

                else
                {
                    // Evaluation mode is chosen when DockingAssembly.Configuration equals the
                    // evaluation license type string, compared case-insensitively in the invariant
                    // culture.
                    bool eval = String.Compare(SR.GetEncryptedString(SR.LicenseTypeEval), DockingAssembly.Configuration, true, System.Globalization.CultureInfo.InvariantCulture) == 0;

                    // Outside evaluation mode, the full license decoded from the image resource is
                    // returned without the vendor, version or date checks below.
                    if (!eval)
                        license = CreateRunTimeFullLicense();
                    else
                    {
                        // Evaluation mode tries in order: run-time sources (embedded resources,
                        // saved context key, serialized .licenses), then design-time sources
                        // (files, embedded, serialized), then isolated storage, and only then a
                        // newly created evaluation license.
                        license = GetRunTimeLicense();


                        if (license == null)
                        {
                            license = GetDesignTimeLicense();
                            if (license == null)
                            {

                                if (eval)
                                {
                                    // If somebody is messing with the time, the creation date is invalid
                                    // therefore look for an existing valid license in the store
                                    //
                                    license = GetLicenseFromStore();
                                    if (license == null)
                                    {
                                        // if we still don't have any license
                                        // create an evaluation license

                                        license = CreateRunTimeEvaluationLicense();
                                        if (license != null)
                                            SaveEvaluationLicenseInStore(license.LicenceInfo);
                                    }
                                        // Check if the last evaluation license is provided
                                        // change times as needed, so it would be valid until
                                        // valid time expires.
                                    else
                                    {
                                        // A stored license whose creation time lies in the future
                                        // is reset to start now with a 30-day expiration and is
                                        // written back, so the date checks below accept it.
                                        if (license.LicenceInfo.CreationTime > System.DateTime.Now)
                                        {
                                            license.LicenceInfo.CreationTime = System.DateTime.Now;
                                            license.LicenceInfo.ExpirationDate = System.DateTime.Now.AddDays(30);
                                            SaveEvaluationLicenseInStore(license.LicenceInfo);
                                        }
                                    }

                                    // The checks below only downgrade validationResult; every
                                    // failing check is applied, and only the last one assigned is
                                    // reported.
                                    if (license != null)
                                    {
                                        // returning a valid license
                                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.LicenseGranted;

                                        // Kept in the expiration field before any check can reject
                                        // the license.
                                        expiration = license.LicenceInfo.ExpirationDate;
                                        // start validation procedure
                                        if (license.LicenceInfo.ProductVendor != SR.GetEncryptedString(SR.VendorName))
                                        {
                                            validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                                        }

                                        // check version
                                        Version ver = new Version();
                                        Version validVersion = new Version();
                                        // A missing or malformed version string on either side
                                        // ends the call at once with null. Because this return
                                        // skips the publishing step at the end of GetLicense,
                                        // DockingAssembly.LicenseValidationResult is not updated.
                                        try
                                        {
                                            ver = new Version(license.LicenceInfo.ProductVersion);
                                            validVersion = new Version(DockingAssembly.InformationalVersion);
                                        }
                                        catch (ArgumentException)
                                        {
                                            validationResult = ValidationResult.InvalidVersion;
                                            return null;
                                        }
                                        catch (FormatException)
                                        {
                                            validationResult = ValidationResult.InvalidVersion;
                                            return null;
                                        }

                                        // Only major and minor count. A license for 2.1 fails on a
                                        // 2.3 assembly; 2.3 or 3.0 passes; 2.3.9 and 2.3.0 are
                                        // treated alike.
                                        if (ver.Major < validVersion.Major || (ver.Major == validVersion.Major && ver.Minor < validVersion.Minor) )
                                        {
                                            validationResult = ValidationResult.InvalidVersion;
                                        }

                                        // creation & expiration date       buggfix 2002-01-23
                                        DateTime dtNow = System.DateTime.Now;

                                        // A creation time later than now is rejected as a date
                                        // error.
                                        if (dtNow < license.LicenceInfo.CreationTime)
                                        {
                                            validationResult = ValidationResult.InvalidLicenseDate;
                                        }
                                        // The expiration date applies only when it is later than
                                        // the creation time. A license with an expiration equal to
                                        // or before its creation has no date limit here and relies
                                        // on Validity.
                                        if (license.LicenceInfo.ExpirationDate > license.LicenceInfo.CreationTime &&
                                            dtNow > license.LicenceInfo.ExpirationDate)
                                        {
                                            validationResult = ValidationResult.LicenseExpired;
                                        }

                                        int iVal;
                                        // evaluation license is now expires after some fixed period of time
                                        try
                                        {
                                            // Validity is a string such as "30" (30 days). A value
                                            // of 0 or less disables the validity-based expiry
                                            // below.
                                            iVal = Convert.ToInt32(license.LicenceInfo.Validity, CultureInfo.InvariantCulture);
                                            validity = iVal;
                                        }
                                        catch (InvalidCastException)
                                        {
                                            iVal = 0;
                                            validationResult = ValidationResult.InvalidLicenseDate;
                                        }
                                        if (iVal > 0)
                                        {
                                            // Example: a license created 31 days ago with validity
                                            // 30 has CreationTime + 30 days before now, so it is
                                            // expired.
                                            if (license.LicenceInfo.CreationTime.AddDays(iVal) < dtNow)
                                            {
                                                validationResult = ValidationResult.LicenseExpired;
                                            }
                                        }
                                        // if expiration date is set use it as template to determine total time
                                        if (license.LicenceInfo.ExpirationDate > DateTime.Today)
                                        {
                                            // Example: expiration 12 days ahead and creation 18
                                            // days ago give daysLeft = 12 and totalTime = 30.
                                            daysLeft = new TimeSpan(license.LicenceInfo.ExpirationDate.Ticks - DateTime.Today.Ticks).Days;
                                            totalTime = new TimeSpan(license.LicenceInfo.ExpirationDate.Ticks - license.LicenceInfo.CreationTime.Ticks).Days;
                                        }
                                        else	// in other case use number of validity days for total and count remaining from creation date
                                        {
                                            // Example: no future expiration, creation 20 days ago
                                            // and validity 30 give daysLeft = 10 and totalTime =
                                            // 30. Once the period has passed, daysLeft becomes
                                            // negative.
                                            daysLeft = new TimeSpan(license.LicenceInfo.CreationTime.AddDays(validity).Ticks - DateTime.Today.Ticks).Days;
                                            totalTime = validity;
                                        }
                                        // A license that failed any check is disposed and not
                                        // returned, so callers see null rather than a partly valid
                                        // license.
                                        if (validationResult != ValidationResult.LicenseGranted)
                                        {
                                            // license can't be used
                                            license.Dispose();
                                            license = null;
                                        }
                                    }
                                    else
                                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch(IOException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.OutOfMemoryException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.ArgumentException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.InvalidCastException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.InvalidOperationException)
            {
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }

            // Published on every path that reaches this point, including failures, so components
            // can show why no license was granted.
            DockingAssembly.LicenseValidationResult = validationResult;
            
            // clear shared context
            ctx = null; 

            return license;
        }
        #region Run Time License

        /// <summary>
        /// Run-time lookup order: embedded key resources, then the key saved in the license
        /// context, then serialized .licenses resources. The last step runs only when the saved key
        /// is absent or fails its checksum. The caller must have filled validAssemblies first.
        /// </summary>
        private PelmeroLicense GetRunTimeLicense()
        {
            PelmeroLicense lic=null;

            try
            {
                // retrieve serial number
                licenseKeyString = this.GetKey(type);
                // dump embedded license into memory
                GetEmbeddedLicenses();  

                // first check for embedded licenses
                if (licenseKeyString != null && licenseKeyString.Length>0)
                    lic = TryEmbeddedLicenses();
                else
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.WrongSerialNumber;


                // if still not good, check for saved licenses
                if (lic==null)
                {
                    // check license storage provided by the .NET framework
                    string s = context.GetSavedLicenseKey(typeof(DockingAssembly), null);
                    // Returns "" when no key is saved, when it is shorter than 20 characters, or
                    // when its checksum does not match.
                    encrypted = RestoreSavedLicense(s);

                    if (encrypted.Length>20)
                    {
                        // The saved string is the serial number (first 19 characters) followed by
                        // the Base64 ciphertext. Restored text of more than 20 characters leaves
                        // at least two characters of ciphertext.
                        licenseKeyString = encrypted.Substring(0,19);
                        encrypted = encrypted.Substring(19);

                        lic = PerformValidation(encrypted, licenseKeyString, KeyInfo.PublicKey);
                    }
                    else
                    {
                        // check in embedded serialized licenses
                        GetSerializedLicenses();  
                        // Serialized .licenses resources are consulted only when the context held
                        // no usable saved key. A saved key that fails validation does not lead to
                        // this step.
                        lic = TrySerializedLicenses();
                    }
                }
            }
            catch(IOException) 
            { 
                lic = null;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.OutOfMemoryException) 
            { 
                lic = null;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.ArgumentException) 
            { 
                lic = null;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.InvalidCastException) 
            { 
                lic = null;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            catch(System.InvalidOperationException)
            {
                lic = null;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
            }
            // Failures are reported through validationResult; the caller only sees null.
            return lic;
        }

        #endregion

        #region Design Time License

        /// <summary>
        /// Design-time lookup order: license files on disk (only when a serial number is known),
        /// then embedded key resources, then serialized .licenses resources. The first license that
        /// passes PerformValidation wins.
        /// </summary>
        private PelmeroLicense GetDesignTimeLicense()
        {
            PelmeroLicense lic=null;
            // retrieve serial number
            licenseKeyString = this.GetKey(type);

            if (licenseKeyString != null && licenseKeyString.Length>0)
            {
                // create search paths
                GetSearchPaths();
                // try open file from search paths
                lic = TrySearchPaths();
            }

            #region Embedded License

            if (lic==null)
            {
                // dump embedded license into memory
                GetEmbeddedLicenses();  
                // try to find license in embedded resources
                lic = TryEmbeddedLicenses();

                if (lic==null)
                {
                    // dump serialized license into memory
                    GetSerializedLicenses();  
                    lic = TrySerializedLicenses();
                }
            }
            #endregion


            return lic;
        }

        #endregion

        #region License Retrival

        /// <summary>
        /// Joins path and file name with a backslash; TrySearchPaths uses it to skip directories
        /// without the file.
        /// </summary>
        private bool LicenseExists(string path, string filename)
        {
            // ensure \ at the end
            if (!path.EndsWith("\\"))
                path += "\\";

            return File.Exists(path + filename);
        }
		
        /// <summary>
        /// Reads one license file and validates it against the current serial number. The finally
        /// block closes the reader even when validation throws LicenseException.
        /// </summary>
        private PelmeroLicense ProcessLicenseFile(string path, string filename)
        {
            // ensure \ at the end
            if (!path.EndsWith("\\"))
                path += "\\";

            path += filename;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(path);
                // GetKey is called again here rather than reusing licenseKeyString, so the serial
                // from Licenser or the registry decides which key decrypts the file.
                return ValidateLicense(KeyInfo.PublicKey, GetKey(type), sr);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// Read failures map to UnknownError and null. A successful read is kept in encrypted
        /// before validation, so a granted license can later be saved into the license context.
        /// </summary>
        private PelmeroLicense ValidateLicense(String publicKey, String serialNumber, StreamReader sr)
        {
            string encData = null;
            // read the encrypted data
            try
            {
                encData = sr.ReadToEnd();
            }
            catch(IOException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                return null;
            }
            catch(System.OutOfMemoryException) 
            { 
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                return null;
            }
            catch(System.InvalidOperationException)
            {
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                return null;
            }
            // save encrypted data to be able to create saving streams
            encrypted = encData;

            return PerformValidation(encData, serialNumber, publicKey);
        }

        /// <summary>
        /// Decrypts the Base64 text with Rijndael, using a key derived from the serial number, and
        /// verifies the enveloped XML signature against publicKey. It then reads LicenseInfo from
        /// the signed object and checks vendor, version, type and, for evaluation licenses, dates.
        /// On success it caches and returns a new license. Expected failures return null with a
        /// specific validationResult; anything else becomes a LicenseException.
        /// </summary>
        private PelmeroLicense PerformValidation(string encData, string serialNumber, string publicKey)
        {
            PelmeroLicense lic;
            string decData;
            LicenseInfo linfo = null;

            byte[] keyData = new byte[0];

            bool exceptionOccured = false;		// fix 2005-05-06

            // decrypt using the serial number
            string encryptKey = null;
            try
            {
                // Key derivation: hyphens become "X", then the first 13 characters are appended. A
                // 19-character serial gives 32 characters, which as ASCII is a 32-byte, 256-bit
                // key. A serial shorter than 13 characters throws here, outside the inner
                // handlers, and so ends as a LicenseException.
                encryptKey = serialNumber.Replace("-","X");
                encryptKey += encryptKey.Substring(0,13);

                // The 16-byte IV matches Rijndael's default 128-bit block size. Decryption with a
                // different IV garbles only the first block, but a wrong key usually fails the
                // padding check.
                byte [] iv = new byte[16] {0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x95, 0x3A, 0xB2, 0x13, 0x17, 0x8C, 0xFF, 0xD1};
                byte [] encdata = new byte[encData.Length];
                Encoding encASCII = UTF8Encoding.UTF8;
                try
                {
                    keyData = UTF8Encoding.UTF8.GetBytes(encryptKey);
                    RijndaelManaged rijndael = new RijndaelManaged();
                    // decrypt
                    encdata = Convert.FromBase64String(encData);
                    byte [] plainText = new byte[encdata.Length];
                    MemoryStream msDecr = new MemoryStream(encdata);
                    CryptoStream csDecr = new CryptoStream(msDecr,rijndael.CreateDecryptor(keyData,iv),CryptoStreamMode.Read);
                    csDecr.Read(plainText,0,encdata.Length);

                    // The plaintext is interpreted as UTF-8 despite the encASCII variable name.
                    decData = encASCII.GetString(plainText);

                }
                catch (System.Security.Cryptography.CryptographicException ) 
                {
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.WrongSerialNumber;
                    return null;
                }
                catch (System.InvalidCastException )
                {
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.WrongSerialNumber;
                    return null;
                }
                catch (ArgumentException )
                {
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.WrongSerialNumber;
                    return null;
                }
                catch (System.InvalidOperationException )
                {
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.WrongSerialNumber;
                    return null;
                }

                // start the validation procedure
                // load xml data

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the license document.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(decData);

                SignedXml signedXml = new SignedXml();
                // add public key
                System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                // The same RSA key is placed in the KeyInfo and passed to CheckSignature, so the
                // signature is verified only against this public key and not against a key
                // supplied inside the document.
                rsa.FromXmlString(publicKey);
                keyInfo.AddClause(new RSAKeyValue(rsa));
                signedXml.KeyInfo = keyInfo;

                // LoadXml expects the document element to be the ds:Signature element itself, with
                // the license data inside its Object element.
                signedXml.LoadXml(xmlDoc.DocumentElement);

                // check the signature against our public key
                if (signedXml.CheckSignature(rsa))
                { 
                }
                else
                {
                    // Any signature mismatch, including a document altered after signing, rejects
                    // the license as an invalid file.
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                    return null;
                }

                // Uses the "sig" and "ol" prefixes registered in SelectElem. A missing element
                // yields null, which LicenseInfo.CreateFromXml receives.
                XmlElement e = SelectElem("/sig:Signature/sig:Object/ol:LicenseInfo",xmlDoc);

                try
                {
                    // Read license info into object
                    linfo = LicenseInfo.CreateFromXml(e);	
                    if (linfo == null) 
                    {
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                        return null;
                    }

                    expiration = linfo.ExpirationDate;
                    // start validation procedure
                    if (linfo.ProductVendor != SR.GetEncryptedString(SR.VendorName)) 
                    {
                        // The vendor must match exactly (ordinal, case-sensitive comparison).
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                        return null;
                    }

                    // check version
                    Version ver = new Version();
                    Version validVersion = new Version();
                    try
                    {
                        ver = new Version(linfo.ProductVersion);
                        validVersion = new Version(DockingAssembly.InformationalVersion);
                    }
                    catch (ArgumentException)
                    {
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidVersion;
                        return null;
                    }
                    catch (System.FormatException)
                    {
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidVersion;
                        return null;
                    }

                    // Same major/minor rule as in GetLicense, except that here the first failure
                    // returns at once.
                    if (ver.Major < validVersion.Major || (ver.Major == validVersion.Major && ver.Minor < validVersion.Minor) )
                    {
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidVersion;
                        return null;
                    }

                    // check license type, only evaluation and full allowed for now
                    if (linfo.LicenseType == SR.GetEncryptedString(SR.LicenseTypeEval))
                    {
                        // evaluation license

                        // creation & expiration date       buggfix 2002-01-23
                        DateTime dtNow = System.DateTime.Now;
                        // Evaluation licenses apply the same date rules as the evaluation branch
                        // of GetLicense, but return null at the first failing check. Full licenses
                        // skip all date checks.
                        if (dtNow < linfo.CreationTime )
                        {
                            validationResult = ValidationResult.InvalidLicenseDate;
                            return null;
                        }
                        if (linfo.ExpirationDate > linfo.CreationTime &&
                            dtNow > linfo.ExpirationDate)
                        {
                            validationResult = ValidationResult.LicenseExpired;
                            return null;
                        }

                        int iVal;
                        // evaluation license is now expires after some fixed period of time
                        try
                        {
                            iVal = Convert.ToInt32(linfo.Validity, CultureInfo.InvariantCulture);
                            validity = iVal;
                        }
                        catch(InvalidCastException)
                        {
                            iVal = 0;
                            validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseDate;
                            return null;
                        }

                        if (iVal > 0)
                        {
                            if (linfo.CreationTime.AddDays(iVal) < dtNow)
                            {
                                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.LicenseExpired;
                                return null;
                            }
                        }
                        // if expiration date is set use it as template to determine total time
                        if (linfo.ExpirationDate > DateTime.Today)
                        {
                            // Same daysLeft/totalTime arithmetic as in GetLicense: expiration 12
                            // days ahead and creation 18 days ago give 12 and 30.
                            daysLeft = new TimeSpan(linfo.ExpirationDate.Ticks - DateTime.Today.Ticks).Days;
                            totalTime = new TimeSpan(linfo.ExpirationDate.Ticks - linfo.CreationTime.Ticks).Days;
                        }
                        else	// in other case use number of validity days for total and count remaining from creation date
                        {
                            daysLeft = new TimeSpan(linfo.CreationTime.AddDays(validity).Ticks - DateTime.Today.Ticks).Days;
                            totalTime = validity;
                        }
                    }
                    else
                        if (String.Compare(linfo.LicenseType, SR.GetEncryptedString(SR.LicenseTypeFull), true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        // invalid license type
                        validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseType;
                        // The evaluation type must match exactly, while the full type is matched
                        // case-insensitively. Any other value is rejected.
                        return null;
                    }
                }
                catch (ArgumentException Ex)
                {
                    // These handlers record InvalidLicenseFile but do not return, so execution
                    // continues to the code after the outer try.
                    internalException = Ex.Message;
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                }
                catch (InvalidOperationException Ex)
                {
                    internalException = Ex.Message;
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                }
                catch (System.InvalidCastException Ex)
                {
                    internalException = Ex.Message;
                    validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.InvalidLicenseFile;
                }
            }
            catch (Exception Ex)
            {
                // Any other exception is recorded and rethrown as LicenseException carrying the
                // requested type and instance, with the original exception attached as the inner
                // exception.
                internalException = Ex.Message;
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                exceptionOccured = true;
                throw new LicenseException(type, instance, SR.GetString("licenseNotGranted"), Ex);
            }
            catch
            {
                internalException = "Unknown";
                validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
                exceptionOccured = true;
                throw new LicenseException(type, instance, SR.GetString("licenseNotGranted"));
            }

            if (exceptionOccured)
                return null;
        
            // Reached only when no check above returned early.
            validationResult = Pelmero.Windows.Forms.Docking.ValidationResult.LicenseGranted;

            // return a valid license
            lic = new PelmeroLicense(linfo.Digest, linfo);

            // Caches under the current usage mode, so a request in the same mode within five
            // minutes skips decryption and signature checking.
            CacheLicense(lic, serialNumber, encData);

            return lic;
        }

        #endregion

        #region Evaluation License

        /// <summary>
        /// Decodes an evaluation license stored in the pixel data of an embedded image resource,
        /// then sets a fresh 30-day evaluation period. The result is not signature-checked here;
        /// GetLicense applies vendor, version and date checks to it afterwards. Any listed
        /// exception yields null.
        /// </summary>
        private PelmeroLicense CreateRunTimeEvaluationLicense()
        {
            // A missing resource gives a null stream, and the Bitmap constructor then throws
            // ArgumentException, which the handlers below cannot catch because it occurs before
            // the try.
            Bitmap bmp = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.copy.gif"));

            string s = "";
            try
            {
                // scan it pixel by pixel - there must be more efficient way to do this ! 
                int x = 0, y = 0;

                // a color component of 255 marks the end of the license
                byte R=0, G=0, B=0;

                // need to use ArrayList as array size is unknown
                ArrayList ar = new ArrayList();

                Color col;

                int iMaxWidth = bmp.Width;
                int iMaxHeight = bmp.Height;
                // loop, until end of license is reached
                while (R!=255)
                {
                    // read each pixel
                    col = bmp.GetPixel(x,y);
                    R = col.R;
                    G = col.G;
                    B = col.B;
                    if (R == 255)
                        break;
                    ar.Add(R);
                    if (G == 255)
                        break;
                    ar.Add(G);
                    if (B == 255)
                        break;
                    ar.Add(B);
                    // go to next pixel 
                    x++;

                    // check if end last pixel of the line is reached
                    // and switch to next line
                    if (x >= iMaxWidth)
                    {
                        x = 0;
                        y++;

                        // check end of image has been reached
                        if (y >= iMaxHeight)
                            break;
                    }
                }

                // insert data from array list into byte array
                byte[] prefix = new byte[ar.Count]; 
                // Boxed bytes copy into the byte array because each element was added as a byte.
                ar.CopyTo(prefix);

                // decode 
                ASCIIEncoding enc = new ASCIIEncoding();
                string strLic = enc.GetString(prefix);

                char c1 = Convert.ToChar(0);
                char c2 = Convert.ToChar(32);

                // NUL padding becomes spaces and is then trimmed, so zero-filled pixels after the
                // data do not reach the decryption step.
                strLic = strLic.Replace(c1,c2);

                strLic = strLic.Trim(new char[] {c2});

                // generate xml data to be validated and checksum
                s = Encryption64.DecryptMime(strLic, SR.GetEncryptedString(SR.VInternalPassword));




                // An empty decryption result means no license can be built.
                if (s.Length == 0)
                    return null;

                XmlDocument doc= new XmlDocument();
                doc.LoadXml(s); 
                XmlElement lic = doc.DocumentElement;
                LicenseInfo li = LicenseInfo.CreateFromXml(lic);

                // The evaluation window always starts at the moment of creation: Validity "30"
                // with ExpirationDate 30 days ahead. GetLicense then saves this info to isolated
                // storage so that later runs reuse the same start date.
                li.CreationTime = DateTime.Now;
                li.Validity = "30";
                li.ExpirationDate = DateTime.Now.AddDays(30);

                PelmeroLicense pelmeroLicense = new PelmeroLicense(li.Digest, li);
                return pelmeroLicense;
            }
            catch(IOException) 
            { 
                return null;
            }
            catch(System.OutOfMemoryException) 
            { 
                return null;
            }
            catch(System.ArgumentException) 
            { 
                return null;
            }
            catch(System.InvalidCastException) 
            { 
                return null;
            }
            catch(System.InvalidOperationException)
            {
                return null;
            }
            finally
            {
                bmp=null;
                s="";
            }
        }

        #endregion

        #region Full License

        /// <summary>
        /// Same pixel decoding as CreateRunTimeEvaluationLicense, but from a different image
        /// resource. Only CreationTime is overwritten; validity, expiration, vendor and version
        /// stay as decoded. GetLicense returns the result without further checks.
        /// </summary>
        private PelmeroLicense CreateRunTimeFullLicense()
        {
            Bitmap bmp = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.paste.gif"));

            string s = "";
            try
            {
                // scan it pixel by pixel - there must be more efficient way to do this ! 
                int x = 0, y = 0;

                // a color component of 255 marks the end of the license
                byte R=0, G=0, B=0;

                // need to use ArrayList as array size is unknown
                ArrayList ar = new ArrayList();

                Color col;

                int iMaxWidth = bmp.Width;
                int iMaxHeight = bmp.Height;
                // loop, until end of license is reached
                while (R!=255)
                {
                    // read each pixel
                    col = bmp.GetPixel(x,y);
                    R = col.R;
                    G = col.G;
                    B = col.B;
                    if (R == 255)
                        break;
                    ar.Add(R);
                    if (G == 255)
                        break;
                    ar.Add(G);
                    if (B == 255)
                        break;
                    ar.Add(B);
                    // go to next pixel 
                    x++;

                    // check if end last pixel of the line is reached
                    // and switch to next line
                    if (x >= iMaxWidth)
                    {
                        x = 0;
                        y++;

                        // check end of image has been reached
                        if (y >= iMaxHeight)
                            break;
                    }
                }

                // insert data from array list into byte array
                byte[] prefix = new byte[ar.Count]; 
                ar.CopyTo(prefix);

                // decode 
                ASCIIEncoding enc = new ASCIIEncoding();
                string strLic = enc.GetString(prefix);

                char c1 = Convert.ToChar(0);
                char c2 = Convert.ToChar(32);

                strLic = strLic.Replace(c1,c2);

                strLic = strLic.Trim(new char[] {c2});

                // generate xml data to be validated and checksum
              s = Encryption64.DecryptMime(strLic, SR.GetEncryptedString(SR.VInternalPassword));

                // An empty decryption result means no license can be built.
                if (s.Length == 0)
                    return null;

                XmlDocument doc= new XmlDocument();
                doc.LoadXml(s); 
                XmlElement lic = doc.DocumentElement;
                LicenseInfo li = LicenseInfo.CreateFromXml(lic);

                // The creation time is reset on every call, so a full license never looks as if it
                // was created in the future.
                li.CreationTime = DateTime.Now;

                PelmeroLicense pelmeroLicense = new PelmeroLicense(li.Digest, li);
                return pelmeroLicense;
            }
            catch(IOException) 
            { 
                return null;
            }
            catch(System.OutOfMemoryException) 
            { 
                return null;
            }
            catch(System.ArgumentException) 
            { 
                return null;
            }
            catch(System.InvalidCastException) 
            { 
                return null;
            }
            catch(System.InvalidOperationException)
            {
                return null;
            }
            finally
            {
                bmp=null;
                s="";
            }
        }

        #endregion

        // read persisted object from isolate storage

        private PelmeroLicense GetLicenseFromStore()
        {
            // Reads the evaluation license saved by SaveEvaluationLicenseInStore from
            // "<DockingAssembly.Guid>.olv" in the per-user, per-assembly isolated store. It
            // returns null when the file is absent or cannot be read, decrypted or parsed.
            PelmeroLicense pelmeroLicense = null;
            IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForAssembly();

            string[]fileNames = userStore.GetFileNames (DockingAssembly.Guid + ".olv");
            // do nothing if there aren't any files
            if (fileNames.Length == 0)
                return null;
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(new IsolatedStorageFileStream(DockingAssembly.Guid + ".olv", FileMode.Open, FileAccess.Read, FileShare.Read, userStore));

                // read in the encrypted data
                string s1 = sr.ReadToEnd();
                // Uses the same password as SaveEvaluationLicenseInStore; data written with any
                // other password fails here and yields null.
                string s2 = Encryption64.Decrypt(s1, SR.GetEncryptedString(SR.VInternalPassword));

                XmlDocument doc= new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(s2); 
                XmlElement lic = doc.DocumentElement;
                LicenseInfo li = LicenseInfo.CreateFromXml(lic);

                // A null LicenseInfo leaves the result null.
                if (li!=null)
                pelmeroLicense = new PelmeroLicense(li.Digest, li);


            }
            catch(IOException) 
            { 
                return null;
            }
            catch(IsolatedStorageException) 
            { 
                return null;
            }
            catch(System.Security.Cryptography.CryptographicException) 
            { 
                return null;
            }
            catch(XmlException) 
            { 
                return null;
            }
            finally
            {
                if (sr!=null)
                    sr.Close();
                // The store is closed in every case, including the early returns from the
                // handlers.
                userStore.Close();
            }
            return pelmeroLicense;
        }

        /// <summary>
        /// Replaces the stored evaluation license: any existing file is deleted first, because
        /// FileMode.CreateNew fails if the file exists. The info is written as encrypted XML.
        /// Returns false on any listed failure, and GetLicense ignores the result.
        /// </summary>
        private bool SaveEvaluationLicenseInStore(LicenseInfo li)
        {
            IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForAssembly();
            StreamWriter sw = null;
            try
            {
                string []fileNames = userStore.GetFileNames (DockingAssembly.Guid + ".olv");
                if (fileNames.Length > 0)
                    userStore.DeleteFile (DockingAssembly.Guid + ".olv");

                sw = new StreamWriter(new IsolatedStorageFileStream(DockingAssembly.Guid + ".olv", FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, userStore));

                string s1 = li.WriteToXmlString();
                string s2 = Encryption64.Encrypt(s1, SR.GetEncryptedString(SR.VInternalPassword));
                sw.Write(s2);
            }
            catch(IOException) 
            { 
                return false;

            }
            catch(IsolatedStorageException) 
            { 
                return false;
            }
            catch(System.Security.Cryptography.CryptographicException) 
            { 
                return false;
            }
            catch(XmlException) 
            { 
                return false;
            }
            finally
            {
                if (sw != null)
                    sw.Close();
                userStore.Close();
            }
            return true;
        }


        #region Cache Section

        /// <summary>
        /// One entry per usage mode. An older entry is removed before Add, because Hashtable.Add
        /// throws ArgumentException on a duplicate key.
        /// </summary>
        private void CacheLicense(PelmeroLicense license, string serialNumber, string encData)
        {
            Hashtable hashTable;
            if (context.UsageMode == LicenseUsageMode.Designtime)
                hashTable = cachedDesignTimeLicenses;
            else
                hashTable = cachedRunTimeLicenses;
            if (hashTable.ContainsKey(typeof(DockingAssembly).AssemblyQualifiedName))
                hashTable.Remove(typeof(DockingAssembly).AssemblyQualifiedName);
            hashTable.Add(typeof(DockingAssembly).AssemblyQualifiedName, new CachedLicense(serialNumber, encData, DateTime.UtcNow, license));
        }

        /// <summary>
        /// Returns the cached license for the current usage mode if it is younger than five
        /// minutes, and restores licenseKeyString and encrypted from it. Example: an entry cached
        /// 5.5 minutes ago is removed and null is returned, forcing a full lookup.
        /// </summary>
        private PelmeroLicense RetrieveCachedLicense()
        {
            CachedLicense cachedLicense = null;
            Hashtable hashTable = null;

            try 
            {
				
                if (context.UsageMode == LicenseUsageMode.Designtime)
                    hashTable = cachedDesignTimeLicenses;
                else
                    hashTable = cachedRunTimeLicenses;

                // must contain this assembly
                if (!hashTable.ContainsKey(typeof(DockingAssembly).AssemblyQualifiedName))
                    return null;

                object hashValue = hashTable[typeof(DockingAssembly).AssemblyQualifiedName];
                cachedLicense = hashValue as CachedLicense;

                // An entry of the wrong type, or one without a license, counts as a miss but is
                // left in the table; Add later replaces it.
                if (cachedLicense == null || (cachedLicense != null && cachedLicense.License == null))
                    return null;

                // if it is more than 5 minutes checked last time invalidate and remove it to perform full check
                TimeSpan ts = new TimeSpan(DateTime.UtcNow.Ticks - cachedLicense.CacheTime.Ticks);
                if (ts.TotalMinutes > 5)
                {
                    hashTable.Remove(typeof(DockingAssembly).AssemblyQualifiedName);
                    return null;
                }
            
                // Needed so that CreateSavableLicense, called on a design-time cache hit, can
                // rebuild the saved key without rereading any file.
                licenseKeyString = cachedLicense.SerialNumber;
                encrypted = cachedLicense.LicenseString;
						
                return cachedLicense.License;
            } 
            catch(InvalidCastException) 
            { 
                // On any of these errors the whole table for this mode is cleared, so the next
                // call starts from a clean cache.
                if (hashTable != null)
                    hashTable.Clear();
                return null;
            }
            catch(ArgumentException) 
            { 
                if (hashTable != null)
                    hashTable.Clear();
                return null;
            }
            catch(InvalidOperationException)
            {
                if (hashTable != null)
                    hashTable.Clear();
                return null;
            }
            catch(LicenseException)
            {
                if (hashTable != null)
                    hashTable.Clear();
                return null;
            }

        }
		
        #endregion
        #region License Search

        // Retrive a list of assemblies excluding dynamic ones
        private void GetValidAssemblies()
        {
            Assembly[] assemblies = System.AppDomain.CurrentDomain.GetAssemblies();
            validAssemblies = new ArrayList();


            try
            {
                foreach (Assembly assembly in assemblies)
                    if (!(assembly is System.Reflection.Emit.AssemblyBuilder))
                        validAssemblies.Add(assembly);
            }
            catch(IOException) 
            { 
            }
            catch(System.OutOfMemoryException) 
            { 
            }
            catch(System.ArgumentException) 
            { 
            }
            catch(System.InvalidCastException) 
            { 
            } 
            catch(System.InvalidOperationException)
            {
            }
        }

        private void GetSerializedLicenses()
        {
            Hashtable table = null;
            savedLicenses = null;

            foreach (Assembly assembly in validAssemblies)
            {
                lock (typeof(PelmeroLicenseProvider))
                {
                    try
                    {
                        string baseName = HttpUtility.UrlDecode(assembly.CodeBase.Substring(assembly.CodeBase.LastIndexOf("/")+1));

                        // a temporary hack for poor ASP.NET
                        if (baseName.IndexOf(".DLL")>-1)
                            baseName = baseName.Replace(".DLL",".dll");
                        // Only the extensions are lowercased. For example, "APP.EXE" becomes
                        // "APP.exe", so the resource lookup matches names that use a lowercase
                        // extension.
                        if (baseName.IndexOf(".EXE")>-1)
                            baseName = baseName.Replace(".EXE",".exe");

                        Stream manifestResourceStreamEmbeddedLicense = assembly.GetManifestResourceStream(baseName+".licenses");

                        try 
                        {
                            if (manifestResourceStreamEmbeddedLicense != null)
                            {
                                try 
                                {
                                    // The upper-cased file name serves as the key that the first
                                    // element of the serialized array must equal; otherwise
                                    // Deserialize yields null.
                                    table = Deserialize (manifestResourceStreamEmbeddedLicense, baseName.ToUpper(CultureInfo.InvariantCulture));
                                } 
                                catch(IOException) 
                                { 
                                }
                                catch(System.OutOfMemoryException) 
                                { 
                                }
                                catch(System.ArgumentException) 
                                { 
                                }
                                catch(System.InvalidCastException) 
                                { 
                                } 
                                catch(System.InvalidOperationException)
                                {
                                }
                                catch(System.Runtime.Serialization.SerializationException)
                                {
                                }
                            }
                        }
                        finally
                        {
                            if (manifestResourceStreamEmbeddedLicense != null)
                                manifestResourceStreamEmbeddedLicense.Close();
                        }
                    }
                    finally
                    {
                        // Runs after every assembly, so a later assembly without a resource keeps
                        // the previous table, while one whose resource fails the key check resets
                        // it to null.
                        savedLicenses = table;
                    }
                }
            }
        }

        /// <summary>
        /// Scans valid assemblies for license text. First it looks for an encrypted key resource
        /// holding "serial***license", which also sets the global serial number. Failing that, it
        /// looks for a plain resource ending with LicenseFileName. It stops at the first assembly
        /// where either was read. The table holds at most one entry, keyed by the requested type.
        /// </summary>
        private void GetEmbeddedLicenses()
        {
            Hashtable table = new Hashtable();

            string text1 = "";
            Stream s = null;
            bool footerFound = false;
            // used to retrieve license file
            string text2 = "";
            // content of the internal key file
            string content = "";
            string[] manifestResourceNames;
				
            // Cleared first, so if nothing is found TryEmbeddedLicenses sees null and returns no
            // license.
            embededLicenses = null;

            // try to find embedded license in all valid assemblies
            foreach (Assembly asm in validAssemblies)
            {
                footerFound = false;
                lock (typeof(PelmeroLicenseProvider))
                {
                    try
                    {
                        manifestResourceNames = asm.GetManifestResourceNames();

                        for (int i = 0; i < manifestResourceNames.Length && !footerFound; i++)
                        {
                            text2 = manifestResourceNames[i];
                            // Case-sensitive suffix match on the resource name; the
                            // case-insensitive lookup below is only a fallback when opening the
                            // stream.
                            if (text2.EndsWith(StringProvider.InternalKeyFile))
                            {
                                text1 = text2;
                                try 
                                {
                                    s = asm.GetManifestResourceStream(text1);
                                    if (s == null)
                                    {
                                        // Finds the first resource whose lowercased name ends with
                                        // the lowercased name, for resources whose case differs
                                        // from the listed name.
                                        s = GetManifestResourceStreamCI(asm, text1);
                                    }
                                    if ( s != null)
                                    {
                                        StreamReader sr = new StreamReader(s);
                                        try
                                        {
                                            content = sr.ReadToEnd();
                                            footerFound = true;
                                    
                                        }
                                        catch(IOException) 
                                        { 
                                        }
                                        catch(System.OutOfMemoryException) 
                                        { 
                                        }
                                        catch(System.ArgumentException) 
                                        { 
                                        }
                                        catch(System.InvalidCastException) 
                                        { 
                                        } 
                                        catch(System.InvalidOperationException)
                                        {
                                        }
                                        finally
                                        {
                                            if (sr!=null) 
                                                sr.Close();
                                        }
                                    }
                                }
                                finally
                                {
                                    if (s!=null) 
                                        s.Close();
                                }
                            }
                            if (footerFound)
                            {
                                // decrypt footer
                                content = Encryption64.Decrypt(content, StringProvider.InternalKeyCode); 

                                // first - we need to find license key
                                int pos = content.IndexOf("***");
                                // Content without the "***" separator cannot supply a serial
                                // number, so the plain license file lookup below is tried for the
                                // same resource name.
                                if (pos == -1)
                                {
                                    footerFound = false;
                                }
                                else
                                {
                                    // get serial number to generate password of the internal license
                                    try
                                    {
                                        // Example: decrypted content "ABC***xyz" gives the serial
                                        // "ABC" and the encrypted license "xyz".
                                        string sn = content.Substring(0, content.IndexOf("***"));
                                        string license = content.Substring(content.IndexOf("***")+3);

                                        // Overwrites the process-wide serial number, so GetKey
                                        // returns this value afterwards.
                                        Licenser.SerialNumber = sn;
                                        licenseKeyString = Licenser.SerialNumber;
                                        // The license part is decrypted with the serial number.
                                        // The resulting text is the Base64 ciphertext that
                                        // PerformValidation then decrypts with the same serial.
                                        license = Encryption64.DecryptMime(license, Licenser.SerialNumber);
                                        if (table.ContainsKey(type.AssemblyQualifiedName))
                                            table[type.AssemblyQualifiedName] = license;
                                        else
                                            table.Add(type.AssemblyQualifiedName, license);
                                    }
                                    catch(IOException) 
                                    { 
                                        footerFound = false;
                                    }
                                    catch(System.OutOfMemoryException) 
                                    { 
                                        footerFound = false;
                                    }
                                    catch(System.ArgumentException) 
                                    { 
                                        footerFound = false;
                                    }
                                    catch(System.InvalidCastException) 
                                    { 
                                        footerFound = false;
                                    } 
                                    catch(System.InvalidOperationException)
                                    {
                                        footerFound = false;
                                    }
                                }
                            }

                            // Fallback for a resource whose name ends with the license file name:
                            // its raw text is stored unchanged and must be the Base64 ciphertext
                            // that PerformValidation expects.
                            if (!footerFound)
                                if (text2.ToLower(CultureInfo.InvariantCulture).EndsWith(LicenseFileName.ToLower()))
                            {
                                text1 = text2;
                                try 
                                {
                                    s = asm.GetManifestResourceStream(text1);

                                    if (s == null)
                                    {
                                        s = GetManifestResourceStreamCI(asm, text1);
                                    }

                                    if (s!= null)
                                    {
                                        StreamReader sr = new StreamReader(s);
                                        try
                                        {
                                            if (table.ContainsKey(type.AssemblyQualifiedName))
                                                table[type.AssemblyQualifiedName] = sr.ReadToEnd();
                                            else
                                                table.Add(type.AssemblyQualifiedName, sr.ReadToEnd());

                                            footerFound = true;
                                        }
                                        catch(IOException) 
                                        { 
                                        }
                                        catch(System.OutOfMemoryException) 
                                        { 
                                        }
                                        catch(System.ArgumentException) 
                                        { 
                                        }
                                        catch(System.InvalidCastException) 
                                        { 
                                        } 
                                        catch(System.InvalidOperationException)
                                        {
                                        }
                                        finally
                                        {
                                            if (sr!=null) 
                                                sr.Close();
                                        }
                                    }
                                }
                                finally
                                {
                                    if (s!=null) 
                                        s.Close();
                                }
                            }

                            // Forces the for loop to end after the first successful resource.
                            if (footerFound)
                                i=manifestResourceNames.Length;
                        }
                    }
                    finally
                    {
                        // Published only when something was found, so a failed scan of one
                        // assembly does not replace a table found earlier.
                        if (table.Count > 0)
                            embededLicenses = table;
                    }
                }

                // Stops after the first assembly that supplied a license, so assemblies later in
                // the list are not consulted.
                if (footerFound)
                    break;

            }
        }

        /// <summary>
        /// Builds the ordered directory list for license files. The install directory's Licenses
        /// folder comes first, then the designer's assembly paths, then the AppDomain and assembly
        /// locations, and finally system folders. Each source sits in its own try, so one failure
        /// does not drop the others. Empty entries are removed at the end; duplicates are kept.
        /// </summary>
        private void GetSearchPaths()
        {
            // temporary array        
            ArrayList paths = new ArrayList();
            // clean everything
            searchPaths.Clear();

            try
            {
                // search license in registry path
                string appLicenseDir;
                // this should never be null
                string baseSearchPath = (string)RegistryTool.ReadInstallDir();

                if (! baseSearchPath.EndsWith("\\"))
                    baseSearchPath += "\\";

                appLicenseDir = baseSearchPath + "Licenses";

                paths.Add(appLicenseDir);


                if (context != null)
                {
                    // The type resolution service is available only under a designer host, so the
                    // three designer paths are added only at design time.
                    ITypeResolutionService typeResSvc = (ITypeResolutionService)
                        context.GetService(typeof(ITypeResolutionService));
                    if (typeResSvc != null)
                    {
                        // add current app directory !!! THIS IS THE MAIN SEARCH PATH !!!
                        try
                        {
                            string s = typeResSvc.GetPathOfAssembly(type.Assembly.GetName()); // this fails on Compact Framework
                            // Falls back to the directory of the requesting type's module when the
                            // service cannot locate the assembly.
                            if (s == null)
                                s = Path.GetDirectoryName(type.Module.FullyQualifiedName);
                            else
                                s = Path.GetDirectoryName(s);
                            paths.Add(StripSlash(s));
                        }
                        catch
                        {
                        }
                        // add entry assembly dir
                        try
                        {
                            if (Assembly.GetEntryAssembly() != null)
                                paths.Add(StripSlash(Path.GetDirectoryName(typeResSvc.GetPathOfAssembly(Assembly.GetEntryAssembly().GetName())))); // this fails on Compact Framework
                        }
                        catch
                        {
                        }

                        // add calling assembly dir
                        try
                        {
                            if (Assembly.GetCallingAssembly() != null)
                                paths.Add(StripSlash(Path.GetDirectoryName(typeResSvc.GetPathOfAssembly(Assembly.GetCallingAssembly().GetName())))); // this fails on Compact Framework
                        }
                        catch
                        {
                        }
                    }
                }
                // base dynamic path
                try
                {
                    // Each StripSlash call turns null into "", which the final loop drops, so
                    // unset AppDomain values add nothing.
                    paths.Add(StripSlash(System.AppDomain.CurrentDomain.SetupInformation.DynamicBase));
                }
                catch
                {
                }

                try
                {
                    if (!(type.Assembly is System.Reflection.Emit.AssemblyBuilder))
                        paths.Add(StripSlash(Path.GetDirectoryName(new Uri(type.Assembly.CodeBase).LocalPath)));
                }
                catch
                {
                }

                try
                {
                    if (Assembly.GetEntryAssembly()!=null)
                        paths.Add(StripSlash(Path.GetDirectoryName(new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath)));
                }
                catch
                {
                }

                try
                {
                    // add apps path
                    if (Assembly.GetCallingAssembly() != null && !(Assembly.GetCallingAssembly() is System.Reflection.Emit.AssemblyBuilder))
                        paths.Add(StripSlash(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath)));
                }
                catch
                {
                }

                // add current application domain
                try
                {
                    paths.Add(StripSlash(System.AppDomain.CurrentDomain.BaseDirectory));
                    paths.Add(StripSlash(System.AppDomain.CurrentDomain.RelativeSearchPath));
                    paths.Add(StripSlash(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase));
                    paths.Add(StripSlash(System.AppDomain.CurrentDomain.SetupInformation.CachePath));
                }
                catch
                {
                }
                // add private paths
                try
                {
                    if (System.AppDomain.CurrentDomain.SetupInformation.PrivateBinPath!=null)
                    {
                        char[] splitChar = new char[1]{Convert.ToChar(";")};
                        // PrivateBinPath may list several directories separated by semicolons;
                        // each is trimmed and added.
                        foreach (string s in System.AppDomain.CurrentDomain.SetupInformation.PrivateBinPath.Split(splitChar))
                            paths.Add(StripSlash(s.Trim()));
                    }
                }
                catch
                {
                }
                try
                {
                    if (System.AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe!=null)
                    {
                        char[] splitChar = new char[1]{Convert.ToChar(";")};
                        foreach (string s in System.AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe.Split(splitChar))
                            if(s.IndexOf(Convert.ToChar("*"))== -1)
                            paths.Add(StripSlash(s.Trim()));
                    }
                }
                catch
                {
                }

                // system paths
                try
                {
                    // Searched last, after every application-specific location.
                    paths.Add(StripSlash(Environment.GetFolderPath(Environment.SpecialFolder.System)));
                    paths.Add(StripSlash(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
                    paths.Add(StripSlash(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
                }
                catch
                {
                }
            }
            catch(IOException) 
            { 
            }
            catch(System.OutOfMemoryException) 
            { 
            }
            catch(System.ArgumentException) 
            { 
            }
            catch(System.InvalidCastException) 
            { 
            } 
            catch(System.InvalidOperationException)
            {
            }

            // move paths to local static array
            foreach (string path in paths)
                if (path != null && path.Length>0 )
                    searchPaths.Add(path);
        }

        /// <summary>
        /// Removes one trailing backslash and turns null into "". For example, "C:\Apps\" becomes
        /// "C:\Apps".
        /// </summary>
        private string StripSlash(string s)
        {
            if (s == null)
                return String.Empty;
            else if (s.EndsWith("\\"))
                return s.Substring(0,s.Length-1);
            else
                return s;
        }

        /// <summary>
        /// Tries the directories in the order GetSearchPaths produced. The first file that passes
        /// validation wins; a file that fails validation does not stop the search.
        /// </summary>
        private PelmeroLicense TrySearchPaths()
        {
            // try to open a license from search paths
            foreach (string path in searchPaths)
                if (LicenseExists(path, LicenseFileName))
                {
                    PelmeroLicense lic = null;
                    lic = ProcessLicenseFile(path, LicenseFileName);
                    if (lic!=null)
                        return lic;
                }
            return null;
        }

        /// <summary>
        /// Validates every embedded entry with the current licenseKeyString under the class-wide
        /// lock, returning the first that passes. Because GetEmbeddedLicenses may have just set
        /// licenseKeyString from the resource, that serial number is used here.
        /// </summary>
        private PelmeroLicense TryEmbeddedLicenses()
        {
            IDictionaryEnumerator en = null;
            PelmeroLicense lic = null;

            lock (typeof(PelmeroLicenseProvider))
            {
                if (embededLicenses == null)
                    return null;
            
                en = embededLicenses.GetEnumerator();

                while (en.MoveNext())
                {
                    lic = PerformValidation(en.Value.ToString(), licenseKeyString, KeyInfo.PublicKey);
                    if (lic!=null)
                        return lic;
                }

            }
            return null;
        }

        /// <summary>
        /// Considers only the entry keyed by DockingAssembly's AssemblyQualifiedName. It restores
        /// the mangled, checksummed string and splits it into the 19-character serial and the
        /// ciphertext, like the saved context key.
        /// </summary>
        private PelmeroLicense TrySerializedLicenses()
        {
            IDictionaryEnumerator en = null;
            PelmeroLicense lic = null;

            lock (typeof(PelmeroLicenseProvider))
            {
                if (savedLicenses == null)
                    return null;

                en = savedLicenses.GetEnumerator();

                while (en.MoveNext())
                    if (typeof(DockingAssembly).AssemblyQualifiedName == en.Key.ToString())
                {
                    string s = en.Value.ToString();
                    s = RestoreSavedLicense(s);

                    // Strings of 20 characters or fewer, including "" from a failed checksum, are
                    // skipped without validation.
                    if (s.Length>20)
                    {
                        licenseKeyString = s.Substring(0,19);
                        encrypted = s.Substring(19);
                        lic = PerformValidation(encrypted, licenseKeyString, KeyInfo.PublicKey);
                    }
                    if (lic!=null)
                        return lic;
                }

            }
            return null;
        }



        /// <summary>
        /// Chooses the license file name from the assembly version. Versions starting with "2.0"
        /// use the second name; all other versions, including "1.0", use the first.
        /// </summary>
        private string LicenseFileName
        {
            get 
            {
                string licFileName = "";

                if (DockingAssembly.Version.ToString().StartsWith("1.0"))
                    licFileName =  SR.GetEncryptedString(SR.LicenseFileName);
                else if (DockingAssembly.Version.ToString().StartsWith("2.0"))
                    licFileName = SR.GetEncryptedString(SR.LicenseFileName2);
                else
                    licFileName = SR.GetEncryptedString(SR.LicenseFileName);
                return licFileName;
            }
        }


        /// <summary>
        /// Expects an object array whose first element equals cryptoKey; the second element is
        /// returned if it is a Hashtable. Any other shape returns null. An empty array throws
        /// IndexOutOfRangeException, which the caller does not list among its handlers.
        /// </summary>
        private Hashtable Deserialize(Stream o, string cryptoKey)
        {
            IFormatter formatter = new BinaryFormatter();
            object obj = formatter.Deserialize(o);

            if (obj is object[])
            {
                object[] objs = (object[])obj;
                if (objs[0] is string && (string)objs[0] == cryptoKey)
                    return objs[1]as Hashtable;
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive suffix match that returns the first matching resource, or null. For
        /// example, "x.LIC" matches "App.Data.x.lic".
        /// </summary>
        private static Stream GetManifestResourceStreamCI(Assembly assembly, string resourceName)
        {
            string name = resourceName.ToLower(CultureInfo.InvariantCulture);
            foreach (string name2 in assembly.GetManifestResourceNames())
            {
                if (name2.ToLower(CultureInfo.InvariantCulture).EndsWith(name))
                {
                    Stream stream;
                    stream = assembly.GetManifestResourceStream(name2);
                    return stream;
                }
            }
            return null;
        }

        /// <summary>
        /// Registers the XML-DSig namespace as "sig" and the license namespace as "ol" for the
        /// XPath in PerformValidation. A missing node gives null through the cast.
        /// </summary>
        private XmlElement SelectElem(string xPath,XmlDocument doc )
        {
            XmlNamespaceManager m = new XmlNamespaceManager(doc.NameTable);

            m.AddNamespace("sig","http://www.w3.org/2000/09/xmldsig#");
            m.AddNamespace("ol","urn:Pelmero");

            return (XmlElement) doc.SelectSingleNode(xPath,m);
        }

        /// <summary>
        /// Shifts every character up by 65. For example, 'A' (65) becomes char 130. A character
        /// above 255 makes Convert.ToByte throw OverflowException, so input must be 8-bit text.
        /// </summary>
        private static string Mangle(string s)
        {
            if (s==null || (s !=null && s.Length == 0)) return "";
            char[] c = s.ToCharArray();
            StringBuilder sb = new StringBuilder(c.Length);
            for (int i = 0; i < c.Length; i++)
                sb.Append(Convert.ToChar(Convert.ToByte(c[i]) + 65));
            return sb.ToString();
        }

        /// <summary>
        /// Reverses Mangle by subtracting 65. Any character whose code is below 65, or above 255
        /// before the shift, throws OverflowException, so only Mangle output round-trips.
        /// </summary>
        private static string UnMangle(string s)
        {
            if (s==null || (s !=null && s.Length == 0)) return "";
            char[] c = s.ToCharArray();
            StringBuilder sb = new StringBuilder(c.Length);
            for (int i = 0; i < c.Length; i++)
                sb.Append(Convert.ToChar(Convert.ToByte(c[i]) - 65));
            return sb.ToString();
        }


        /// <summary>
        /// Builds serial + ciphertext + prefix + 16 upper-case hex digits of the CRC of serial +
        /// ciphertext + suffix, then mangles the whole string. Readers take the first 19 characters
        /// as the serial, so licenseKeyString must be 19 characters long, and both fields must
        /// already be set.
        /// </summary>
        private string CreateSavableLicense()
        {
            string s = licenseKeyString + this.encrypted;
            CRC32 crc = new CRC32();
            s += SR.GetEncryptedString(SR.LicensePrefix) + crc.ComputeHash(s).ToString("X16", CultureInfo.InvariantCulture) + SR.GetEncryptedString(SR.LicenseSuffix);
            return Mangle(s);
        }

        /// <summary>
        /// Reverses CreateSavableLicense: it unmangles, splits at the first prefix occurrence, and
        /// recomputes the CRC over the part before it. It returns that part only when the checksum
        /// matches; otherwise, or for input shorter than 20 characters or missing prefix or suffix,
        /// it returns "".
        /// </summary>
        private string RestoreSavedLicense(string s)
        {
            if (s==null || (s !=null && s.Length < 20)) return "";
            string decoded = UnMangle(s);
            string chk;

            int posStart = decoded.IndexOf(SR.GetEncryptedString(SR.LicensePrefix));
            int posEnd = decoded.IndexOf(SR.GetEncryptedString(SR.LicenseSuffix));

            if (posStart == -1 || posEnd == -1) return "";

            // Everything from the first prefix to the end is treated as the checksum block, so the
            // prefix must not occur inside the serial or the ciphertext.
            chk = decoded.Substring(posStart);
            decoded = decoded.Substring(0, decoded.Length - chk.Length);

            // now compare CRC
            if (chk.StartsWith(SR.GetEncryptedString(SR.LicensePrefix)) && chk.EndsWith(SR.GetEncryptedString(SR.LicenseSuffix)))
                chk = chk.Substring(5,16);

            CRC32 crc = new CRC32();
            string decodedCRC = crc.ComputeHash(decoded).ToString("X16", CultureInfo.InvariantCulture);
            if (decodedCRC == chk)
                return decoded;
            else        // reject saved license if CRC is invalid
                return "";
        }

        #endregion
    }
}
