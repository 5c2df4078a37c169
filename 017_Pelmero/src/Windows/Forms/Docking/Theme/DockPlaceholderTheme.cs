using System;
using System.ComponentModel;
using System.Drawing;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of the placeholder panels, the empty panels that keep the place of a window in
	/// the layout: a container theme with its own default brush.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockPlaceholderTheme : DockContainerTheme
	{
		/// <summary>
		/// Builds a theme with the default brush.
		/// </summary>
		public DockPlaceholderTheme()
		{
		}

		/// <summary>
		/// Builds a copy of the template with its own brush.
		/// </summary>
		public DockPlaceholderTheme(DockPlaceholderTheme themeTemplate) : base(themeTemplate)
		{
		}

		/// <summary>
		/// A new brush on every read, so a reset gives the theme a brush of its own.
		/// </summary>
		protected override BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(Colors.WeightedColor(SystemColors.AppWorkspace, 80, Color.White));
			}
		}

		/// <summary>
		/// Returns a copy with its own brush, no dock theme and no subscribers.
		/// </summary>
		public override object Clone()
		{
			return new DockPlaceholderTheme(this);
		}
	}
}
