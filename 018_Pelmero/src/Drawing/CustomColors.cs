using System.Drawing;

namespace Pelmero.Drawing
{
	/// <summary>Light shades blended from the system control colors.</summary>
	public static class CustomColors
	{
		/// <summary>Half way between Control and ControlLightLight.</summary>
		public static Color ControlLightColor
		{
			get { return Colors.WeightedColor(SystemColors.Control, 50, SystemColors.ControlLightLight); }
		}

		/// <summary>A fifth of Control, the rest ControlLightLight.</summary>
		public static Color ControlLightLightColor
		{
			get { return Colors.WeightedColor(SystemColors.Control, 20, SystemColors.ControlLightLight); }
		}
	}
}
