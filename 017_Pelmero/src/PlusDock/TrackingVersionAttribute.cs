using System;
using System.Globalization;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// Records the release date of the assembly, written as yyyy-MM-dd; a beta build's licence
	/// runs out a fixed time after it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	internal sealed class TrackingVersionAttribute : Attribute
	{
		private DateTime releaseDate;

		/// <summary>The release date, as yyyy-MM-dd.</summary>
		public TrackingVersionAttribute(string releaseDate)
		{
			this.releaseDate = DateTime.ParseExact(releaseDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>The release date.</summary>
		public DateTime ReleaseDate
		{
			get { return releaseDate; }
		}
	}
}
