using System;
using System.ComponentModel;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Pelmero.PlusDock {

	/// <summary>
	/// <b>Exclusively for internal use</b>.<br/><br/>
	/// Contains information that is located in a license file
	/// </summary>
	[Serializable,
	EditorBrowsable(EditorBrowsableState.Never), 
	XmlRoot("LicenseInfo", Namespace="urn:Pelmero"), XmlType(Namespace="http://www.pelmero.com/")]
	public class LicenseInfo {

		#region Privateness

		#region Privateness - Data members
		/// <summary>
		/// Name of the licensed user
		/// </summary>
		string username;

		/// <summary>
		/// Mail address of the licensed user
		/// </summary>
		string useremail;

		/// <summary>
		/// Company of the licensed user, can be null
		/// </summary>
		string company;

		/// <summary>
		/// Full name of the assembly that is licensed
		/// </summary>
		string fullAssemblyName;

		/// <summary>
		/// Product name for which the license is obtained
		/// </summary>
		string productName;

		/// <summary>
		/// Product vendor for which the license is obtained
		/// </summary>
		string productVendor;

		/// <summary>
		/// Product version for which the license is obtained
		/// </summary>
		string productVersion;

		/// <summary>
		/// Unique code for the assembly that is licensed
		/// </summary>
		string assemblyCode;

		/// <summary>
		/// Validity of the license
		/// </summary>
		string validity;

		/// <summary>
		/// Expiration date of the license 
		/// </summary>
		DateTime expirationDate;
		/// <summary>
		/// When the CreationTime element is missing from the XML, this keeps DateTime.MinValue.
		/// </summary>
		DateTime creationTime;

		/// <summary>
		/// The type of license
		/// </summary>
		string licenseType;

		/// <summary>
		/// An additional password for the license.
		/// </summary>
		string licensePassword;

		/// <summary>
		/// Unique ID of the license.
		/// </summary>
		Guid guid;


		/// <summary>
		/// Serialized as the Digest element through the Digest property, and copied by the copy
		/// constructor like every other field.
		/// </summary>
		string digest;
		#endregion Privateness - Data members

		#endregion Privateness

		#region Constructors

		/// <summary>
		/// Copy constructor
		/// </summary>
		internal LicenseInfo(LicenseInfo template){
			// Every field must be copied here, including the digest. A field added to the class
			// and left out here would silently reset to its default value in copies. A null
			// template throws NullReferenceException.
			username     = template.username;
			useremail    = template.useremail;
			company      = template.company;
			productName    = template.productName;
			productVendor  = template.productVendor;
			productVersion = template.productVersion;
			fullAssemblyName = template.fullAssemblyName;
			assemblyCode     = template.assemblyCode;
			validity         = template.validity;
			licensePassword  = template.licensePassword;
			licenseType		 = template.licenseType;
			creationTime     = template.creationTime;
			expirationDate   = template.expirationDate;
			guid             = template.guid;
			digest			 = template.digest;
		}

		#endregion Constructors

		#region Factory Methods

		/// <summary>
		/// Only XmlException and InvalidCastException are turned into a null result, and any other
		/// exception reaches the caller. The "as" cast also yields null when the root does not
		/// deserialize to a LicenseInfo.
		/// </summary>
		internal static LicenseInfo CreateFromXml(XmlReader xmlReader) {
			LicenseInfo licenseInfo = null;
			XmlSerializer serializer = new XmlSerializer(typeof(LicenseInfo));
			try {
				object dser = serializer.Deserialize(xmlReader);
				licenseInfo = dser as LicenseInfo;
			}//try
			catch (XmlException) {
				// Callers must treat null as "no usable license".
				licenseInfo = null;
			} 
			catch (InvalidCastException)  {
				licenseInfo = null;
			}                       

			return licenseInfo;
		}//CreateFromXml

		
		internal static LicenseInfo CreateFromXml(XmlElement elem) {
			// The reader sees only this element and its subtree, so the element must itself be the
			// LicenseInfo root.
			XmlNodeReader reader = new XmlNodeReader(elem);
			return CreateFromXml(reader);
		}
		#endregion Factory Methods

		#region XML Conversions

		internal void WriteToXml(XmlWriter xmlWriter) { 
			XmlSerializerNamespaces myNamespaces = new XmlSerializerNamespaces();
			myNamespaces.Add("xsd",         "http://www.w3.org/2001/XMLSchema");
			myNamespaces.Add("xsi",         "http://www.w3.org/2001/XMLSchema-instance");
			// The property elements are written in urn:License under this prefix. Reading an
			// existing license file depends on these namespaces matching the XmlElement
			// attributes, so they cannot be renamed on their own.
			myNamespaces.Add("licenseNS", "urn:License");

			XmlSerializer serializer = new XmlSerializer(typeof(LicenseInfo));
			serializer.Serialize(xmlWriter, this, myNamespaces);
		}//WriteToXml
		
		internal string WriteToXmlString() {
			MemoryStream memstream = new MemoryStream();
			// The same ASCII encoding is used to turn the bytes back into a string below, so the
			// two must stay in step.
			XmlTextWriter xmlWriter = new XmlTextWriter(memstream, System.Text.Encoding.ASCII);
			WriteToXml(xmlWriter);
			byte [] bytes = memstream.ToArray();			
			return new ASCIIEncoding().GetString(bytes);
		} //WriteToXmlString
		
		#endregion XML Conversions

		/// <summary>
		/// String dump of this license info
		/// </summary>
		public override string ToString() {
			// CreationTime, Guid and Digest are left out of this dump. A null string field prints
			// as nothing after its label.
			return 
				"Username: "       + Username + Environment.NewLine +
				"User email: "     + UserEmail + Environment.NewLine +
				"Company: "        + Company + Environment.NewLine +
				"Product: "          + productName + Environment.NewLine +
				"Vendor: "           + ProductVendor + Environment.NewLine +
				"Version: "          + ProductVersion + Environment.NewLine +
				"Assembly Name: "    + fullAssemblyName + Environment.NewLine +
				"Assembly Code: "    + assemblyCode + Environment.NewLine +
				"Expiration Date: "  + expirationDate + Environment.NewLine +
				"Validity: "         + validity + Environment.NewLine +
				"License Type: "     + LicenseType + Environment.NewLine +
				"License Password: " + Password + Environment.NewLine;
		}//ToString

		#region Public Properties

		/// <summary>
		/// Digest of this license
		/// </summary>
		[XmlElement(ElementName="Digest", Namespace="urn:License")]
		public string Digest {
			get		{ return digest; }
			set		{ digest = value; }
		}

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Username of the licensed user
		/// </summary>
		[XmlElement(ElementName="Username", Namespace="urn:License")]
		public string Username {
			get { 
				return username; 
			}
			set { 
				username = value; 
			}
		}

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Mail address of the licensed user
		/// </summary>
		[XmlElement(ElementName="UserEmail", Namespace="urn:License")]
		public string UserEmail {
			get { 
				return useremail; 
			}
			set { 
				useremail = value; 
			}
		}

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Company of the licensed user
		/// </summary>
		[XmlElement(ElementName="Company", Namespace="urn:License")]
		public string Company {
			get { 
				return company; 
			}
			set { 
				company = value; 
			}
		}

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// </summary>
		[XmlElement(ElementName="ProductName", Namespace="urn:License")]
		public string ProductName {
			get { 
				return productName; 
			}
			set { 
				productName = value; 
			}
		}//ProductName

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// </summary>
		[XmlElement(ElementName="ProductVersion", Namespace="urn:License")]
		public string ProductVersion {
			get { 
				return productVersion; 
			}
			set { 
				productVersion = value; 
			}
		}//ProductVersion

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// </summary>
		[XmlElement(ElementName="ProductVendor", Namespace="urn:License")]
		public string ProductVendor {
			get { 
				return productVendor; 
			}
			set { 
				productVendor = value; 
			}
		}//ProductVendor


		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Unique assembly code as a license key
		/// </summary>
		[XmlElement(ElementName="AssemblyCode", Namespace="urn:License")]
		public string AssemblyCode {
			get { 
				return assemblyCode; 
			}
			set { 
				assemblyCode = value; 
			}
		}//AssemblyCode


		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// </summary>
		[XmlElement(ElementName="FullAssemblyName", Namespace="urn:License")]
		public string FullAssemblyName {
			get { 
				return fullAssemblyName; 
			}
			set { 
				fullAssemblyName = value; 
			}
		}//FullAssemblyName

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// </summary>
		[XmlElement(ElementName="LicenseType", Namespace="urn:License")]
		public string LicenseType {
			get { 
				return licenseType; 
			}
			set { 
				licenseType = value; 
			}
		}//LicenseType
		
		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// License validity.
		/// </summary>
		[XmlElement(ElementName="Validity", Namespace="urn:License")]
		public string Validity {
			get { 
				return validity; 
			}
			set { 
				validity = value; 
			}
		}//Validity


		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// An additional password for the license.
		/// </summary>
		[XmlElement(ElementName="Password", Namespace="urn:License")]
		public string Password {
			get { 
				return licensePassword; 
			}
			set { 
				licensePassword = value; 
			}
		}//Password

		
		/// <summary>
		/// Creation time of the license
		/// </summary>
		[XmlElement(ElementName="CreationTime", Namespace="urn:License")]
		public DateTime CreationTime {
			get { 
				return creationTime; 
			}
			set { 
				creationTime = value; 
			}
		}//CreationTime


		/// <summary>
		/// Expiration date of the license
		/// </summary>
		[XmlElement(ElementName="ExpirationDate", Namespace="urn:License")]
		public DateTime ExpirationDate {
			get { 
				return expirationDate; 
			}
			set { 
				expirationDate = value; 
			}
		}//ExpirationDate


		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Unique ID of the license.
		/// </summary>
		[XmlElement(ElementName="Guid", Namespace="urn:License")]
		public Guid Guid {
			// When the Guid element is missing from the XML, this stays Guid.Empty.
			get { 
				return guid; 
			}
			set { 
				guid = value; 
			}
		}//Guid

		#endregion Public Properties
	}//LicenseInfo

	

	/// <summary>
	/// <b>Exclusively for internal use</b>.<br/><br/>
	/// Security related routines
	/// </summary>
	internal sealed class LicenseTools {

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Initialize the license tools class
		/// </summary>
		internal LicenseTools() {}

		internal void Initialization(int i) {
			switch (i) {
				case 0: {
					break;
				}
				default: {
					object li = Pelmero.Windows.Forms.Docking.Utils.SR.GetObject("PlusDock");
					li = Pelmero.Windows.Forms.Docking.Utils.SR.GetEncryptedString(System.Globalization.CultureInfo.InvariantCulture, "PlusDock", "135984654");
					li = Pelmero.Windows.Forms.Docking.Utils.SR.GetEncryptedString("aaaa", "PlusDock");
					li = Pelmero.Windows.Forms.Docking.Utils.SR.GetString("aaaaa", "PlusDock");
				RegistryTool rt = new RegistryTool();
				rt = new RegistryTool("PlusDock");
					rt = new RegistryTool(false);
				PelmeroLicenseProvider.GetKey(this.GetType().Assembly);
				PelmeroLicenseProvider.GetKey("PlusDock");
				RegistryTool.ReadSerialNumber("PlusDock");
				RegistryTool.ReadSerialNumber(true);
				RegistryTool.ReadInstallDir("Pelmero.PlusDock");
				RegistryTool.ReadInstallDir(false);
				break;
				}
			}//switch
		}//Initialization

		/// <summary>
		/// <b>Exclusively for internal use</b>.<br/><br/>
		/// Class containing all the static routines for encrypting and decrypting
		/// stuff
		/// </summary>
		internal class Encryption64 {
			private Encryption64() {/* so that it cannot be instantiated */}

			/// <summary>
			/// Decrypts a given string
			/// </summary>
			/// <param name="stringToDecrypt">String to decrypt</param>
			/// <param name="sEncryptionKey">Encryption key</param>
			internal static string Decrypt(string stringToDecrypt, string sEncryptionKey){
				byte[] key;
				// Encrypt and Decrypt must use the same IV bytes, or nothing written by one can be
				// read back by the other.
				byte[] IV = {0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF};
				byte[] inputByteArray = new byte[stringToDecrypt.Length];
				try {
					// Only the first 8 characters of the key are used, so keys that share them
					// decrypt alike. A key shorter than 8 characters throws from Substring, and
					// that exception is not caught here.
					key            = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
					System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
					// Convert.FromBase64String ignores the line breaks that DecodeStripped leaves
					// in. Input that is not valid Base64 throws FormatException, which none of the
					// catches below handle.
					inputByteArray = System.Convert.FromBase64String(stringToDecrypt);
					MemoryStream      ms         = new MemoryStream();
					System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(key, IV), System.Security.Cryptography.CryptoStreamMode.Write);
					cs.Write(inputByteArray, 0, inputByteArray.Length);
					cs.FlushFinalBlock(); 
					System.Text.Encoding encoding = System.Text.Encoding.UTF8;
					// Encrypt turns the text into bytes with ASCII, so any non-ASCII character
					// comes back from this as '?'. Decoding as UTF-8 still reads plain ASCII bytes
					// unchanged.
					return encoding.GetString(ms.ToArray());
				}//try
				catch (OutOfMemoryException) {
					// Every caught failure returns an empty string, including a
					// CryptographicException from a wrong key. Callers cannot tell a failure from
					// an empty plaintext.
					return "";
				}//catch (OutOfMemory)
				catch (System.Security.Cryptography.CryptographicException) {
					return "";
				}//catch(Crypt...)
				catch (InvalidCastException) {
					return "";
				}//catch (InvalidCast...)
			}//Decrypt

			/// <summary>
			/// Encryption routine
			/// </summary>
			/// <param name="stringToEncrypt">Clear test to encrypt</param>
			/// <param name="sEncryptionKey">Encyprtion key</param>
			internal static string Encrypt(string stringToEncrypt, string sEncryptionKey){
				byte[] key;
				byte[] IV      = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF};
				byte[] inputByteArray = new byte[stringToEncrypt.Length];
				try {
					key = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
					System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
					System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
					inputByteArray = encoding.GetBytes(stringToEncrypt);
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateEncryptor(key, IV), System.Security.Cryptography.CryptoStreamMode.Write);
					cs.Write(inputByteArray, 0, inputByteArray.Length);
					cs.FlushFinalBlock();
					// The padding always adds a whole block when the input is already a multiple
					// of 8 bytes. For example, 10 ASCII characters pad to 16 bytes and give 24
					// Base64 characters, and 8 characters also pad to 16 bytes and give 24.
					return System.Convert.ToBase64String(ms.ToArray());
				}//try
				catch (OutOfMemoryException) {
					return "";
				}//catch (OutOfMemory)
				catch (System.Security.Cryptography.CryptographicException) {
					return "";
				}//catch(Crypt...)
				catch (InvalidCastException) {
					return "";
				}//catch (InvalidCast...)
			}//Encrypt

			/// <summary>
			/// Decrypt a mime64 string.
			/// </summary>			
			internal static string DecryptMime(string stringToDecrypt, string sEncryptionKey){
				// The quoted-printable layer is removed first, and the Base64 text that remains is
				// then passed to Decrypt.
				return Encryption64.Decrypt(QuotedPrintable.DecodeStripped(stringToDecrypt), sEncryptionKey);		
			}//DecryptMime

			// Quoted Printable: Decodes a byte array encoded as described in
			// RFC1521 section 6.7
			internal class QuotedPrintable {
				#region Decode Contants
				// Decode contants
				// ---------------
				private QuotedPrintable() {/*inhibit*/}
				private const int RFC_1521_MAX_CHARS_PER_LINE = 75;
				#endregion

				#region Decode methods

				// Evaluater function for replacing =
				internal static string HexDecoderEvaluator(System.Text.RegularExpressions.Match m){
					// Groups 1 and 2 capture the same two characters, so either group gives the
					// same pair.
					string hexNumber = m.Groups[2].Value;
					// For example, the pair "4A" is 0x4A = 74, which becomes the character 'J'.
					// Two hex digits never exceed 255.
					int decimalNumber = System.Convert.ToInt32(hexNumber, 16);
					return ((char)decimalNumber).ToString();
				}//HexDecoderEvaluator

				// Replace hex pairs with the character they stand for
				internal static string HexDecoderStripped(string line){
					// ensure we have data 
					if (line == null)
						throw new System.ArgumentNullException();
							
					System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(([0-9A-F][0-9A-F]))", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					return r.Replace(line, new System.Text.RegularExpressions.MatchEvaluator(LicenseTools.Encryption64.QuotedPrintable.HexDecoderEvaluator));
				}//HexDecoderStripped

				// Internally data is held encoded in ASCII7.  Ensure that it
				// contains expected characters first before calling this method
				internal static string DecodeStripped(string encoded){
					// ensure we have data 
					if (encoded == null)
						throw new System.ArgumentNullException();
							
					string nextLine;
					System.IO.StringWriter sw = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture);
					System.IO.StringReader sr = new System.IO.StringReader(encoded);
							
					try {
						while ( (nextLine = sr.ReadLine()) != null) {
							if (nextLine.EndsWith("="))
								// this is a soft break remove the "=" to combine lines
								sw.Write( 
									HexDecoderStripped(nextLine.Substring(0, nextLine.Length-1)));
							else
								sw.WriteLine(
									HexDecoderStripped(nextLine));

							sw.Flush();
						}
						return sw.ToString();
					}
					finally {
						// This runs even if decoding a line throws, so both the reader and the
						// writer are closed on every path.
						sw.Close();
						sr.Close();
						sw = null;
						sr = null;
					}//finally
				}//DecodeStripped
				#endregion Decode methods

			
			}//class QuotedPrintable

		}//class Encryption64
	}//LicenseTools
}//Pelmero.PlusDock
