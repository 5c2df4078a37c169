/*
 * Event data that pairs an auto-hide caption with its group; both values are fixed at construction
 * and exposed read-only, and the constructor stores them without checking for null.
 */
using System;

namespace Pelmero.Windows.Forms.Docking
{
	public class AutoHideCaptionEventArgs : EventArgs
	{
		#region Members
		private AutoHideCaption caption;
		private AutoHideCaptionGroup group;
		#endregion

		#region Constructors
		public AutoHideCaptionEventArgs(AutoHideCaption caption, AutoHideCaptionGroup group)
		{
			this.caption = caption;
			this.group = group;
		}
		#endregion

		#region Public properties
		public AutoHideCaption Caption
		{
			get
			{
				return caption;
			}
		}

		public AutoHideCaptionGroup Group
		{
			get
			{
				return group;
			}
		}
		#endregion
	}
}
