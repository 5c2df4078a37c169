using System;

namespace Pelmero.ComponentModel
{
	/// <summary>
	/// Base of the objects that hold handles or subscriptions: Dispose releases them once, and the
	/// finalizer releases the unmanaged part of what was never disposed.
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
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the object's resources; disposing is false when called from the finalizer,
		/// where other managed objects must not be touched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>Finalizer.</summary>
		~DisposableObject()
		{
			Dispose(false);
		}
	}
}
