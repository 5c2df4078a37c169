/*
 * Carries an auto-hide caption group and an integer index as read-only event data; the constructor
 * stores both values exactly as given.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class AutoHideGroupEventArgs : EventArgs
	{
		private AutoHideCaptionGroup	group;
		private int						index;

		public AutoHideGroupEventArgs (AutoHideCaptionGroup group, int index)	
		{
			this.index = index;
			this.group = group;
		}

		public int Index
		{
			get { return index; }
		}

		public AutoHideCaptionGroup Group
		{
			get { return group; }
		}
	}
}
