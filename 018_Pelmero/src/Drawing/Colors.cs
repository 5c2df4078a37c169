/*
 * Blends two colors channel by channel. The first color gets a weight from 1 to 99 percent and the
 * second color gets the remainder.
 */
using System;
using System.Drawing;

namespace Pelmero.Drawing
{
	/// <summary>
	/// Color functions and methods
	/// </summary>
	public class Colors
	{
		public static Color WeightedColor(Color firstColor , int firstWeight , Color secondColor) 
		{
			if (firstWeight < 1 || firstWeight > 99) throw new ArgumentOutOfRangeException("firstWeight" , firstWeight , "Weight of first color must be between 1% and 99%.");
			
			// Each channel truncates by integer division, so red 200 at weight 83 over red 0 gives
			// 166. The alpha is not passed, so the result is opaque.
			return Color.FromArgb
				(
						firstColor.R * firstWeight / 100 + secondColor.R * (100 - firstWeight) / 100 ,
					firstColor.G * firstWeight / 100 + secondColor.G * (100 - firstWeight) / 100 ,
					firstColor.B * firstWeight / 100 + secondColor.B * (100 - firstWeight) / 100
				);
		}		
	}	
}
