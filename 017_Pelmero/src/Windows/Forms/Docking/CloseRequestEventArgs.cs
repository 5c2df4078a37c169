using System;

namespace Pelmero.Windows.Forms.Docking {
	///<summary>
	/// Provides information whether the close of the PlusForm should be canceled.
	///</summary>
	public class CloseRequestEventArgs : EventArgs {

		/// <summary>
		/// Starts as true, but the only constructor always overwrites it with the value passed in.
		/// </summary>
		private bool cancel = true;

		///<summary>
		/// Constructor.
		///</summary>
		public CloseRequestEventArgs(bool cancel) {
			this.cancel = cancel;
		}

		///<summary>
		/// Returns or sets a value indicating whether the close of the PlusForm should be canceled.
		///</summary>
		public bool Cancel {
			get {
				return cancel;
			}
			set{
				cancel = value;
			}
		}
	}
}
