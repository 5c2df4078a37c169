/*
 * Carries a caption button's type, state and enabled flag alongside the usual paint arguments.
 * DonePainting is the only settable property here, a flag that a handler can set and the code
 * raising the event can read afterwards.
 */
#pragma warning restore 1591

using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking 
{
	/// <summary>
	/// Summary description for ToolWindowButtonPaintEventArgs.
	/// </summary>
	public class ToolWindowButtonPaintEventArgs : PaintEventArgs
	{
		public ToolWindowButtonPaintEventArgs(Graphics g, Rectangle clipRect,
			ToolWindowCaptionButton buttonType, 
			ButtonState buttonState, bool buttonEnabled)
			: base(g, clipRect)
		{
			this.buttonState = buttonState;
			this.buttonType = buttonType;
			this.buttonEnabled = buttonEnabled;
		}

		public bool ButtonEnabled
		{
			get { return buttonEnabled; }
		}

		public ToolWindowCaptionButton ButtonType
		{
			get { return buttonType; }
		}

		public ButtonState ButtonState
		{
			get { return buttonState; }
		}

		/// <summary>
		/// Starts false, and nothing in this class reads it back.
		/// </summary>
		public bool DonePainting
		{
			get { return donePainting; }
			set { donePainting = value; }
		}

		private ToolWindowCaptionButton buttonType;
		private ButtonState buttonState;
		private bool donePainting;
		private bool buttonEnabled;
	}
#pragma warning restore 1591
}
