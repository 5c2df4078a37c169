using System;
using System.Collections;
using System.Windows.Forms;

using Pelmero.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Collections
{
	/// <summary>
	/// Zbiór stron dokumentu
	/// </summary>
	public class DocumentPageCollection : CollectionBase
	{
		/// <summary>
		/// Oznacza dokument będący właścicielem zbioru
		/// </summary>
		private DockPanelDocument owner;

		/// <summary>
		/// Ustala czy zdarzenia powinny być obsługiwane
		/// </summary>
		private int suspendEvents = 0;

		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="owner">Dokument będący właścicielem zbioru</param>
		public DocumentPageCollection(DockPanelDocument owner) : base()
		{
			if (owner == null)
			{
				throw new System.ArgumentNullException("owner");
			}

			this.owner = owner;
		}

		/// <summary>
		/// Ustala czy zdarzenia powinny byćobsługiwane
		/// </summary>
		/// <param name="suspend">Wartość wskazująca czy zdarzenia powinny być obsługiwane</param>
		public void SuspendEvents(bool suspend)
		{
			if (suspend)
			{
				// This is a counter, not a flag: each call with true needs a matching call with
				// false. With two nested suspends, events resume only after the second release.
				// Extra releases are ignored, so the count never drops below zero.
				this.suspendEvents++;
			}
			else
			{
				if (this.suspendEvents > 0)
				{
					this.suspendEvents--;
				}
			}
		}

		/// <summary>
		/// Zwraca indeks wybranej strony lub -1 gdy jej nie ma
		/// </summary>
		/// <param name="selector"></param>
		/// <returns></returns>
		public int GetIndexBySelector(DockDocumentSelector selector)
		{
			foreach (DockPanelDocumentPage page in this.InnerList)
			{
				if (page.Selector == selector)
				{
					// This returns the index of the first page whose Selector matches.
					return this.IndexOf(page);
				}
			}

			return -1;
		}

		/// <summary>
		/// Zwraca indeks wybranej strony lub -1 gdy jej nie ma
		/// </summary>
		/// <param name="body"></param>
		/// <returns></returns>
		public int GetIndexByBody(DockPanelDocumentBody body)
		{
			foreach (DockPanelDocumentPage page in this.InnerList)
			{
				if (page.Body == body)
				{
					return this.IndexOf(page);
				}
			}

			return -1;
		}

		/// <summary>
		/// Zwraca zakładkę o wybranym akceptorze
		/// </summary>
		/// <param name="selector"></param>
		/// <returns></returns>
		public DockPanelDocumentPage GetPageBySelector(DockDocumentSelector selector)
		{
			foreach (DockPanelDocumentPage page in this.InnerList)
			{
				if (page.Selector == selector)
				{
					return page;
				}
			}

			return null;
		}

		/// <summary>
		/// Zwraca zakładkę o wybranym akceptorze
		/// </summary>
		/// <param name="body"></param>
		/// <returns></returns>
		public DockPanelDocumentPage GetPageByBody(DockPanelDocumentBody body)
		{
			foreach (DockPanelDocumentPage page in this.InnerList)
			{
				if (page.Body == body)
				{
					return page;
				}
			}

			return null;
		}

		/// <summary>
		/// Zwraca zakładkę o wybranym napisie
		/// </summary>
		/// <param name="caption"></param>
		/// <returns></returns>
		public DockPanelDocumentPage GetPageByCaption(string caption)
		{
			foreach (DockPanelDocumentPage page in this.InnerList)
			{
				// Selector must not be null on any page, or this comparison throws. The comparison
				// is an ordinal string equality.
				if (page.Selector.Name == caption)
				{
					return page;
				}
			}

			return null;
		}

		/// <summary>
		/// Wykonywana po wstawieniu wybranego obiektu do kolekcji
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnInsertComplete(int index, object value)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			base.OnInsertComplete(index, value);

			if (InsertCompleted != null)
			{
				InsertCompleted(owner, new DocumentPageEventArgs(value as DockPanelDocumentPage));
			}
		}

		/// <summary>
		/// Wykonywana po wyczyszczeniu wszystkich obiektów z kolekcji
		/// </summary>
		protected override void OnClearComplete()
		{
			if (suspendEvents > 0)
			{
				return;
			}

			base.OnClearComplete();

			// This runs only on the base Clear path. The Clear method here removes pages one at a
			// time and does not reach it.
			ControlManager.RemoveAll(owner.BodyContainer);
			owner.RefreshLayout();
		}

		/// <summary>
		/// Wykonywana po usunięciu wybranego obiektu z kolekcji
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnRemoveComplete(int index, object value)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			if (RemoveCompleted != null)
			{
				RemoveCompleted(this.Owner, new DocumentPageEventArgs((DockPanelDocumentPage) value));
			}
		}

		/// <summary>
		/// Wykonywana po ustawieniu wybranego obiektu w kolekcji
		/// </summary>
		/// <param name="index"></param>
		/// <param name="oldValue"></param>
		/// <param name="newValue"></param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			base.OnSetComplete(index, oldValue, newValue);

			DockPanelDocumentPage oldPage = oldValue as DockPanelDocumentPage;
			DockPanelDocumentPage newPage = newValue as DockPanelDocumentPage;
			// A null value on either side means no layout update and no SetCompleted event.
			if (oldPage == null || newPage == null)
			{
				return;
			}

			// The old body is taken off the container before the new one is added, so a page
			// swapped for itself keeps its control. The Contains checks stop a body from being
			// added twice.
			if (owner.BodyContainer.Controls.Contains(oldPage.Body))
			{
				ControlManager.Remove(owner.BodyContainer.Controls, oldPage.Body);
			}

			if (!owner.BodyContainer.Controls.Contains(newPage.Body))
			{
				owner.BodyContainer.Controls.Add(newPage.Body);
			}

			owner.RefreshLayout();

			if (SetCompleted != null)
			{
				SetCompleted(this.Owner, new DocumentPageEventArgs(newPage));
			}
		}

		/// <summary>
		/// Metoda usuwająca wszystkie elementy
		/// </summary>
		public void Clear()
		{
			DockPanelDocumentPage[] pages = new DockPanelDocumentPage[this.Count];
			this.CopyTo(pages, 0);

			for (int i = 0; i < pages.Length; i++)
			{
				// The pages are first copied to a snapshot because each Remove shrinks the list.
				// Removal stops at the first page the owner refuses, so Clear can leave some pages
				// behind, and OnClearComplete never runs.
				if (!this.Remove(pages[i]))
				{
					return;
				}
			}
		}

		/// <summary>
		/// Kopiuje wszystkie elementy do wybranej tablicy zaczynając od wskazanego elementu
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(DockPanelDocumentPage[] array, int index)
		{
			((ICollection) this).CopyTo(array, index);
		}

		/// <summary>
		/// Dodaje kolekcję stron do zbioru
		/// </summary>
		/// <param name="pages"></param>
		public void AddRange(DockPanelDocumentPage[] pages)
		{
			foreach (DockPanelDocumentPage page in pages)
			{
				this.Add(page);
			}
		}

		/// <summary>
		/// Dodaje wybraną stronę do kolekcji
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		public int Add(DockPanelDocumentPage page)
		{
			// Add bypasses CollectionBase.List, so the OnInsert/OnInsertComplete hooks are called
			// by hand. A derived class that rejects the page in OnInsert throws before anything is
			// changed.
			this.OnInsert(this.Count, page);

			page.Parent = owner;
			int result = this.InnerList.Add(page);

			owner.CompleteAddPage(result);

			// Events fire only after the page is in the list and the owner's layout has been
			// updated, so InsertCompleted handlers see the final state. While events are suspended
			// nothing fires here, but the page is still added and laid out.
			this.OnInsertComplete(result, page);

			return result;
		}

		/// <summary>
		/// Usuwa wybraną stronę z kolekcji
		/// </summary>
		/// <param name="page"></param>
		public bool Remove(DockPanelDocumentPage page)
		{
			int index = this.IndexOf(page);
			if (index == -1)
			{
				throw new System.ArgumentException(SR.GetString("pageNotInCollection"), "page");
			}

			this.OnRemove(index, page);

			// Wołamy metodę modyfikującą wygląd dokumentu
			bool result = owner.CompleteRemovePage(index);

			// Gdy metoda zwróci false - kończymy działanie
			if (!result)
			{
				return false;
			}

			page.Parent = null;

			this.OnRemoveComplete(index, page);

			return true;
		}

		/// <summary>
		/// Usuwa wybraną stronę z kolekcji nie modyfikując wyglądu dokumentu
		/// </summary>
		/// <param name="page"></param>
		internal void InternalRemove(DockPanelDocumentPage page)
		{
			// Only the list and the Parent link change. The caller must already have updated the
			// owner's layout, and no events fire.
			page.Parent = null;
			this.InnerList.Remove(page);
		}

		/// <summary>
		/// Usuwa wybrany element ze zbioru
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt(int index)
		{
			if (index < 0 || index >= this.Count)
			{
				throw new System.ArgumentException(SR.GetString("indexOutOfRange"), "index");
			}

			this.Remove(this[index]);
		}

		/// <summary>
		/// Usuwa wybrany element ze zbioru nie modyfikując wyglądu dokumentu
		/// </summary>
		/// <param name="index"></param>
		internal void InternalRemoveAt(int index)
		{
			this.InternalRemove(this[index]);
		}

		/// <summary>
		/// Wstawia wybrany element we wskazanym miejscu
		/// </summary>
		/// <param name="index"></param>
		/// <param name="page"></param>
		public void Insert(int index, DockPanelDocumentPage page)
		{
			this.OnInsert(index, page);

			page.Parent = owner;
			this.InnerList.Insert(index, page);

			// The owner is given the page's real position, found with IndexOf after the insert.
			owner.CompleteInsertPage(this.IndexOf(page));

			this.OnInsertComplete(index, page);
		}

		/// <summary>
		/// Zwraca indeks wybranego elementu
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		public int IndexOf(DockPanelDocumentPage page)
		{
			return this.InnerList.IndexOf(page);
		}

		/// <summary>
		/// Przenosi grupę elementów ze wskazanego miejsca do innego miejsca
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="count"></param>
		public virtual void Move(int source, int destination, int count)
		{
			// Bad ranges are ignored silently rather than thrown. Here destination is the index in
			// the list after the block is removed, so destination + count must fit within Count.
			// For example, with 5 pages, Move(0, 3, 2) takes pages 0..1, leaves 3 pages, then
			// inserts at 3, ending in order 2,3,4,0,1. No events fire and the owner's layout is
			// not refreshed.
			if (source == destination || source < 0 || destination < 0 || destination + count > this.Count || source + count > this.Count)
			{
				return;
			}

			object[] items = new object[count];
			for (int i = 0; i < count; i++)
			{
				items[i] = InnerList[i + source];
			}

			// InnerList is used directly, so the CollectionBase hooks and the Parent links are not
			// involved.
			InnerList.RemoveRange(source, count);
			InnerList.InsertRange(destination, items);
		}

		/// <summary>
		/// Wskazuje, czy wybrana wartość jest w zbiorze
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		public bool Contains(DockPanelDocumentPage page)
		{
			return this.InnerList.Contains(page);
		}

		/// <summary>
		/// Zwraca tablicę elementów
		/// </summary>
		/// <returns></returns>
		public object[] ToArray()
		{
			return this.InnerList.ToArray();
		}

		#region Zdarzenia

		/// <summary>
		/// Zdarzenie wywoływane po wstawieniu strony
		/// </summary>
		public event DocumentPageEventHandler InsertCompleted;

		/// <summary>
		/// Zdarzenie wywoływane po usunięciu strony
		/// </summary>
		public event DocumentPageEventHandler RemoveCompleted;

		/// <summary>
		/// Zdarzenie wywoływane po zmianie strony
		/// </summary>
		public event DocumentPageEventHandler SetCompleted;

		#endregion Zdarzenia

		#region Właściwości

		/// <summary>
		/// Właściciel kolekcji
		/// </summary>
		public DockPanelDocument Owner
		{
			get
			{
				return this.owner;
			}
		}

		/// <summary>
		/// Indekser kolekcji
		/// </summary>
		public DockPanelDocumentPage this[int index]
		{
			get
			{
				if (index < 0 || index >= this.Count)
				{
					throw new System.ArgumentException(SR.GetString("indexOutOfRange"), "index");
				}

				return (DockPanelDocumentPage) InnerList[index];
			}
			set
			{
				if (index < 0 || index >= this.Count)
				{
					throw new System.ArgumentException(SR.GetString("indexOutOfRange"), "index");
				}

				// The old page is read before the overwrite, so OnSetComplete can take its body
				// off the container.
				DockPanelDocumentPage oldPage = this[index];

				this.OnSet(index, oldPage, value);
				this.InnerList[index] = value;
				this.OnSetComplete(index, oldPage, value);
			}
		}

		#endregion Właściwości
	}
}
