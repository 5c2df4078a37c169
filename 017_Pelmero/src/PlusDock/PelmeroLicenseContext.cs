using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// A licence context of the library's own: it hands out the key it was made with unless a
	/// key was saved for the type.
	/// </summary>
	internal class PelmeroLicenseContext : LicenseContext
	{
		private string key;
		private Hashtable savedKeys = new Hashtable();

		/// <summary>A context that answers with key.</summary>
		public PelmeroLicenseContext(string key)
		{
			this.key = key;
		}

		/// <summary>The key saved for the type, or the context's own key.</summary>
		public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
		{
			string saved = savedKeys[type.AssemblyQualifiedName] as string;
			return saved != null ? saved : key;
		}

		/// <summary>Saves a key for the type.</summary>
		public override void SetSavedLicenseKey(Type type, string key)
		{
			savedKeys[type.AssemblyQualifiedName] = key;
		}
	}
}
