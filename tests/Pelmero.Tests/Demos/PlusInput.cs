using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Pelmero.Tests.Demos
{
	/// <summary>Mouse and keyboard as a control receives them, and pictures of controls.</summary>
	internal static class PlusInput
	{
		public static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static void Enter(Control c) { Raise(c, "OnMouseEnter", EventArgs.Empty); }
		public static void Leave(Control c) { Raise(c, "OnMouseLeave", EventArgs.Empty); }
		public static void Down(Control c) { Raise(c, "OnMouseDown", Mouse(c)); }
		public static void Up(Control c) { Raise(c, "OnMouseUp", Mouse(c)); }

		/// <summary>Enters, presses and releases the left button in the middle of the control.</summary>
		public static void Click(Control c)
		{
			Enter(c);
			Down(c);
			Up(c);
		}

		/// <summary>Presses and releases the left button at a point of the control.</summary>
		public static void ClickAt(Control c, int x, int y)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			Raise(c, "OnMouseDown", e);
			Raise(c, "OnMouseUp", e);
		}

		public static void Key(Control c, Keys key)
		{
			Raise(c, "OnKeyDown", new KeyEventArgs(key));
			Raise(c, "OnKeyUp", new KeyEventArgs(key));
		}

		public static void KeyDown(Control c, Keys key) { Raise(c, "OnKeyDown", new KeyEventArgs(key)); }
		public static void KeyUp(Control c, Keys key) { Raise(c, "OnKeyUp", new KeyEventArgs(key)); }

		/// <summary>Types the characters as key presses.</summary>
		public static void Type(Control c, string text)
		{
			foreach (char ch in text) Raise(c, "OnKeyPress", new KeyPressEventArgs(ch));
		}

		public static bool Mnemonic(Control c, char ch)
		{
			return (bool)Method(c, "ProcessMnemonic").Invoke(c, new object[] { ch });
		}

		public static Bitmap Snapshot(Control c)
		{
			Bitmap bitmap = new Bitmap(c.Width, c.Height);
			c.DrawToBitmap(bitmap, new Rectangle(0, 0, c.Width, c.Height));
			return bitmap;
		}

		private static MouseEventArgs Mouse(Control c)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0);
		}

		public static void Raise(Control c, string name, EventArgs e)
		{
			Method(c, name).Invoke(c, new object[] { e });
		}

		private static MethodInfo Method(Control c, string name)
		{
			for (Type type = c.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (method != null) return method;
			}
			throw new MissingMethodException(c.GetType().Name, name);
		}
	}
}
