/*
 * Keeps a tool bar's buttons pointing at that bar, and lays the bar out again after each change.
 * Add and AddRange go through List, so the CollectionBase hooks give each joining button the bar,
 * clear it from leaving or replaced ones, then call RefreshOwner. SetOwner moves every button to
 * another bar at once.
 */
using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	/// <summary>
	/// The buttons of a tool bar. A button joining the collection is told its bar, and every
	/// change lays the bar out again.
	/// </summary>
	public class DockPanelToolButtonCollection : CollectionBase
	{
		private DockPanelToolBar owner;

		public DockPanelToolButtonCollection(DockPanelToolBar owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Moves the collection to another tool bar.
		/// </summary>
		public void SetOwner(DockPanelToolBar owner)
		{
			this.owner = owner;
			// Every held button follows, so none keeps pointing at the old bar.
			foreach (DockPanelToolButton button in this.InnerList)
			{
				button.SetOwner(owner);
			}
			RefreshOwner();
		}

		public int Add(DockPanelToolButton button)
		{
			// Going through List rather than InnerList is what runs OnInsertComplete, which hands
			// the button its bar.
			return this.List.Add(button);
		}

		public void AddRange(DockPanelToolButton[] buttons)
		{
			foreach (DockPanelToolButton button in buttons)
			{
				this.Add(button);
			}
		}

		public DockPanelToolButton this[int index]
		{
			get { return (DockPanelToolButton)this.List[index]; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((DockPanelToolButton)value).SetOwner(owner);
			RefreshOwner();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			((DockPanelToolButton)value).SetOwner(null);
			RefreshOwner();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			((DockPanelToolButton)oldValue).SetOwner(null);
			((DockPanelToolButton)newValue).SetOwner(owner);
			RefreshOwner();
		}

		protected override void OnClear()
		{
			base.OnClear();
			// Runs before the list is emptied, the last point where the leaving buttons can still
			// be reached.
			foreach (DockPanelToolButton button in this.InnerList)
			{
				button.SetOwner(null);
			}
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			RefreshOwner();
		}

		private void RefreshOwner()
		{
			// A null owner, or one being torn down, gets no layout pass.
			if (this.owner != null && !this.owner.Disposing && !this.owner.IsDisposed)
			{
				this.owner.RefreshLayout();
			}
		}
	}
}
