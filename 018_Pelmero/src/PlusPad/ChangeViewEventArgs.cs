using System;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Summary description for ChangeViewEventArgs.
	/// </summary>
	public class ChangeViewEventArgs : EventArgs
	{
		/// <summary>
		/// Fixed at construction; the View property is read-only.
		/// </summary>
		private View _view;

		public ChangeViewEventArgs(View view)
		{
			_view = view;
		}

		public View View
		{
			get
			{
				return _view;
			}
		}

	}

}
