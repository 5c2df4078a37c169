using System;
using System.ComponentModel.Design;
using Pelmero.Collections;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>The <see cref="AutoHideCaptionGroup"/> class represents a
	/// group of <see cref="AutoHideCaption"/>, which represent an autohidden
	/// toolwindow</summary>
	public class AutoHideCaptionGroup
	{
#region fields

		/// <summary>A collection of <see cref="AutoHideCaption"/> within this
		/// group</summary>
		private AutoHideCaptionCollection captions;

		/// <summary>The current, i.e. open <see cref="AutoHideCaption"/></summary>
		private AutoHideCaption current;

#endregion

		/// <summary>The <see cref="AutoHideCaptionGroup"/> class represents
		/// a group of autohidden toolwindows in an
		/// <see cref="AutoHideCaption"/>.</summary>
		public AutoHideCaptionGroup()
		{
			// The collection is created once and never replaced, so Captions never returns null.
			captions = new AutoHideCaptionCollection();
		}

#region Events

		/// <summary>Raises the <see cref="CurrentChanged"/> event.</summary>
		/// <remarks><para>The <see cref="OnCurrentChanged"/> method also allows derived classes to handle the event without
		/// attaching a delegate. This is the preferred technique for
		/// handling the event when the handler is overridden in a derived
		/// class.</para>
		///</remarks>
		protected internal virtual void OnCurrentChanged()
		{
			// With no subscribers, raising the event does nothing.
			if (CurrentChanged != null)
				CurrentChanged(this, EventArgs.Empty);
		}
#endregion

#region Properties
		/// <summary>The collection of <see cref="AutoHideCaption"/> elements hold in this group.</summary>
		public AutoHideCaptionCollection Captions 
		{
			get	
			{
				return captions; 
			}
		}

		/// <summary>The current, i.e. open <see cref="AutoHideCaption"/>.</summary>
		public AutoHideCaption Current 
		{
			get
			{
				return current;
			}

			set
			{
				// The field is assigned before the event is raised, so handlers read the new
				// value. The event fires on every set, including when the same caption or null is
				// assigned again.
				current = value;
				OnCurrentChanged();
			}
		}

#endregion

#region Delegated Events

		/// <summary>Occurs when the <see cref="Current"/> caption has changed.</summary>
		public event EventHandler CurrentChanged;

#endregion
	}
}
