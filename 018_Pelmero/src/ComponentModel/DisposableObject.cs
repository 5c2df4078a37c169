using System;

namespace Pelmero.ComponentModel
{
	/// <summary>
	/// Base of the objects that hold handles or subscriptions: Dispose releases them once.
	/// </summary>
	public class DisposableObject : IDisposable
	{
		private bool disposed;

		/// <summary>Releases what the object holds.</summary>
		public void Dispose()
		{
			if (!disposed)
			{
				disposed = true;
				Dispose(true);
			}
		}

		/// <summary>
		/// Releases the object's resources; derived classes release their own parts and call this.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
