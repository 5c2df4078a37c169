using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A text box whose border follows its state: <see cref="Border3DNormal"/> or
	/// <see cref="Border3DHot"/> with the Fixed3D style, <see cref="BorderColorNormal"/> or
	/// <see cref="BorderColorHot"/> with FixedSingle. It is hot while the mouse is over it or it has
	/// the focus. Subclasses draw their own border in <see cref="PreDrawBorder"/> or over it in
	/// <see cref="PostDrawBorder"/>.
	/// </summary>
	public class PlusTextBox : TextBox
	{
		#region Fields
		private const int WM_NCPAINT = 0x85;
		private static readonly Color XPBorderColor = Color.FromArgb(127, 157, 185);

		// The border lies outside the client area. Mono hands out the Graphics of that area only
		// through its internal driver calls; where they are missing the system border stays.
		private static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
		private static readonly MethodInfo PaintEventStart = Driver("PaintEventStart");
		private static readonly MethodInfo PaintEventEnd = Driver("PaintEventEnd");
		private static readonly MethodInfo InvalidateNC = Driver("InvalidateNC");

		private Border3DStyle border3DNormal = Border3DStyle.Sunken;
		private Border3DStyle border3DHot = Border3DStyle.Sunken;
		private Color borderColorNormal = SystemColors.ControlDark;
		private Color borderColorHot = SystemColors.Highlight;
		private BorderStyle borderStyle = BorderStyle.Fixed3D;
		private bool hot;
		private bool useXPTheme = true;
		#endregion

		public PlusTextBox()
		{
			base.BorderStyle = BorderStyle.Fixed3D;
		}

		#region Properties
		/// <summary>The 3-D border of the Fixed3D style while not hot.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle Border3DNormal
		{
			get { return border3DNormal; }
			set { border3DNormal = value; InvalidateBorder(); }
		}

		/// <summary>The 3-D border of the Fixed3D style while hot.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle Border3DHot
		{
			get { return border3DHot; }
			set { border3DHot = value; InvalidateBorder(); }
		}

		/// <summary>The line of the FixedSingle style while not hot.</summary>
		[Category("Appearance")]
		public Color BorderColorNormal
		{
			get { return borderColorNormal; }
			set { borderColorNormal = value; InvalidateBorder(); }
		}

		/// <summary>The line of the FixedSingle style while hot.</summary>
		[Category("Appearance")]
		public Color BorderColorHot
		{
			get { return borderColorHot; }
			set { borderColorHot = value; InvalidateBorder(); }
		}

		/// <summary>None, a line (FixedSingle) or a 3-D edge (Fixed3D), each two pixels wide.</summary>
		[Category("Appearance"), DefaultValue(BorderStyle.Fixed3D)]
		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				// Both kinds keep the two-pixel frame of Fixed3D, which this class paints.
				base.BorderStyle = value == BorderStyle.None ? BorderStyle.None : BorderStyle.Fixed3D;
				InvalidateBorder();
			}
		}

		/// <summary>Whether the mouse is over the box.</summary>
		[Category("Appearance")]
		public bool Hot
		{
			get { return hot; }
			set
			{
				if (hot == value) return;
				hot = value;
				InvalidateBorder();
			}
		}

		/// <summary>Whether the Fixed3D style takes the themed XP edit border, one line in the
		/// theme's color, in place of its 3-D edges.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool UseXPTheme
		{
			get { return useXPTheme; }
			set { useXPTheme = value; InvalidateBorder(); }
		}

		/// <summary>True while the mouse is over the box or it has the focus.</summary>
		protected bool IsHot
		{
			get { return hot || Focused; }
		}
		#endregion

		#region Border
		/// <summary>Called before the border is drawn, with the whole window as clip rectangle;
		/// return true to draw it yourself instead.</summary>
		protected virtual bool PreDrawBorder(PaintEventArgs e)
		{
			return false;
		}

		/// <summary>Called after the border is drawn, to draw over it.</summary>
		protected virtual void PostDrawBorder(PaintEventArgs e)
		{
		}

		/// <summary>Paints the border, window coordinates, through the hooks.</summary>
		internal void PaintBorder(Graphics g)
		{
			if (borderStyle == BorderStyle.None) return;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			PaintEventArgs e = new PaintEventArgs(g, r);
			if (!PreDrawBorder(e))
			{
				// The inner ring hides what the system drew of its own edge.
				using (Pen back = new Pen(BackColor))
					g.DrawRectangle(back, 1, 1, Width - 3, Height - 3);
				if (borderStyle == BorderStyle.FixedSingle)
					ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, IsHot ? borderColorHot : borderColorNormal, 1);
				else if (useXPTheme)
					ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, XPBorderColor, 1);
				else
					ControlStylePaint.DrawBorder(g, r, IsHot ? border3DHot : border3DNormal, Color.Empty, 0);
			}
			PostDrawBorder(e);
		}

		private static MethodInfo Driver(string name)
		{
			return XplatUI == null ? null : XplatUI.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		}

		private void InvalidateBorder()
		{
			if (IsHandleCreated && InvalidateNC != null) InvalidateNC.Invoke(null, new object[] { Handle });
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg != WM_NCPAINT || PaintEventStart == null || PaintEventEnd == null || borderStyle == BorderStyle.None) return;
			object[] args = new object[] { m, Handle, false };
			PaintEventArgs e = (PaintEventArgs)PaintEventStart.Invoke(null, args);
			if (e == null) return;
			PaintBorder(e.Graphics);
			PaintEventEnd.Invoke(null, new object[] { args[0], Handle, false, e });
		}
		#endregion

		#region Hot tracking
		protected override void OnMouseEnter(EventArgs e)
		{
			Hot = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			Hot = false;
			base.OnMouseLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			InvalidateBorder();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			InvalidateBorder();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			InvalidateBorder();
		}
		#endregion
	}
}
