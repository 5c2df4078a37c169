using System;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace Pelmero
{
  public class DockingAssembly
  {
    /// <summary>
    /// Gets a reference to the <see cref="System.Reflection.Assembly"/> instance that defines this component.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public static readonly System.Reflection.Assembly Assembly;


		/// <summary>
		/// Gets the name of the assembly that defines this component.
		/// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)] 
		[System.ComponentModel.Browsable(false)]
    public static readonly string Name;

		/// <summary>
		/// Gets the assembly version of the component.
		/// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)] 
		[System.ComponentModel.Browsable(false)]
    public static readonly Version Version;


		/// <summary>
		/// Gets a value that indicates that the culture used for specifying the version of the assembly.
		/// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)] 
		[System.ComponentModel.Browsable(false)]
    public static readonly CultureInfo Culture;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public static readonly string InternalKey;

    /// <summary>
    /// Initializes the static fields of the DockingAssembly class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    static DockingAssembly()
    {
      // Name is the simple name, the text before the first comma of the full name.
      Assembly = Assembly.GetAssembly(typeof(DockingAssembly));
      string fullName  = Assembly.FullName;
      int index = fullName.IndexOf(",");
      Name = fullName.Substring(0, index);
      Culture = CultureInfo.InvariantCulture;
      // This version is fixed here and is not read from the assembly.
      Version = new Version(1, 0, 0, 1);
      InternalKey = "XXXX-XXXX-XXXX-XXXX";
    }

    /// <summary>
    /// Made to handle AppDomain.AssemblyResolve; returning null lets the load fail as usual.
    /// </summary>
    public static Assembly GetAssembly(
      object sender, ResolveEventArgs e
    )
    {
      // A request for this assembly's simple name, alone or with any version or culture, resolves
      // to it.
      if (e.Name == Name || e.Name.StartsWith(Name + ","))
        return Assembly;
      Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
      for(int i = 0; i < assemblies.Length; i++)
        if (assemblies[i].GetName().Name == new AssemblyName(e.Name).Name)
          return assemblies[i];
      return null;
    }
  }
}
