using System;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Hears the keys pressed anywhere in the thread while HookKeyboard is set, whichever control
	/// has the focus: the model needs Escape to cancel a drag while the mouse is captured. The
	/// keys are read through a message filter, which works on every platform.
	/// </summary>
	internal sealed class KeyboardHook : IMessageFilter, IDisposable
	{
		private bool hooked;

		/// <summary>Raised for each key pressed while hooked; Handled swallows the key.</summary>
		public event KeyEventHandler KeyDown;

		/// <summary>Starts or stops listening.</summary>
		public bool HookKeyboard
		{
			get { return hooked; }
			set
			{
				if (value == hooked)
					return;
				hooked = value;
				if (value)
					Application.AddMessageFilter(this);
				else
					Application.RemoveMessageFilter(this);
			}
		}

		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			if (m.Msg != NativeMethods.WM_KEYDOWN && m.Msg != NativeMethods.WM_SYSKEYDOWN)
				return false;
			KeyEventHandler handler = KeyDown;
			if (handler == null)
				return false;
			KeyEventArgs e = new KeyEventArgs((Keys)(m.WParam.ToInt32() & 0xFFFF) | Control.ModifierKeys);
			handler(this, e);
			return e.Handled;
		}

		/// <summary>Stops listening.</summary>
		public void Dispose()
		{
			HookKeyboard = false;
		}
	}
}
