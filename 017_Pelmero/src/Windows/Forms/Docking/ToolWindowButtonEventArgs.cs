/*
 * Carries one tool-window caption button event: which button, the action on it and its state, all
 * fixed at construction and exposed read-only. Deriving from CancelEventArgs gives handlers the
 * inherited, settable Cancel flag.
 */
using System;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	public class ToolWindowButtonEventArgs :CancelEventArgs
	{
		ToolWindowCaptionButton buttonType;
		ButtonAction action;
		ButtonState state;
		
		/// <summary>
		/// Arguments are stored unchanged, with no validation.
		/// </summary>
		public ToolWindowButtonEventArgs (ToolWindowCaptionButton buttonType, ButtonAction action, ButtonState state)
		{
			this.state = state;
			this.action = action;
			this.buttonType = buttonType;
		}
		
		
		/// <summary>
		/// 按钮
		/// </summary>
		public ToolWindowCaptionButton ButtonType {
			get {
				return buttonType;
			}
		}
		
		/// <summary>
		/// 对按钮的操作动作。
		/// </summary>
		public ButtonAction Action {
			get {
				return action;
			}
		}
		
		/// <summary>
		/// 当前按钮状态。
		/// </summary>
		public ButtonState State {
			get {
				return state;
			}
		}

	}
}
