using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking {
	///<summary>
	/// Contains the Document Selector which is currently displayed by the DockPanelDocument.
	///</summary>
	/// <remarks>
	/// Doesn't belong into the public interface.
	/// </remarks>
	internal class DockDocumentVisibleSelector {

		/// <summary>
		/// Wraps the selector currently shown by the document panel, so it can be passed around as
		/// a distinct type.
		/// </summary>
		private DockDocumentSelector sel;

		///<summary>
		/// Constructor.
		///</summary>
		public DockDocumentVisibleSelector(DockDocumentSelector selector) {
			this.sel = selector;
		}

		///<summary>
		/// Get the DockDocumentSelector which is currently displayed by 
		/// the DockPanelDocument.
		///</summary>
		public DockDocumentSelector Selector {
			get {
				return sel;
			}
		}
	}
}
