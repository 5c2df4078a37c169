/*
 * Body panel for one document, linked to its tab's selector so the document panel can find it with
 * FindBody.
 */
namespace Pelmero.Windows.Forms.Docking
	{
	public class DockPanelDocumentBody : DockPanelBody
		{
		private DockDocumentSelector selector;
		
		public DockPanelDocumentBody ( DockDocumentSelector selector )
			{
			this.selector = selector;
			}

		#region Attributes

		public DockDocumentSelector Selector 
			{
			get { return selector; }
			}

		#endregion Attributes
		}
	}
