using System;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Pelmero
{
	/// <summary>
	/// PlusPadAssembly
	/// </summary>
	 public class PlusPadAssembly
	{
		/// <summary>Field that gets the <see cref="Reflection.Assembly"/> for this assembly</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly Assembly Assembly = typeof(PlusPadAssembly).Assembly; 

		/// <summary>Field that returns the name of the assembly</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly string Name; 

		/// <summary>Field that returns the version with which the assembly was compiled</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly Version Version; 

		/// <summary>Field that returns the culture info for the assembly</summary>
	 [EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public static readonly CultureInfo Culture; 

		/// <summary>Field that returns the PlusPAD internal key</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public static readonly string InternalKey;
		
		/// <summary>Field that returns the PlusPAD Guid</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly string Guid; 
		
		/// <summary>Field that returns the PlusPAD Alias</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly string Alias; 

		/// <summary>Field that returns the PlusPAD version string</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static readonly string InformationalVersion; 

		/// <summary>Static constructor</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		static PlusPadAssembly()
		{
			// FullName starts with the simple name followed by a comma (for example "Name,
			// Version=..."), so the text before the first comma is the name. If there were no
			// comma, IndexOf would return -1 and Substring would throw.
			string fullname = Assembly.FullName;
			int index = fullname.IndexOf(",");
			Name = fullname.Substring(0,index);

			// The culture and version are fixed values, not read from the assembly metadata.
			Culture = CultureInfo.InvariantCulture;
			Version = new Version(1, 0, 0, 1);
			InternalKey = "XXXX-XXXX-XXXX-XXXX";

			// Only attributes declared on this assembly are scanned. If an attribute is missing,
			// its field stays null and the check below fails.
			object[] attributes = Assembly.GetCustomAttributes(false);
			foreach (Attribute a in attributes) 
			{
				GuidAttribute ga = a as GuidAttribute;
				if (ga != null) 
				{
					Guid = ga.Value;
				}

				AssemblyDefaultAliasAttribute da = a as AssemblyDefaultAliasAttribute;

				if (da != null) 
				{
					Alias = da.DefaultAlias;
				}

				AssemblyInformationalVersionAttribute va = a as AssemblyInformationalVersionAttribute;
				if (va != null)
				{
					InformationalVersion = va.InformationalVersion;
				}
			}
			// The type refuses to initialise unless the alias, GUID and informational version
			// match these exact strings. A failure here surfaces as a TypeInitializationException
			// on first use of any member, and every later use throws again. Changing any of these
			// assembly attributes therefore requires changing this comparison too.
			if(Alias != "PlusPadAssembly" ||
				Guid != "02902E89-6211-477f-8687-C7EE951AD33E" ||
				InformationalVersion != "1.0.0.0")
			
				throw (new ApplicationException("PlusPAD assembly failed to load. The assembly doesn't seem to be from an original source. Please contact vendor!",new Exception("Error Initializing assembly")));
		}
	}
}
