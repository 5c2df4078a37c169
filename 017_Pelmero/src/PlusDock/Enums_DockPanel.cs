using System;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// Specifies the errors occured when a license is invalid.
	/// </summary>
	[Serializable]
	enum PelmeroLicenseErrorCode	{
		/// <summary>Specifies an unknown error</summary>
		UnknownError = 0,

		/// <summary>The product code is invalid</summary>
		InvalidProduct,			// 1		

		/// <summary>The origin code is invalid</summary>
		InvalidOrigin,			// 2

		/// <summary>The key length is invalid</summary>
		InvalidKeyLength,		// 3
		
		/// <summary>The product code is invalid</summary>
		InvalidProductCode,		// 4

		/// <summary>The version in the license is not compatible with the one expected</summary>
		InvalidVersion,			// 5
	
		/// <summary>The license is for other product</summary>
		ProductMismatch,		// 6

		/// <summary>The key format or code is unknown</summary>
		UnsupportedKey,			// 7

		/// <summary>Could not create the entries</summary>
		RegistryAccessError,	// 8

		/// <summary>Offline checksum failed</summary>
		CheckSumFailed,			// 9
		
		/// <summary>The TRIAL version are not accepted</summary>
		NoTrialAccepted,		// 10

		/// <summary>The commercial version are not accepted</summary>
		NoRetailAccepted,		// 11

		/// <summary>The TRIAL has expired</summary>
		TrialExpired,			// 12

		/// <summary>The version is too new for your license</summary>
		InvalidVersionOrProduct,// 13

		/// <summary>The beta version has expired</summary>
		BetaExpired				// 14
	};

	/// <summary>
	/// The product
	/// </summary>
	[Serializable]
	enum ProductLicense 	{

		/// <summary>An invalid plus product</summary>
		InvalidProduct = 10, 
		
		/// <summary>Plus dock version</summary>
		PlusDock = 11, 
		
		/// <summary>Plus suite</summary>
		PlusSuite = 12, 
		
		/// <summary>Plus bars</summary>
		PlusBars = 13,
		
		/// <summary>Plus grid</summary>
		PlusGrid = 14, 
		
		/// <summary>Plus studio</summary>
		PlusStudio = 15 
	}

	/// <summary>
	/// The product as an abbreviation
	/// </summary>
	enum ProductLicenseAbrev
	{
		INV = 10, 
		/// <summary>
		/// These members take their values from ProductLicense, so a product's abbreviation and
		/// full name share one number. INV uses the literal 10, which matches
		/// ProductLicense.InvalidProduct only while that member stays 10.
		/// </summary>
		PDK = (int)ProductLicense.PlusDock, 
		PSU = (int)ProductLicense.PlusSuite, 
		PBR = (int)ProductLicense.PlusBars, 
		PGR = (int)ProductLicense.PlusGrid, 
		PST = (int)ProductLicense.PlusStudio 
	}

	/// <summary>
	/// The origin of the license key
	/// </summary>
	enum ProductLicenseOrigin
	{
		/// <summary>
		/// Origin codes run from 111 to 115, a range apart from the product codes 10 to 15. Invalid
		/// is the highest value, not zero, so the default value 0 of this type is not a named
		/// member.
		/// </summary>
		Trial = 111, 
		MasterDirect = 112, 
		MasterReseller = 113, 
		LockSmith = 114, 
		Invalid = 115 
	}
}
