/*
 * Reports a failed licence check as an ApplicationException whose message comes from one of three
 * sources: a fixed English default, text supplied by the caller (optionally with an inner
 * exception), or a PelmeroLicenseErrorCode. For an error code, TranslateErrorMessage picks a
 * resource key and reads the text through SR.GetString.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.PlusDock {
    /// <summary>
    /// Licence-check failure. The error-code constructor turns a PelmeroLicenseErrorCode into a
    /// message read through SR.GetString.
    /// </summary>
    internal sealed class PelmeroLicenseException : ApplicationException {
        #region Constructors

        /// <summary>
        /// The parameterless form uses literal text rather than a resource lookup, so its message
        /// is not localised like the error-code form.
        /// </summary>
        public PelmeroLicenseException() : base("Error while reading the serial number") {}
        
        public PelmeroLicenseException(string message) : base(message) {}

        /// <summary>
        /// The message has to be ready before the base constructor runs, which is why
        /// TranslateErrorMessage is static: instance members cannot be used in a constructor
        /// initializer.
        /// </summary>
        public PelmeroLicenseException(PelmeroLicenseErrorCode errorCode) : base(TranslateErrorMessage(errorCode)) {}


        /// <summary>
        /// Initializes a new instance of the PelmeroLicenseException class with a specified 
		/// error message and the exception that is the cause of this exception. 
        /// </summary>
		public PelmeroLicenseException(string message, Exception inner) : base(message, inner) {}
        #endregion

        /// <summary>
        /// Maps each listed error code to its own resource key and returns the string SR.GetString
        /// finds for that key.
        /// </summary>
        private static string TranslateErrorMessage(PelmeroLicenseErrorCode errorCode) {
            switch (errorCode) {
                case PelmeroLicenseErrorCode.BetaExpired:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0015");
                
                case PelmeroLicenseErrorCode.InvalidVersionOrProduct:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0014");
                
                case PelmeroLicenseErrorCode.TrialExpired:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0013");
                
                case PelmeroLicenseErrorCode.NoTrialAccepted:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0011");
                
                case PelmeroLicenseErrorCode.NoRetailAccepted:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0012");

                case PelmeroLicenseErrorCode.CheckSumFailed:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0001");
                case PelmeroLicenseErrorCode.InvalidKeyLength:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0002");
                case PelmeroLicenseErrorCode.InvalidOrigin:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0003");
                case PelmeroLicenseErrorCode.InvalidProduct:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0004");
                case PelmeroLicenseErrorCode.InvalidProductCode:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0005");
                case PelmeroLicenseErrorCode.InvalidVersion:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0006");
                case PelmeroLicenseErrorCode.ProductMismatch:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0007");
                case PelmeroLicenseErrorCode.RegistryAccessError:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0008");
                // UnknownError uses the same key as the fallback below, so explicit unknown errors
                // and unmapped codes give identical text.
                case PelmeroLicenseErrorCode.UnknownError:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0009");
                case PelmeroLicenseErrorCode.UnsupportedKey:
                    return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0010");
            }

            // Reached by any enum member the switch does not list, and by any undefined number
            // cast to PelmeroLicenseErrorCode, such as (PelmeroLicenseErrorCode)999.
            return Pelmero.Windows.Forms.Docking.Utils.SR.GetString("o0009");
        }
    }
}
