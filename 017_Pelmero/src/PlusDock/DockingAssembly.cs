/*
 * Holds static facts about the docking library's assembly and a hook for loading assemblies. Name,
 * FullName and Version are fixed when the class is first touched. Guid, Alias,
 * InformationalVersion, Configuration and ReleaseDate keep their defaults until Initialize reads
 * them from the assembly's custom attributes. EnsureInitialization and ValidateLicense both run
 * that read when the initialized flag is false. GetAssembly can serve as a resolve handler that
 * maps a requested name to this assembly or to one already loaded.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;

using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.PlusDock
{
	internal sealed class DockingAssembly
	{
		#region Variables
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public readonly static Assembly		Assembly			= typeof(DockingAssembly).Assembly;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public readonly static string		Name				= GetAssemblyShortName();
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public readonly static string		FullName			= Assembly.FullName;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public readonly static Version		Version				= new Version(4, 0, 0, 0);
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static string				Configuration;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			internal static CultureInfo			Culture				= CultureInfo.InvariantCulture;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static string				Guid				= null;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static string				Alias				= null;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static string				InformationalVersion = null;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static bool					NagScreen			= true;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public const string					InternalKey			= "XXXX-XXXX-XXXX-XXXX";
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static bool					ErrorNotified		= false;
			/// <summary>
			/// Outcome of the licence provider's last check.
			/// </summary>
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static Pelmero.Windows.Forms.Docking.ValidationResult LicenseValidationResult = Pelmero.Windows.Forms.Docking.ValidationResult.UnknownError;
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static DateTime				ReleaseDate			= DateTime.Now;

			private static bool					initialized			= false;
		#endregion

		#region Methods
			/// <summary>
			/// Checks each attribute against five types in turn and copies a match's value into its
			/// field. A later attribute of the same type overwrites the earlier value and also adds
			/// to hits.
			/// </summary>
			private static void Initialize()
			{
				object[] attributes = Assembly.GetCustomAttributes(false);
				int hits = 0;
				foreach(Attribute temp in attributes)
				{
					GuidAttribute gAtt = temp as GuidAttribute;
					if(gAtt!=null)
					{
						Guid = gAtt.Value;
						hits++;
					}
					else
					{
						AssemblyDefaultAliasAttribute daAtt = temp as AssemblyDefaultAliasAttribute;
						if(daAtt!=null)
						{
							Alias = daAtt.DefaultAlias;
							hits++;
						}
						else
						{
							AssemblyInformationalVersionAttribute ivAtt = temp as AssemblyInformationalVersionAttribute;
							if(ivAtt!=null)
							{
								InformationalVersion = ivAtt.InformationalVersion;
								hits++;
							}
							else
							{
								AssemblyConfigurationAttribute cAtt = temp as AssemblyConfigurationAttribute;
								if(cAtt!=null)
								{
									Configuration = cAtt.Configuration;
									hits++;
								}
								else
								{
									TrackingVersionAttribute tvAtt = temp as TrackingVersionAttribute;
									if(tvAtt!=null)
									{
										ReleaseDate = tvAtt.ReleaseDate;
										hits++;
									}																		
									else if(hits>=5)
									{
										// The scan stops at the first attribute that matches none
										// of the five types once five hits are counted. If the
										// Guid, alias, informational version, configuration and
										// tracking attributes come first, the next unrelated
										// attribute ends the loop.
										return;
									}
								}
							}
						}
					}
				}
			}

			internal static void EnsureInitialization()
			{
				if(!initialized)
				{
					Initialize();
				}
			}

			/// <summary>
			/// Runs the attribute read first when the flag is false, then wraps
			/// Licenser.SerialNumber in a new PlusDockLicense; the returned value depends only on
			/// that serial number.
			/// </summary>
			internal static PlusDockLicense ValidateLicense(Type type, object instance)
			{
				if(!initialized)
				{
					Initialize();
				}

				return new PlusDockLicense(Licenser.SerialNumber);
			}

			private static string GetAssemblyShortName()
			{
				string temp = Assembly.FullName;
				int indexOfPunct = temp.IndexOf(",");
				return temp.Substring(0,indexOfPunct);
			}
		#endregion

		#region Constructors
			/// <summary>
			/// Private so no instance can be made; every member is static.
			/// </summary>
			private DockingAssembly()
			{
			}
		#endregion

		/// <summary>
		/// Matches the ResolveEventHandler signature, so it can be attached to
		/// AppDomain.AssemblyResolve.
		/// </summary>
		public static Assembly GetAssembly(object sender, System.ResolveEventArgs e) 
		{
			if(e.Name == Name || e.Name.StartsWith(Name + ",")) 
			{
				return Assembly;
			} 
			else 
			{
				// Other assemblies match on the simple name, also when the request carries a full
				// display name.
				Assembly[] list = System.AppDomain.CurrentDomain.GetAssemblies();
				for (int i=0; i < list.Length; i++) 
				{
					if (list[i].GetName().Name == new AssemblyName(e.Name).Name) 
					{
						return list[i];
					}
				}
				// Null tells the runtime that this handler could not supply the assembly.
				return null;
			}
		}
    }
}
