/*
 * Records the containing assembly's identity in static fields and gates its use behind an identity
 * check and a license check. Initialize runs the license tools, resets the license status fields,
 * copies four assembly attributes into static fields and throws InvalidOperationException unless
 * the alias, GUID and informational version match expected values. Both EnsureInitialization and
 * ValidateLicense run Initialize while initialized is false. ValidateLicense then asks
 * LicenseManager for a license and returns it only if it is valid. GetAssembly answers assembly
 * resolve requests with this assembly or an already loaded one.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Pelmero.PlusDock;

namespace Pelmero {
	/// <summary>
	/// Assembly Helper
	/// </summary>
	[System.ComponentModel.LicenseProviderAttribute(typeof(PlusDock.PelmeroLicenseProvider))]
	internal sealed class DockingAssembly {

		// disallow creating any instances
		private DockingAssembly() {}

		/// <summary>Reference to the docking assembly.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly Assembly Assembly = typeof(DockingAssembly).Assembly;

		/// <summary>Name of the docking assembly.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly string Name = GetAssemblyShortName();

		/// <summary>Full display name of the docking assembly.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly string FullName = Assembly.FullName;

		/// <summary>The version of the docking assembly in a <see cref="System.Version"/> object.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly System.Version Version = new System.Version(2, 0, 0, 0);

		/// <summary>The expected key to initialize in license checker.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public const string InternalKey = "XXXX-XXXX-XXXX-XXXX";

		/// <summary>Culture info determining resource lookups in the docking assembly.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		internal static CultureInfo Culture = CultureInfo.InvariantCulture;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string Configuration;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static string Guid;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static string Alias;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string InformationalVersion;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static bool NagScreen;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static bool ErrorNotified;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static Windows.Forms.Docking.ValidationResult LicenseValidationResult;

		/// <summary>
		/// Set only after every identity check passes, so a throw in Initialize leaves it false and
		/// the next call repeats the whole check.
		/// </summary>
		private static bool initialized = false;

		/// <summary>Initilize the Docking Assembly</summary>
		private static void Initialize() {

			LicenseTools licTools = new LicenseTools();
			licTools.Initialization(0);

			// These status fields are reset on each run of Initialize, before any attribute is
			// read.
			LicenseValidationResult = Windows.Forms.Docking.ValidationResult.UnknownError;
			NagScreen = true;
			ErrorNotified = false;
			System.Runtime.InteropServices.GuidAttribute guidAttribute;
			System.Reflection.AssemblyDefaultAliasAttribute assemblyDefaultAliasAttribute;
			System.Reflection.AssemblyInformationalVersionAttribute assemblyInformationalVersionAttribute;
			System.Reflection.AssemblyConfigurationAttribute assemblyConfigurationAttribute;

			object[] attrs = Assembly.GetCustomAttributes(false);

			// Each attribute is tested against the four types in turn, and attributes of any other
			// type are ignored; a missing attribute leaves its field null, which then fails the
			// check below.
			foreach(System.Attribute attribute in attrs) {
				
				guidAttribute = attribute as System.Runtime.InteropServices.GuidAttribute;
				
				if (guidAttribute != null) {
					
					Guid = guidAttribute.Value;
				} else {

					assemblyDefaultAliasAttribute = attribute as System.Reflection.AssemblyDefaultAliasAttribute;

					if (assemblyDefaultAliasAttribute != null) {

						Alias = assemblyDefaultAliasAttribute.DefaultAlias;
					} else {

						assemblyInformationalVersionAttribute = attribute as System.Reflection.AssemblyInformationalVersionAttribute;

						if (assemblyInformationalVersionAttribute != null) {

							InformationalVersion = assemblyInformationalVersionAttribute.InformationalVersion;
						} else {

							assemblyConfigurationAttribute = attribute as System.Reflection.AssemblyConfigurationAttribute;

							if (assemblyConfigurationAttribute != null) {

								Configuration = assemblyConfigurationAttribute.Configuration; 
							}
						}
					}
				}
			}

			if((Alias != "DockingAssembly")
				|| (String.Compare(Guid, "8FF839C1-5623-487b-ACB4-7B6BD5C38413", true, CultureInfo.InvariantCulture) != 0)
				|| (InformationalVersion != Version.ToString())) {
				
				throw new System.InvalidOperationException(Windows.Forms.Docking.Utils.SR.GetString("failedToLoad"));
			}

			initialized = true;
		}

		/// <summary>
		/// Callers use this before relying on the assembly; it throws InvalidOperationException
		/// when the identity check fails.
		/// </summary>
		internal static void EnsureInitialization() {

			if (!initialized) 
				Initialize();

		}

		/// <summary>Validate the license.</summary>
		internal static PelmeroLicense ValidateLicense(Type type, object instance) {

			if (!initialized) 
				Initialize();

			PelmeroLicense lic = null;

			try {
				try {
					// LicenseManager.Validate uses the LicenseProvider declared on the given type
					// and throws LicenseException when that provider grants no license.
					lic = (PelmeroLicense) LicenseManager.Validate(type, instance);
				}
				catch (LicenseException le) {
					PelmeroLicenseExceptionWrapper wrapper = new PelmeroLicenseExceptionWrapper(le.LicensedType, false, instance);

					throw new LicenseException(type, instance, Windows.Forms.Docking.Utils.SR.GetString("licenseNotGranted"), le);
				}
			} finally {

				// Runs on every exit from the try, so a license that is null or reports IsValid()
				// as false is never returned.
				if (lic == null || (lic != null && !lic.IsValid()))
					throw new LicenseException(type, instance, Windows.Forms.Docking.Utils.SR.GetString("failedToLoad") );
			}
			return lic;
		}

		private static string GetAssemblyShortName() {
			
			string assemblyFullName = Assembly.FullName;
			
			int commaPos = assemblyFullName.IndexOf(",");
			
			return assemblyFullName.Substring(0, commaPos);
		}

		/// <summary>
		/// Resolves an assembly by name among the assemblies already loaded.
		/// </summary>
		public static Assembly GetAssembly(Object sender, ResolveEventArgs e) {

			// A request for this assembly's short name, alone or with any version or key, resolves
			// to this assembly.
			if (e.Name == Name || e.Name.StartsWith(Name + ","))
				return Assembly;

			// When the request is not for this assembly, the assemblies already loaded in the
			// current AppDomain are searched; nothing new is loaded here.
			Assembly[] assemblies = System.AppDomain.CurrentDomain.GetAssemblies();

			for (int i = 0; i < assemblies.Length; i ++) {
				// The simple names are compared, also when the request carries a full display name.
				if (assemblies[i].GetName().Name == new AssemblyName(e.Name).Name) {
					return assemblies[i];
				}
			}

			// Returning null tells the runtime that this handler could not resolve the name.
			return null;
		}
	}
}
