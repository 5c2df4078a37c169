/*
 * Panel that forms the body of a docked document and takes its painting and border look from the
 * dock model's theme when one applies. Model walks up two parents, a DockPanelDocument and then a
 * DockContainer, to reach the root model. IsThemed is true only when that chain exists and the
 * model reports theming. Each overridden getter then returns the body theme's value, and otherwise
 * the value kept by the base panel, so values assigned while themed reappear once theming is off.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;


namespace Pelmero.Windows.Forms.Docking
{
	[ToolboxItem(false)]
	public class DockDocumentBodyContainer : ExtendedPanel
	{
		public DockDocumentBodyContainer()
		{
			Border3DStyle = Border3DStyle.Flat;
			FlatBorderColor = SystemColors.ControlDark;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Themed painting fills the whole client area with the container theme's brush, sized
			// to that rectangle, and skips the base panel's painting.
			if (IsThemed)
			{
				e.Graphics.FillRectangle(Model.Theme.ContainerTheme.BackBrush.GetBrush(ClientRectangle), this.ClientRectangle);
			}
			else
			{
				base.OnPaint(e);
			}
		}

		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorConverter))]
		public override Color FlatBorderColor
		{
			get 
			{
				if (IsThemed)
				{
					return Model.Theme.DocumentWindowTheme.BodyTheme.FlatBorderColor;
				}

				return base.FlatBorderColor;
			}
		}
		
		public override BrushEx BackBrush
		{
			get 
			{
				if (IsThemed)
				{
					return Model.Theme.DocumentWindowTheme.BodyTheme.BackBrush;
				}

				return base.BackBrush;
			}
		}
		
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor)), TypeConverter(typeof(Border3DSideConverter))]
		public override Border3DSide Border3DSide
		{
			get 
			{ 
				Border3DSide side;
				if (IsThemed)
				{
					side = Model.Theme.DocumentWindowTheme.BodyTheme.Border3DSide;
				} 
				else
				{
					side = base.Border3DSide;
				}
				return side;
			}
		}
		
		public override Border3DStyle Border3DStyle
		{
			get 
			{
				if (IsThemed)
				{
					return Model.Theme.DocumentWindowTheme.BodyTheme.Border3DStyle;
				}

				return base.Border3DStyle;
			}
			set
			{
				// Stores into the base even while themed; the getter ignores the stored value
				// until theming ends.
				base.Border3DStyle = value;
			}
		}


		public bool IsThemed
		{ 
			get
			{ 
				if (Model == null) return false;
				return Model.IsThemed; 
			}
		}

		public DockModel Model
		{
			get
			{
				// Recomputed on each access rather than cached, so moving the panel to another
				// parent takes effect at once. Any break in the chain yields null.
				DockPanelDocument doc = Parent as DockPanelDocument;
				if (doc == null) return null;

				DockContainer container = doc.Parent as DockContainer;
				if (container == null) return null;

				return container.RootModel;
			}
		}
	}
}
