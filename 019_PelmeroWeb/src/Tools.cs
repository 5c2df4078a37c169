/*
 * Image and colour helpers. MakeImageGrayscale redraws a bitmap through a ColorMatrix that weights
 * red, green and blue into one grey level. ColorHandler converts between RGB and an HSV form in
 * which all three components, hue included, use 0–255. The RGB and HSV constructors validate every
 * component, so each conversion result is range-checked as it is built.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Pelmero.Web
{
	public class Tools
	{
		public Tools()
		{
		
		}
		
		public static Image MakeImageGrayscale(Bitmap bmp)
		{
			// Each of the first three rows spreads one input channel into all three outputs with
			// the luma weights 0.299, 0.587 and 0.114. Alpha passes through unchanged. For
			// example, pure red 255 becomes grey 76 in each channel.
			float[][] matrix = { 
								   new float[] { .299F, .299F, .299F, 0, 0 },
								   new float[] { .587F, .587F, .587F, 0, 0 },
								   new float[] { .114F, .114F, .114F, 0, 0 }, 
								   new float[] {     0,     0,     0, 1, 0 }, 
								   new float[] {     0,     0,     0, 0, 1 }
							   };
			
			ColorMatrix	axis = new ColorMatrix(matrix);
			ImageAttributes	attributes = new ImageAttributes();
			
			attributes.SetColorMatrix(axis);
			
			Graphics	graph;
			
			try
			{
				// Graphics.FromImage throws on indexed pixel formats, so these bitmaps are drawn
				// through the matrix into a new 24-bit copy, and that copy is returned.
				if (bmp.PixelFormat == PixelFormat.Indexed ||
				    bmp.PixelFormat == PixelFormat.Format1bppIndexed ||
					bmp.PixelFormat == PixelFormat.Format4bppIndexed ||
					bmp.PixelFormat == PixelFormat.Format8bppIndexed)
				{
					Bitmap	newbmp = new Bitmap(bmp.Width,bmp.Height,PixelFormat.Format24bppRgb);

					graph = Graphics.FromImage(newbmp);
					graph.DrawImage(bmp,new Rectangle(0,0,bmp.Width,bmp.Height),
						0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel,
						attributes);
						
					return newbmp;
				}
				else
				{
					// Other formats are redrawn onto themselves, so the caller's bitmap is changed
					// in place and the same instance is returned.
					graph = Graphics.FromImage(bmp);
					graph.DrawImage(bmp,new Rectangle(0,0,bmp.Width,bmp.Height),
						0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel,
						attributes);
					graph.Dispose();
						
					return bmp;
				}
			}
			catch (Exception e)
			{
				// On failure the error and pixel format are shown in a message box, and the input
				// bitmap is returned.
				MessageBox.Show(e.Message + " " + bmp.PixelFormat.ToString());
				return bmp;
			}
		}
		
		public class ColorHandler
		{
			public ColorHandler()
			{
			}
			
			public static RGB HSVtoRGB(int H, int S, int V)
			{
				ValidateHSV(H, S, V);
				return HSVtoRGB(new HSV(H, S, V));
			}
			
			public static Color HSVtoColor(HSV hsv)
			{
				RGB rgb = HSVtoRGB(hsv);
				return Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
			}
			
			public static Color HSVtoColor(int H, int S, int V)
			{
				ValidateHSV(H, S, V);
				return HSVtoColor(new HSV(H, S, V));
			}
			
public static RGB HSVtoRGB(HSV HSV)
{
    double R, G, B;
    double H, V, S;
    double f, p, q, t;

    // Hue 0–255 maps to 0–360 degrees; the modulo folds 255 (360°) back to 0, so the sector index
    // below stays within 0–5.
    H = (HSV.Hue / 255.0) * 360;
    H %= 360;
    S = (HSV.Saturation / 255.0);
    V = (HSV.value / 255.0);

    if(S == 0)
    {
        R = V;
        G = V;
        B = V;
    }
    else
    {
        int i;

        double Hin = H / 60;
        // Sector index and fraction. Example: Hue 128 gives about 180.7°, so Hin is about 3.01, i
        // is 3 and f is about 0.01.
        i = (int)(Math.Floor(Hin));
        f = Hin - i;

        p = V * (1 - S);
        q = V * (1 - S * f);
        t = V * (1 - S * (1 - f));

        switch(i)
        {
            case 0:
                R = V;
                G = t;
                B = p;
                break;
            case 1:
                R = q;
                G = V;
                B = p;
                break;
            case 2:
                R = p;
                G = V;
                B = t;
                break;
            case 3:
                R = p;
                G = q;
                B = V;
                break;
            case 4:
                R = t;
                G = p;
                B = V;
                break;
            // Covers sector 5, from 300° to just under 360°.
            default:
                R = V;
                G = p;
                B = q;
                break;
        }
    }
    // Channels are truncated, not rounded, when scaled back to 0–255.
    return new RGB((int)(R*255), (int)(G*255), (int)(B*255));
}
			
public static HSV RGBtoHSV(RGB RGB)
{
    double H, S;
    double max, min;

    double r = (RGB.Red / 255.0);
    double g = (RGB.Green / 255.0);
    double b = (RGB.Blue / 255.0);

    min = System.Math.Min(System.Math.Min(r, g), b); //Min. value of RGB
    max = System.Math.Max(System.Math.Max(r, g), b); //Max. value of RGB

    // Value is the largest channel; delMin is the chroma, the gap between the largest and smallest
    // channel.
    double delMax = max;
    double delMin = max - min; //Delta RGB value

    if(max == 0 || delMin == 0)
    { //This is a gray, no chroma...
        S = 0;                      //Saturation = 0
        H = 0;                      //H = 0
    }
    else //Chromatic data...
    {
        S = delMin/max;             //Saturation

        // Hue is measured from whichever channel is largest. Example: pure red (255, 0, 0) gives H
        // = 0 and S = 1, which returns HSV(0, 255, 255).
        if(r == max)
            H = (g - b)/delMin;     //Hue
        else if(g == max)
            H = 2.0 + (b - r)/delMin;
        else
            H = 4.0 + (r - g)/delMin;
    }

    H *= 60;
    if(H < 0)
        H += 360;

    // Degrees are rescaled to 0–255 and truncated, so a round trip through HSVtoRGB may not give
    // back the same values.
    return new HSV((int)(H/360*255), (int)(S*255), (int)(delMax*255));
}
			
			public static void ValidateHSV(int H, int S, int V)
			{
				if (H < 0 || H > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "H");
				
				if (S < 0 || S > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "S");
				
				if (V < 0 || V > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "V");
			}
			
			public static void ValidateRGB(int R, int G, int B)
			{
				if (R < 0 || R > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "R");
				
				if (G < 0 || G > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "G");
				
				if (B < 0 || B > 255)
					throw new ArgumentException("Invalid value. Must be between 0-255", "B");
			}
			
			
			
			/// <summary>
			/// Both structs check ranges in their constructors, which throw ArgumentException for
			/// any component outside 0–255.
			/// </summary>
			public struct RGB
			{
				public int Red, Green, Blue;
				
				public RGB(int R, int G, int B)
				{
					ValidateRGB(R, G, B);
					
					Red = R;
					Green = G;
					Blue = B;
				}
				
				public override string ToString()
				{
					return string.Format("({0}, {1}, {2})", Red, Green, Blue);
				}
			}
			
			public struct HSV
			{
				public int Hue, Saturation, value;
				
				public HSV(int H, int S, int V)
				{
					ValidateHSV(H, S, V);
					
					Hue = H;
					Saturation = S;
					value = V;
				}
				
				public override string ToString()
				{
					return string.Format("({0}, {1}, {2})", Hue, Saturation, value);
				}
			}
		}
	}
}
