/*
 * Simulates input by calling a control's protected On... handlers through DemoDriver.Raise, so no
 * window messages or real pointer are involved. Mouse events use the left button at the control's
 * centre. A click is enter, down, up in that order, and a key is down then up. Mnemonic calls
 * Control.ProcessMnemonic by reflection and returns its answer.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	/// <summary>Mouse and keyboard as a control of the suite receives them.</summary>
	internal static class PlusInput
	{
		public static T Find<T>(Control form, string name) where T : Control
		{
			// All descendants are searched and the first match is taken; a name that matches
			// nothing throws IndexOutOfRangeException.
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

		public static void Key(Control c, Keys key)
		{
			Raise(c, "OnKeyDown", new KeyEventArgs(key));
			Raise(c, "OnKeyUp", new KeyEventArgs(key));
		}

		public static void KeyDown(Control c, Keys key) { Raise(c, "OnKeyDown", new KeyEventArgs(key)); }

		/// <summary>Types the characters as key presses.</summary>
		public static void Type(Control c, string text)
		{
			foreach (char ch in text) Raise(c, "OnKeyPress", new KeyPressEventArgs(ch));
		}

		public static bool Mnemonic(Control c, char ch)
		{
			MethodInfo method = typeof(Control).GetMethod("ProcessMnemonic", BindingFlags.Instance | BindingFlags.NonPublic);
			return (bool)method.Invoke(c, new object[] { ch });
		}

		private static MouseEventArgs Mouse(Control c)
		{
			// Integer division picks the centre: a 75 by 23 control is pressed at (37, 11).
			return new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0);
		}
	}
}
