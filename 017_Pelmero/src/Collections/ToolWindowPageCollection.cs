using System;
using System.Collections;
using System.Windows.Forms;

using Pelmero.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Collections
{
	/// <summary>
	/// The pages of a tool window. Adding a page hands its body and selector to the window;
	/// removing it takes them back.
	/// </summary>
	public class ToolWindowPageCollection : CollectionBase
	{
		private DockPanelToolWindow owner;

		/// <summary>
		/// A counter: each SuspendEvents(true) needs its SuspendEvents(false).
		/// </summary>
		private int suspendEvents = 0;

		public ToolWindowPageCollection(DockPanelToolWindow owner) : base()
		{
			if (owner == null)
			{
				throw new System.ArgumentNullException("owner");
			}

			this.owner = owner;
		}

		/// <summary>
		/// While suspended, no event fires and swapping pages through the indexer leaves the
		/// bodies where they are.
		/// </summary>
		public void SuspendEvents(bool suspend)
		{
			if (suspend)
			{
				this.suspendEvents++;
			}
			else if (this.suspendEvents > 0)
			{
				this.suspendEvents--;
			}
		}

		public int GetIndexBySelector(DockToolWindowSelector selector)
		{
			for (int i = 0; i < this.InnerList.Count; i++)
			{
				if (((DockPanelToolWindowPage)this.InnerList[i]).Selector == selector)
				{
					return i;
				}
			}

			return -1;
		}

		public DockPanelToolWindowPage GetPageBySelector(DockToolWindowSelector selector)
		{
			int index = GetIndexBySelector(selector);
			return index == -1 ? null : (DockPanelToolWindowPage)this.InnerList[index];
		}

		public DockPanelToolWindowPage GetPageByBody(DockPanelToolWindowBody body)
		{
			foreach (DockPanelToolWindowPage page in this.InnerList)
			{
				if (page.Body == body)
				{
					return page;
				}
			}

			return null;
		}

		public void AddRange(DockPanelToolWindowPage[] pages)
		{
			foreach (DockPanelToolWindowPage page in pages)
			{
				this.Add(page);
			}
		}

		/// <summary>
		/// The first window a page joins stays its home window, which takes the page back even
		/// when it refuses pages of other windows.
		/// </summary>
		public int Add(DockPanelToolWindowPage page)
		{
			return Insert(this.Count, page);
		}

		public int Insert(int index, DockPanelToolWindowPage page)
		{
			this.OnInsert(index, page);

			if (page.legacyParent == null)
			{
				page.legacyParent = owner;
			}
			this.InnerList.Insert(index, page);
			page.Parent = owner;
			owner.Footer.RefreshLayout();

			this.OnInsertComplete(index, page);

			return index;
		}

		/// <summary>
		/// Removes through the window, which also picks the page shown next.
		/// </summary>
		public void Remove(DockPanelToolWindowPage page)
		{
			owner.RemovePage(page);
		}

		public void RemoveAt(int index)
		{
			owner.RemovePage(index);
		}

		/// <summary>
		/// Takes the page out of the list and its body out of the window, and raises
		/// <see cref="RemoveCompleted"/>; the window has already chosen the page shown next.
		/// </summary>
		public void InternalRemoveAt(int index)
		{
			DockPanelToolWindowPage page = (DockPanelToolWindowPage)this.InnerList[index];
			this.InnerList.RemoveAt(index);
			if (page.Body != null && owner.BodyContainer.Controls.Contains(page.Body))
			{
				ControlManager.Remove(owner.BodyContainer.Controls, page.Body);
			}
			page.Parent = null;

			this.OnRemoveComplete(index, page);
		}

		public int IndexOf(DockPanelToolWindowPage page)
		{
			return this.InnerList.IndexOf(page);
		}

		public bool Contains(DockPanelToolWindowPage page)
		{
			return this.InnerList.Contains(page);
		}

		public void CopyTo(DockPanelToolWindowPage[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

		protected override void OnClear()
		{
			base.OnClear();

			foreach (DockPanelToolWindowPage page in this.InnerList)
			{
				if (page.Body != null && owner.BodyContainer.Controls.Contains(page.Body))
				{
					ControlManager.Remove(owner.BodyContainer.Controls, page.Body);
				}
				page.SetParentInternal(null);
				page.Selector.SetFooter(null);
			}
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();

			owner.Footer.RefreshLayout();
			owner.Refresh();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			base.OnRemoveComplete(index, value);

			if (RemoveCompleted != null)
			{
				RemoveCompleted(owner, new ToolWindowPageEventArgs((DockPanelToolWindowPage)value));
			}
		}

		public event ToolWindowPageEventHandler RemoveCompleted;

		/// <summary>
		/// Replacing a page while events are suspended only reorders the list, as a tab drag
		/// does; otherwise the old page's body leaves the window and the new one's joins it.
		/// </summary>
		public DockPanelToolWindowPage this[int index]
		{
			get
			{
				return (DockPanelToolWindowPage)this.InnerList[index];
			}
			set
			{
				DockPanelToolWindowPage oldPage = this[index];
				this.InnerList[index] = value;

				if (suspendEvents > 0 || oldPage == value)
				{
					return;
				}

				if (oldPage.Body != null && owner.BodyContainer.Controls.Contains(oldPage.Body))
				{
					ControlManager.Remove(owner.BodyContainer.Controls, oldPage.Body);
				}
				oldPage.SetParentInternal(null);
				value.Parent = owner;
				owner.Footer.RefreshLayout();
			}
		}
	}
}
