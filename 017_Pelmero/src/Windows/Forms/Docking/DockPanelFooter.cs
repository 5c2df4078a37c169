/*
 * Declares a panel base class and a document footer that paints itself. The footer is 24 pixels
 * high. When its parent is a DockPanelDocument that reports itself themed, it fills its client
 * area with that theme's footer brush; otherwise it uses default panel painting. Resetting and
 * serializing the height both compare against DefaultHeight.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Pelmero.Windows.Forms.Docking;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Drawing2D;


namespace Pelmero.Windows.Forms.Docking
{
	[ToolboxItem(false)]
	public abstract class DockPanelFooter : System.Windows.Forms.Panel
	{
		protected DockPanelFooter()
			: base()
		{
		}
	}



	[ToolboxItem(false)]
	public class DockPanelDocumentFooter : DockPanelFooter
	{
		public DockPanelDocumentFooter()
		{
			this.Height = 24;
			
			// These three styles let OnPaint draw the whole control off-screen, with no separate
			// background erase, so the themed fill does not flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}


		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (IsThemed)
			{
				Brush brush = ParentDocument.Theme.DocumentWindowTheme.FooterTheme.BackBrush.GetBrush(this.ClientRectangle);
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
			else
				base.OnPaint (e);
		}

		public void RefreshLayout()	
		{
			this.Refresh();
		}
		
		public virtual void ResetHeight()
		{
			this.Height = DefaultHeight;
		}

		/// <summary>
		/// The designer finds ShouldSerializeHeight by naming convention; a height of 24 equals
		/// DefaultHeight, so it is not written to designer code.
		/// </summary>
		protected internal virtual bool ShouldSerializeHeight()
		{
			return this.Height != DefaultHeight;
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		protected virtual int DefaultHeight
		{
			get
			{
				return 24;
			}
		}
		
		
		public bool IsThemed
		{
			get
			{
	
				// A footer with no parent, or one whose parent is not a DockPanelDocument, counts
				// as unthemed.
				if (this.ParentDocument == null)
					return false;
				return ParentDocument.IsThemed;
			}
		}
        
 
		public DockPanelDocument ParentDocument
		{
			get
			{
				DockPanelDocument doc = this.Parent as DockPanelDocument;
				return doc;
			} 
		}
		
	}
}
