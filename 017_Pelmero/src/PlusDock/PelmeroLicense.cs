using System;
using System.ComponentModel;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// A licence to use the library. Made from a serial number, it holds only when
	/// PelmeroLicenseManager reads the number as a key for one of AllowedVersions and the key's
	/// kind (trial or retail), dates and the build (beta or not) allow it; otherwise the
	/// constructor throws PelmeroLicenseException with the reason. Made from a key and licence
	/// file data, it carries what the licence provider checked.
	/// </summary>
	internal class PelmeroLicense : License
	{
		private string key;
		private LicenseInfo info;
		private DateTime expires = DateTime.MaxValue;
		private bool disposed;

		/// <summary>Checks the serial number against the rules of the derived licence.</summary>
		protected PelmeroLicense(string serial)
		{
			PelmeroLicenseManager manager = new PelmeroLicenseManager();
			manager.ValidateSerialNumber(serial);

			Product product = FindProduct(manager.product, manager.version);

			switch (manager.origin)
			{
				case ProductLicenseOrigin.Trial:
					if (!AcceptsTrialKeys || !product.SupportsTrialKey)
						throw new PelmeroLicenseException(PelmeroLicenseErrorCode.NoTrialAccepted);
					// A trial key holds the number of days, counted from the base date, it runs for.
					expires = PelmeroLicenseManager.baseDate.AddDays(manager.validity);
					if (DateTime.Today > expires)
						throw new PelmeroLicenseException(PelmeroLicenseErrorCode.TrialExpired);
					break;
				case ProductLicenseOrigin.MasterDirect:
				case ProductLicenseOrigin.MasterReseller:
				case ProductLicenseOrigin.LockSmith:
					if (!AcceptsRetailKeys)
						throw new PelmeroLicenseException(PelmeroLicenseErrorCode.NoRetailAccepted);
					break;
				default:
					throw new PelmeroLicenseException(PelmeroLicenseErrorCode.UnsupportedKey);
			}

			if (IsBeta && DateTime.Now > BetaAbsoluteExpiration)
				throw new PelmeroLicenseException(PelmeroLicenseErrorCode.BetaExpired);

			key = serial;
		}

		/// <summary>A licence the provider granted for a key and licence file data.</summary>
		public PelmeroLicense(string key, LicenseInfo info)
		{
			this.key = key;
			this.info = info;
		}

		/// <summary>
		/// The allowed product for a key: the product must be listed, and the key's version must be
		/// the listed one or newer (major, then minor).
		/// </summary>
		private Product FindProduct(ProductLicense license, Version version)
		{
			bool productFound = false;
			foreach (Product product in AllowedVersions)
			{
				if (product.License != license)
					continue;
				productFound = true;
				if (version.Major > product.Version.Major ||
					(version.Major == product.Version.Major && version.Minor >= product.Version.Minor))
					return product;
			}
			throw new PelmeroLicenseException(productFound ?
				PelmeroLicenseErrorCode.InvalidVersionOrProduct : PelmeroLicenseErrorCode.ProductMismatch);
		}

		/// <summary>The key the licence was granted for.</summary>
		public override string LicenseKey
		{
			get { return key; }
		}

		/// <summary>The licence file data, or null for a licence made from a serial number.</summary>
		public LicenseInfo LicenceInfo
		{
			get { return info; }
		}

		/// <summary>
		/// True while the licence still holds: not disposed, a trial not run out, and the licence
		/// file data neither dated in the future nor expired.
		/// </summary>
		public bool IsValid()
		{
			DateTime now = DateTime.Now;
			if (disposed || now > expires)
				return false;
			if (info == null)
				return true;
			if (now < info.CreationTime)
				return false;
			return !(info.ExpirationDate > info.CreationTime && now > info.ExpirationDate);
		}

		/// <summary>Gives the licence up; it is no longer valid.</summary>
		public override void Dispose()
		{
			disposed = true;
			info = null;
		}

		#region Rules of the derived licence
		/// <summary>The products and versions a key may be for; none by default.</summary>
		protected virtual Product[] AllowedVersions
		{
			get { return new Product[0]; }
		}

		/// <summary>When a beta build stops working.</summary>
		protected virtual DateTime BetaAbsoluteExpiration
		{
			get { return DateTime.MinValue; }
		}

		/// <summary>True for a beta build.</summary>
		protected virtual bool IsBeta
		{
			get { return false; }
		}

		/// <summary>True when bought keys are accepted; none by default.</summary>
		protected virtual bool AcceptsRetailKeys
		{
			get { return false; }
		}

		/// <summary>True when trial keys are accepted; none by default.</summary>
		protected virtual bool AcceptsTrialKeys
		{
			get { return false; }
		}

		/// <summary>The type the licence is for.</summary>
		protected virtual Type Licensee
		{
			get { return GetType(); }
		}
		#endregion
	}
}
