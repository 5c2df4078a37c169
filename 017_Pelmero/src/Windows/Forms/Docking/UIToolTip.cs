using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>How a <see cref="UIToolTip"/> is placed.</summary>
	internal enum TooltipType
	{
		/// <summary>Each text shows under the mouse where it is at that moment.</summary>
		Standard,

		/// <summary>The tip stays where it first appeared while its text changes.</summary>
		FixedWindow
	}

	/// <summary>Placement flags of a <see cref="UIToolTip"/>, with the values of the Win32 tool tip flags.</summary>
	[Flags]
	internal enum RightToolTipFlags
	{
		/// <summary>No flag.</summary>
		None = 0,

		/// <summary>The tip is centred under the mouse instead of starting at it.</summary>
		Center = 0x2,

		/// <summary>The text reads right to left.</summary>
		RtlReading = 0x4,

		/// <summary>The tip follows the messages of its owner.</summary>
		Subclass = 0x10
	}

	/// <summary>
	/// A tool tip its owner shows and hides itself: SetToolTip with a text shows it at the mouse,
	/// with an empty text hides it.
	/// </summary>
	internal class UIToolTip : IDisposable
	{
		private Form owner;
		private ToolTip tip = new ToolTip();
		private RightToolTipFlags flags;
		private TooltipType type;
		private bool visible;
		private Point shownAt;

		/// <summary>A tip for the owner form, placed as the <see cref="RightToolTipFlags"/> in flags say.</summary>
		public UIToolTip(Form owner, int flags)
		{
			this.owner = owner;
			this.flags = (RightToolTipFlags)flags;
		}

		/// <summary>A tip for the owner form of the given type.</summary>
		public UIToolTip(Form owner, TooltipType type)
		{
			this.owner = owner;
			this.type = type;
		}

		/// <summary>True while the tip shows.</summary>
		public bool Visible
		{
			get { return visible; }
		}

		/// <summary>Shows the text at the mouse; null or empty hides the tip.</summary>
		public void SetToolTip(string text)
		{
			if (owner == null || owner.IsDisposed)
				return;
			if (text == null || text.Length == 0)
			{
				if (visible)
					tip.Hide(owner);
				visible = false;
				return;
			}
			if (!visible || type != TooltipType.FixedWindow)
			{
				Point p = Cursor.Position;
				p.Y += Cursor.Current != null ? Cursor.Current.Size.Height : 16;
				if ((flags & RightToolTipFlags.Center) != 0)
					p.X -= TextRenderer.MeasureText(text, SystemFonts.StatusFont).Width / 2;
				shownAt = owner.PointToClient(p);
			}
			tip.Show(text, owner, shownAt);
			visible = true;
		}

		/// <summary>Hides the tip and releases it.</summary>
		public void Dispose()
		{
			SetToolTip(null);
			tip.Dispose();
		}
	}
}
