using System;
using System.ComponentModel;
using System.Reflection;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// A licence context of the library's own: it answers every request for a saved key with the
	/// key it was made with.
	/// </summary>
	internal class PelmeroLicenseContext : LicenseContext
	{
		private string key;

		/// <summary>A context that answers with key.</summary>
		public PelmeroLicenseContext(string key)
		{
			this.key = key;
		}

		/// <summary>The context's own key.</summary>
		public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
		{
			return key;
		}
	}
}
