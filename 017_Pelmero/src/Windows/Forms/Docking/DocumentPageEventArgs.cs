using System;

namespace Pelmero.Windows.Forms.Docking
{
	#region Using directives


	#endregion

	/// <summary>
	/// Defines the arguments that are passed on events that concern
	/// document window pages of <see cref="DockPanelDocument"/> windows.
	/// </summary>
	public class DocumentPageEventArgs : EventArgs
	{
		#region Data

		private DockPanelDocumentPage page;

		#endregion

		#region Construction

		/// <summary>
		/// The page is stored as given, with no null check.
		/// </summary>
		public DocumentPageEventArgs(DockPanelDocumentPage page)
		{
			this.page = page;
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the document page attached to the event.
		/// </summary>
		public DockPanelDocumentPage Page
		{
			// Read-only; the same instance that was passed to the constructor.
			get
			{ return page; }
		}		
		
		#endregion
	}
}
