using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Pelmero.Windows.Forms.Docking.Utils
{
	/// <summary>
	/// Alters the GDI+ hinting and restores to its previous hint state at dispose time.
	/// </summary>
	internal sealed class AlterRenderingHint : IDisposable
	{
		#region Data

		/// <summary>
		/// The hint read at construction, written back on Dispose.
		/// </summary>
		private TextRenderingHint old;
		private Graphics savedg;

		#endregion

		#region Construction

		/// <summary>
		/// Intended for a using block, so the hint is restored even if drawing throws; g must not
		/// be null.
		/// </summary>
		public AlterRenderingHint(Graphics g, TextRenderingHint hint)
		{
			savedg = g;
			old = g.TextRenderingHint;
			g.TextRenderingHint = hint;
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Calling Dispose again writes the same saved value, so it has no further effect.
			savedg.TextRenderingHint = old;
		}

		#endregion
	}
}
