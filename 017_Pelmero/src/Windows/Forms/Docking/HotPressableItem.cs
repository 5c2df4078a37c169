/*
 * Tracks hot, pressed and moved-away state for an element driven by mouse callbacks. Every state
 * change goes through SetHot, SetPressed or the leave handler, and each one calls the overridable
 * Invalidate so a subclass can repaint.
 */
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	public class HotPressableItem
	{
		#region Members
		private bool hot;
		private bool pressed;
		private bool movedAway;
		#endregion

		#region Constructors
		public HotPressableItem()
		{
		}
		#endregion

		#region	Virtuals
		/// <summary>
		/// Does nothing here; subclasses override it to repaint after a state change.
		/// </summary>
		protected virtual void Invalidate()
		{
		}
		#endregion
		#region Friends
		internal void SetHot(bool value)
		{
			hot = value;
			Invalidate();
		}

		internal void SetPressed(bool value)
		{
			pressed = value;
			Invalidate();
		}
		#endregion
		#region Protected / Internal methods
		/// <summary>
		/// Re-entering after leaving while pressed restores the pressed look and clears movedAway;
		/// otherwise entering only sets hot.
		/// </summary>
		protected internal virtual void OnMouseEnter()
		{
			if (!hot && !movedAway)
			{
				SetHot(true);
			}
			else if (movedAway)
			{
				SetPressed(true);
				movedAway = false;
			}
		}

		/// <summary>
		/// Leaving while pressed keeps pressed set and marks movedAway, so a press, leave, re-enter
		/// sequence stays pressed until OnMouseUp clears both flags.
		/// </summary>
		protected internal virtual void OnMouseLeave()
		{
			if (pressed)
			{
				movedAway = true;
				Invalidate();
			}
			else if (hot)
			{
				SetHot(false);
			}
		}

		protected internal virtual void OnMouseDown()
		{
			if (!pressed)
			{
				SetPressed(true);
			}
		}

		protected internal virtual void OnMouseUp()
		{
			movedAway = false;
			if (pressed)
			{
				SetPressed(false);
			}
		}
		#endregion
		#region Public properties and members
		/// <summary>
		/// Determines whether the item is hot.
		/// </summary>
		[Browsable(false)]
		public bool IsHot
		{
			// Reports false while pressed, so the pressed look takes precedence over hot.
			get
			{
				if (pressed)
				{
					return false;
				}
				else
				{
					return hot;
				}
			}
		}

		/// <summary>
		/// Determines whether the item is pressed.
		/// </summary>
		[Browsable(false)]
		public bool IsPressed
		{
			get
			{
				return pressed;
			}
		}

		/// <summary>
		/// Indicates whether this item has been moved away from the cursor.
		/// </summary>
		[Browsable(false)]
		public bool MovedAway
		{
			get
			{
				return movedAway;
			}
		}
		#endregion
	}
}
