/*
 * Footer panel whose height comes from the overridable DefaultHeight at construction.
 */
namespace Pelmero.Windows.Forms.Docking
	{
	public class DockPanelDocumentFooter : DockPanelFooter
		{
		public DockPanelDocumentFooter()
			: base()
			{
			base.Height = DefaultHeight;
			}

		/// <summary>
		/// Read from the base constructor, so an override runs before the subclass's own
		/// constructor body.
		/// </summary>
		protected virtual int DefaultHeight 
			{
			get	{ return 25; }
			}
		}
	}
