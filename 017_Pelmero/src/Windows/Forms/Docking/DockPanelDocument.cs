namespace Pelmero.Windows.Forms.Docking
{
	using System;
	using System.Text;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using Pelmero.Collections;
	using Pelmero.Windows.Forms.Docking.Design;
	using Pelmero.Drawing;
	using Pelmero.Windows.Forms.Design;
	using Pelmero.Windows.Forms.Docking;
	using Pelmero.Windows.Forms.Docking.Utils;


	/// <summary>
	/// <para>Represents a dockable pane that contains one or more documents accessed 
	/// through an interface similar to a property set (selector cards).</para>
	/// </summary>
	[
	ToolboxItem(false),
	Designer(typeof(Pelmero.Windows.Forms.Docking.Design.DockPanelDocumentDesigner)),
	DefaultProperty("Pages"),
	DefaultEvent("SelectedIndexChanged")
	]
	public class DockPanelDocument : DockPanel, IDragDrop
	{
		// drag stuff
		private DockPanelDragEventArgs dragArgs;
		private bool trackingInProgress;

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="Pelmero.Windows.Forms.Docking.DockPanelDocument"/> class.</para>
		/// </summary>
		public DockPanelDocument()
		{
			// The drag handler is created before anything else, because Dispose calls it without a
			// null check.
			dragHandler = new DockingDragDropHandler(this);

			this.ResizePriority = 200;
			pages = new DocumentPageCollection(this);
			this.Border3DStyle = Border3DStyle.Flat;

			header = new DockPanelDocumentHeader(this);
			footer = new DockPanelDocumentFooter();
			bodyContainer = new DockDocumentBodyContainer();
			this.tabStyle = DockDocumentTabStyle.Standard3D;

			header.Dock = DockStyle.Top;
			footer.Dock = DockStyle.Bottom;
			bodyContainer.Dock = DockStyle.Fill;

			// The body container is added first. Windows Forms docks the last-added controls
			// first, so the header and footer take the top and bottom edges and the body fills the
			// space left between them.
			this.Controls.Add(bodyContainer);
			this.Controls.Add(header);
			this.Controls.Add(footer);

			this.Footer.Visible = false;

			header.ActiveDocumentChanged +=new EventHandler(this.OnActiveDocumentChanged);
			header.ActiveDocumentClosing +=new EventHandler(this.OnActiveDocumentClosing);
		}

		/// <summary>
		/// <para>Releases the unmanaged resources used by <see cref="DockPanelDocument"/> and optionally releases the managed resources</para>
		/// </summary>
		/// <param name="disposing">
		/// <para>true to release both managed and unmanaged resources; false to release only unmanaged resources.</para>
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				dragHandler.Dispose();

                if (header != null)
                {
                    // Detaching the header handlers keeps the header from calling back into this
                    // pane after disposal.
                    header.ActiveDocumentChanged -= new EventHandler(this.OnActiveDocumentChanged);
                    header.ActiveDocumentClosing -= new EventHandler(this.OnActiveDocumentClosing);
                }
			}
			base.Dispose (disposing);
		}

		#region --- PUBLIC METHODS

		/// <summary>
		/// <para>Refreshes the layout of the document pane.</para>
		/// </summary>
		public override void RefreshLayout()
		{
			Header.RefreshLayout();
			bodyContainer.Invalidate();
			Footer.RefreshLayout();
			this.Invalidate();
		}

		/// <summary>
		/// Raises ChangedPageClosing once for each changed page that allows change events. Every
		/// such page is asked, even after one has cancelled; the return value is true if any
		/// handler cancelled.
		/// </summary>
		internal bool SignalChangedPages()
		{
			bool cancel = false;
			foreach (DockPanelDocumentPage page in pages)
			{
				if (page.DocumentChanged && page.RaiseChangeEvents)
				{
					DocumentPageCancelEventArgs cancelArgs = new DocumentPageCancelEventArgs(page);
					this.OnChangedPageClosing(cancelArgs);
					if (cancelArgs.Cancel)
						cancel = true;
				}
			}
			return cancel;
		}

		internal void SetSelectedIndex(int index)
		{
			selectedIndex = index;
			OnSelectedIndexChanged();
		}

		internal int CompleteAddPage(int i)
		{
			return CompleteAdd(i);
		}

		/// <summary>
		/// Removes a page only after every veto point passes; returns false when the page reports
		/// itself changed through CheckChanged, a ChangedPageClosing handler cancels, or a
		/// PageCloseRequest handler cancels. Returns true once the page has left the collection.
		/// </summary>
		internal bool CompleteRemovePage(int index)
		{
			bool mdiWindows =  (this.Model.MdiStyle == DockDocumentMdiStyle.MdiWindows);

			DockPanelDocumentPage page = pages[index];
			if (page == null)
			{
				return false;
			}
			// When CheckChanged reports true, the page stays and its body is raised and repainted
			// so the user sees the document that blocked the close.
			if (page.CheckChanged())
			{
				if (page.Body != null)
				{
					page.Body.BringToFront();
					page.Body.Refresh();
				}
				return false;
			}
			// signalingSuspended lets a caller that has already asked about changed pages (for
			// example through SignalChangedPages) skip a second ChangedPageClosing prompt for the
			// same page.
			if (page.DocumentChanged && page.RaiseChangeEvents && !page.signalingSuspended)
			{
				DocumentPageCancelEventArgs cancelArgs = new DocumentPageCancelEventArgs(page);
				this.OnChangedPageClosing(cancelArgs);
				if (cancelArgs.Cancel)
				{
					return false;
				}
			}

			// fire PageCloseRequest event
			DocumentPageCancelEventArgs cancelArgs2 = new DocumentPageCancelEventArgs(page);
			this.OnPageCloseRequest(cancelArgs2);
			if (cancelArgs2.Cancel)
			{
				return false;
			}

			// The range check runs only after both events have fired, so a handler sees the
			// request even when the index turns out to be invalid.
			if (index < 0 || index >= Pages.Count )
				throw new ArgumentException(SR.GetString("indexOutOfRange"), "index");

			// Picks the neighbour to activate: the next page, or the previous one when the removed
			// page is last. With 3 pages, removing index 2 activates 1; removing index 0 activates
			// 1; with a single page the result is -1 and nothing is activated.
			int newIndex = index;
			if (newIndex < Int32.MaxValue)
				newIndex++;
			else
				newIndex = 0;

			// New index points out of array ? - correct it
			if (newIndex >= Pages.Count)
			{
				newIndex = index;
				if (newIndex > Int32.MinValue)
					newIndex--;
				else
					newIndex = 0;
			}

			// The neighbour is activated before the page leaves the collection, because its index
			// is still counted against the old list here.
			if ((newIndex != index) && (newIndex > -1) && (newIndex < Pages.Count))
				ActivatePage(newIndex);
			else
				this.selectedIndex = -1;

			// The body and selector are unhooked from each other before removal so the selector no
			// longer points at a body that is leaving the pane.
			DockPanelDocumentBody currentBody = Pages[index].Body;
			DockDocumentSelector currentSelector = Pages[index].Selector;
			currentBody.SetSelector(null);
			currentSelector.Detach();

			if (mdiWindows)
			{
				DockDocumentMdi mdiForm = currentBody.FindForm() as DockDocumentMdi;
				if (null != mdiForm)
				{
					// The selected page is captured before InternalRemoveAt and looked up again
					// afterwards, because removing an earlier page shifts every later index down
					// by one. For example, with page 3 selected and page 1 removed, selectedIndex
					// becomes 2.
					DockPanelDocumentPage lastActivePage = this.SelectedPage;
					this.pages.InternalRemoveAt(index);
					if(lastActivePage != null)
					{
						selectedIndex = this.pages.IndexOf(lastActivePage);
					}

					ControlManager.RemoveAll(mdiForm);
					// justClosing is checked so the MDI form is not closed a second time when the
					// removal was itself started by that form closing.
					if (!mdiForm.justClosing)
						mdiForm.Close();
				}
			}
			else
			{
				if (BodyContainer.Controls.Contains(currentBody))
					ControlManager.Remove(BodyContainer.Controls, currentBody);

				DockPanelDocumentPage lastActivePage = this.SelectedPage;
				this.pages.InternalRemoveAt(index);
				if(lastActivePage != null)
				{
					selectedIndex = this.pages.IndexOf(lastActivePage);
				}

				BodyContainer.Invalidate();
				Header.RefreshLayout();

				// An empty pane asks the model to remove it only when CloseWhenEmpty is set and
				// specialRemoveFlag is clear. This check runs only in the non-MDI branch.
				if (Pages.Count == 0)
				{
					if (CloseWhenEmpty && this.Model != null && Model.Manager != null)
					{
						if (!Model.Manager.specialRemoveFlag)
						{
							Model.RemoveEmptyDocument(this);
						}
					}
				}
			}
			return true;
		}

		internal void CompleteInsertPage(int i)
		{
			CompleteAdd(i);
		}

		/// <summary>
		/// Hosts the body of the page at index i: in MDI mode it goes into a new MDI child,
		/// otherwise into the body container, where it is added only once. The page is then
		/// activated. Returns -1 when no page exists at i.
		/// </summary>
		internal int CompleteAdd(int i)
		{
			DockPanelDocumentPage page = Pages[i];
			if (page == null)
				return -1;

			if (Model != null && Model.MdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				Model.MdiContainerInternal.AddPanel(page.Body, page.Text);
			}
			else
			{
				if (!BodyContainer.Controls.Contains(page.Body))
					BodyContainer.Controls.Add(page.Body);
			}

			this.RefreshLayout();
			ActivatePage(i);
			return i;
		}

		#region --- pages

		/// <summary>
		/// <para>Removes the document page at the specified index from the <see cref="DockPanelDocument"/>. </para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the document page to remove.</para>
		/// </param>
		/// <returns>
		/// <para>true, if the page was removed. false if the cancel flag of the event args was set.</para>
		/// </returns>
		public bool RemovePage(int index)
		{
			return pages.Remove(pages[index]);
		}

		/// <summary>
		/// <para>Removes the document page associated with the specified selector from the <see cref="DockPanelDocument"/>. .</para>
		/// </summary>
		/// <param name="selector">
		/// <para>The selector associated with the page to remove.</para>
		/// </param>
		/// <returns>
		/// <para>true, if the page was removed. false if the cancel flag of the event args was set.</para>
		/// </returns>
		public bool RemovePage(DockDocumentSelector selector)
		{
			return pages.Remove(pages.GetPageBySelector(selector));
		}

		/// <summary>
		/// <para>Removes the specified document page from the <see cref="DockPanelDocument"/>. </para>
		/// </summary>
		/// <param name="page">
		/// <para>The <see cref="DockPanelDocumentPage"/> object to remove.</para>
		/// </param>
		/// <returns>
		/// <para>true, if the page was removed. false if the cancel flag of the event args was set.</para>
		/// </returns>
		public bool RemovePage(DockPanelDocumentPage page)
		{
			return pages.Remove(page);
		}

		/// <summary>
		/// <para>Adds a new document page to the <see cref="DockPanelDocument"/> with the name specified. </para>
		/// </summary>
		/// <param name="name">
		/// <para>The name of the new page.</para>
		/// </param>
		/// <returns>
		/// <para>The index of the page after adding it to the collection.</para>
		/// </returns>
		public int AddPage(string name)
		{
			int index;
			DockPanelDocumentPage page = new DockPanelDocumentPage(this, name);

			index = pages.Add(page);
			return index;
		}

		/// <summary>
		/// <para>Adds a new text box document page to the <see cref="DockPanelDocument"/> with the name specified. </para>
		/// </summary>
		/// <param name="name">
		/// <para>The name of the new page.</para>
		/// </param>
		/// <returns>
		/// <para>The index of the page after adding it to the collection.</para>
		/// </returns>
		public int AddTextBoxDocument(string name)
		{
			int index = AddPage(name);
			TextBox box = new TextBox();
			box.Multiline = true;
			box.ScrollBars = ScrollBars.Both;
			box.Dock = DockStyle.Fill;
			box.BorderStyle = BorderStyle.None;
			pages[index].Body.Controls.Add(box);
			return index;
		}

		/// <summary>
		/// <para>Adds the specified page to the <see cref="DockPanelDocument"/>. </para>
		/// </summary>
		/// <param name="page">
		/// <para>The <see cref="DockPanelDocumentPage"/> object to add.</para>
		/// </param>
		/// <returns>
		/// <para>The index of the page after adding it to the collection.</para>
		/// </returns>
		public int AddPage(DockPanelDocumentPage page)
		{
			return Pages.Add(page);
		}

		/// <summary>
		/// <para>Inserts the document page at the specified index of the <see cref="DockPanelDocument"/>. </para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the position to insert the new page.</para>
		/// </param>
		/// <param name="page">
		/// <para>The <see cref="DockPanelDocumentPage"/> object to insert.</para>
		/// </param>
		public void InsertPage(int index, DockPanelDocumentPage page)
		{
			Pages.Insert(index, page);
		}

		/// <summary>
		/// <para>Activates the document page at the specified index. </para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the page to activate.</para>
		/// </param>
		public void ActivatePage(int index)
		{
			header.ActivatePage(index);
		}

		/// <summary>
		/// <para>Activates the document page associated with the specified selector. </para>
		/// </summary>
		/// <param name="selector">
		/// <para>The selector associated with the page to activate.</para>
		/// </param>
		public void ActivatePage(DockDocumentSelector selector)
		{
			int index = pages.GetIndexBySelector(selector);
			header.ActivatePage(index);
		}

		/// <summary>
		/// <para>Activates the specified page of the <see cref="DockPanelDocument"/> collection. </para>
		/// </summary>
		/// <param name="page">
		/// <para>The <see cref="DockPanelDocumentPage"/> object to activate.</para>
		/// </param>
		public void ActivatePage(DockPanelDocumentPage page)
		{
			ActivatePage(page.Selector);
		}

		/// <summary>
		/// <para>Hides the document page at the specified index. </para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the page to hide.</para>
		/// </param>
		public void HideDocument(int index)
		{
			if (index < 0 || index >= pages.Count )
				throw new ArgumentException(SR.GetString("indexOutOfRange"), "index");

			// Same neighbour choice as in CompleteRemovePage: the next page, otherwise the
			// previous one. Hiding the only page leaves newIndex at -1 and activates nothing,
			// while the hidden page stays in Pages.
			int newIndex = index;
			if (newIndex < Int32.MaxValue)
				newIndex++;
			else
				newIndex = 0;

			// New index points out of array ? - correct it
			if (newIndex >= pages.Count)
			{
				newIndex = index;
				if (newIndex > Int32.MinValue)
					newIndex--;
				else
					newIndex = 0;
			}

			pages[index].Selector.Visible = false;

			if (newIndex > -1)
				ActivatePage(newIndex);

			bodyContainer.Invalidate();
		}

		/// <summary>
		/// <para>Shows the document page at the specified index and activates it. </para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the page to show.</para>
		/// </param>
		public void ShowDocument(int index)
		{
			if (index < 0 || index >= pages.Count )
				throw new ArgumentException(SR.GetString("indexOutOfRange"), "index");

			pages[index].Selector.Visible = true;
			ActivatePage(index);
			bodyContainer.Invalidate();
		}

		/// <summary>
		/// Re-shows the selected page, or the last page when nothing is selected. selectedIndex is
		/// set directly after the header activation so the stored index matches the page being
		/// shown.
		/// </summary>
		internal void ActivatePageForce()
		{
			if (Pages.Count == 0)
				return;
			DockPanelDocumentPage page = this.SelectedPage;
			if (page == null)
				page = Pages[Pages.Count - 1];
			if (page != null)
			{
				DockPanelDocumentBody body = page.Body;
				if (body == null)
					return;
				Header.ActivatePage(pages.IndexOf(page));
				this.selectedIndex = pages.IndexOf(page);
				body.Visible = true;
				body.BringToFront();
				body.Refresh();
			}
		}

		/// <summary>
		/// The body is hidden and set to fill before it is added; the activation that follows is
		/// what makes it visible.
		/// </summary>
		private int AttachBody(DockPanelDocumentPage page)
		{
			int index;
			DockPanelDocumentBody body = page.Body;
			DockDocumentSelector selector = page.Selector;

			body.SetSelector(selector);
			body.Dock = DockStyle.Fill;
			body.Visible = false;

			index = pages.Add(page);

			ActivatePage(index);

			return index;
		}

		private int AttachBody(DockPanelDocumentBody body, string name)
		{
			int index;
			DockDocumentSelector selector = new DockDocumentSelector(Header, name);
			body.SetSelector(selector);
			body.Dock = DockStyle.Fill;
			body.Visible = false;

			index = pages.Add(new DockPanelDocumentPage(this, body, selector));

			ActivatePage(index);

			return index;
		}

		private int AttachBody(DockPanelDocumentBody body, DockDocumentSelector selector)
		{
			body.SetSelector(selector);
			body.Dock = DockStyle.Fill;
			body.Visible = false;

			int index = pages.Add(new DockPanelDocumentPage(this, body, selector));

			ActivatePage(index);

			return index;
		}

		/// <summary>
		/// <para>Transfers the document at the specified index the specified <see cref="DockPanelDocument"/> instance.</para>
		/// </summary>
		/// <param name="index">
		/// <para>The index of the document page to transfer.</para>
		/// </param>
		/// <param name="destination">
		/// <para>The destination <see cref="DockPanelDocument"/> instance.</para>
		/// </param>
		public void TransferBody(int index, DockPanelDocument destination)
		{
			if (index < 0 || index >= Pages.Count )
				throw new ArgumentException(SR.GetString("indexOutOfRange"), "index");

			// The page is read before RemovePage, because removal shifts indices. If a handler
			// cancelled the removal, the page stays here and is not attached to the destination.
			DockPanelDocumentPage page = pages[index];
			if (!this.RemovePage(index))
				return;
			destination.AttachBody(page);
			destination.RefreshLayout();
			Header.RefreshLayout();
		}
		#endregion
		#endregion

		#region --- EVENTS

		/// <summary>
		/// <para>Raises the <see cref="SelectedIndexChanged"/> event.</para>
		/// </summary>
		public void OnSelectedIndexChanged()
		{
			if (this.onSelectedIndexChanged != null)
				onSelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Shows the body of the newly active selector and hides the previous body. The new body is
		/// sent back, made visible, then brought to the front, so the old body is hidden only after
		/// the new one is already visible. Focus goes to the first child control, if there is one.
		/// </summary>
		internal void OnActiveDocumentChanged(object sender, System.EventArgs e)
		{
			DockPanelDocumentBody newBody = null;

			int activeIndex = header.ActiveIndex;

			if (activeIndex > -1)
				newBody = FindBody(header.ActiveSelector);

			if (newBody != null)
			{
				// When no page is active (activeIndex is -1), or no body matches the selector,
				// activeBody keeps the previous body.
				newBody.SendToBack();
				newBody.Visible = true;

				if (activeBody != null)
					activeBody.Visible = false;

				newBody.BringToFront();
				newBody.Parent.Refresh();

				activeBody = newBody;
				if (activeBody.Controls.Count > 0)
					activeBody.Controls[0].Focus();
			}
		}

		internal void OnActiveDocumentClosing(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// <para>Raises the <see cref="ChangedPageClosing"/> event.</para>
		/// </summary>
		/// <param name="e">
		/// <para>A <see cref="DocumentPageCancelEventArgs"/> object that contains the event data.</para>
		/// </param>
		protected virtual void OnChangedPageClosing(DocumentPageCancelEventArgs e)
		{
			if (onChangedPageClosing != null)
				onChangedPageClosing(this, e);
		}

		/// <summary>
		/// <para>Raises the <see cref="PageCloseRequest"/> event.</para>
		/// </summary>
		/// <param name="e">
		/// <para>A <see cref="DocumentPageCancelEventArgs"/> object that contains the event data.</para>
		/// </param>
		protected virtual void OnPageCloseRequest(DocumentPageCancelEventArgs e)
		{
			if (onPageCloseRequest != null)
				onPageCloseRequest(this, e);
		}
		#endregion

		#region --- ConvertToToolWindow

		/// <summary>
		/// <para>Converts the <see cref="DockPanelDocument"/> to an instance of <see cref="DockPanelToolWindow"/>.</para>
		/// </summary>
		/// <returns>
		/// <para>The new <see cref="DockPanelToolWindow"/> instance.</para>
		/// </returns>
		public DockPanelToolWindow ConvertToToolWindow()
		{
			DockPanelToolWindow toolWindow = new DockPanelToolWindow();

			foreach (DockPanelDocumentPage page in Pages)
			{
				// The image is copied into a new Bitmap so the tool window page does not share the
				// selector's image.
				DockPanelToolWindowPage twPage = new DockPanelToolWindowPage(toolWindow, page.Text, page.Selector.Image == null ? null : new Bitmap(page.Selector.Image));
				toolWindow.Pages.Add(twPage);
				// Setting Parent moves the child out of page.Body.Controls, which shrinks the
				// collection; that is what ends this loop. The loop only ends if each child
				// actually leaves the collection.
				while (page.Body.Controls.Count > 0)
				{
					Control child = page.Body.Controls[0];
					if (child != null)
						child.Parent = twPage.Body;
				}
			}

			// Listeners hear about the conversion while this pane is still in the model; Replace
			// then swaps in the tool window.
			this.Model.RaisePanelConvert(new DockPanelConvertEventArgs(toolWindow, this));
			Model.Replace(this, toolWindow);

			return toolWindow;
		}
		#endregion

		/// <summary>
		/// Copies layout and behaviour settings to the new pane without any condition, so each of
		/// these values always carries over.
		/// </summary>
		internal void PassNonAmbientProperties(DockPanelDocument doc)
		{
			doc.CanResize = this.CanResize;
			doc.DockRestriction = this.DockRestriction;
			doc.FooterHeight = this.FooterHeight;
			doc.FooterVisible = this.FooterVisible;
			doc.FullRestriction = this.FullRestriction;
			doc.HeaderHeight = this.HeaderHeight;
			doc.HeaderVisible = this.HeaderVisible;
			doc.ResizePriority = this.ResizePriority;
			doc.TabStyle = this.TabStyle;
			doc.ThemeEnabled = this.ThemeEnabled;
		}

		/// <summary>
		/// Copies appearance settings only where ShouldSerialize reports a non-default value, so
		/// unset properties on the target keep following their own defaults or theme. Brushes and
		/// fonts are copied rather than shared, which keeps the two panes from holding the same
		/// instance.
		/// </summary>
		internal void PassAmbientProperties(DockPanelDocument doc)
		{
			if (ShouldSerializeBackBrush())
				doc.BackBrush = new BrushEx(this.BackBrush);
			if (ShouldSerializeBorder3DSide())
				doc.Border3DSide = this.Border3DSide;
			if (ShouldSerializeBorder3DStyle())
				doc.Border3DStyle = this.Border3DStyle;
			if (ShouldSerializeFlatBorderColor())
				doc.FlatBorderColor = this.FlatBorderColor;
			if (ShouldSerializeForeBrush())
				doc.ForeBrush = new BrushEx(this.ForeBrush);
			if (header.ShouldSerializeBackBrush())
				doc.header.BackBrush = new BrushEx(header.BackBrush);
			if (header.ShouldSerializeForeBrush())
				doc.header.ForeBrush = new BrushEx(header.ForeBrush);
			if (header.ShouldSerializeTabBackBrush())
				doc.header.TabBackBrush = new BrushEx(header.TabBackBrush);
			if (header.ShouldSerializeTabFont())
				doc.header.TabFont = new Font(header.TabFont, header.TabFont.Style);
			if (header.ShouldSerializeTabForeBrush())
				doc.header.TabForeBrush = new BrushEx(header.TabForeBrush);
			if (header.ShouldSerializeTabSelectedBackBrush())
				doc.header.TabSelectedBackBrush = new BrushEx(header.TabSelectedBackBrush);
			if (header.ShouldSerializeTabSelectedFont())
				doc.header.TabSelectedFont = new Font(header.TabSelectedFont, header.TabSelectedFont.Style);
			if (header.ShouldSerializeTabSelectedForeBrush())
				doc.header.TabSelectedForeBrush = new BrushEx(header.TabSelectedForeBrush);
			if (header.ShouldSerializeTabTextAlignment())
				doc.header.TabTextAlignment = header.TabTextAlignment;
			if (footer.ShouldSerializeHeight())
				doc.footer.Height = footer.Height;
		}

		/// <summary>
		/// <para>Closes the <see cref="DockPanelDocument"/>.</para>
		/// </summary>
		public void Close()
		{
			if (KeepPlaceOnClose)
				Model.Replace(this, new DockPanelPlaceholder());
			else
				Model.RemoveContent(this);
		}

        /// <summary>
        /// <para>Finds the body associated with the specified selector.</para>
        /// </summary>
        /// <param name="selector">
        /// <para>The selector associated with the <see cref="DockPanelDocumentBody"/> to find.</para>
        /// </param>
        /// <returns>
        /// <para>The found <see cref="DockPanelDocumentBody"/>.</para>
        /// </returns>
        public DockPanelDocumentBody FindBody(DockDocumentSelector selector)
		{
			DockPanelDocumentPage page = pages.GetPageBySelector(selector);
			return page != null ? page.Body : null;
		}

		/// <summary>
		/// <para>Resets the <see cref="Border3DStyle"/> property to its default value.</para>
		/// </summary>
		public void ResetBorder3DStyle()
		{
			this.Border3DStyle = this.DefaultBorder3DStyle;
		}

		/// <summary>
		/// <para>Resets the <see cref="Border3DSide"/> property to its default value.</para>
		/// </summary>
		public void ResetBorder3DSide()
		{
			this.Border3DSide = this.DefaultBorder3DSide;
		}

		/// <summary>
		/// <para>Resets the <see cref="FlatBorderColor"/> property to its default value.</para>
		/// </summary>
		public void ResetFlatBorderColor()
		{
			this.FlatBorderColor = this.DefaultFlatBorderColor;
		}

		/// <summary>
		/// <para>Indicates whether any changed made to the <see cref="Border3DStyle"/> property should be persisted.</para>
		/// </summary>
		/// <returns>
		/// <para>true, if the Border3DStyle property has changed from its default value and the property is not supported by the current theme; false otherwise.</para>
		/// </returns>
		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			// A themed pane never persists these border values, because the getters then return
			// the theme's values rather than the stored ones.
			if (this.IsThemed)
				return false;
			return Border3DStyle != DefaultBorder3DStyle;
		}

		/// <summary>
		/// <para>Indicates whether any changed made to the <see cref="Border3DSide"/> property should be persisted.</para>
		/// </summary>
		/// <returns>
		/// <para>true, if the Border3DSide property has changed from its default value and the property is not supported by the current theme; false otherwise.</para>
		/// </returns>
		protected internal virtual bool ShouldSerializeBorder3DSide()
		{
			if (this.IsThemed)
				return false;
			return Border3DSide != DefaultBorder3DSide;
		}

		/// <summary>
		/// <para>Indicates whether any changed made to the <see cref="FlatBorderColor"/> property should be persisted.</para>
		/// </summary>
		/// <returns>
		/// <para>true, if the FlatBorderColor property has changed from its default value and the property is not supported by the current theme; false otherwise.</para>
		/// </returns>
		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			if (this.IsThemed)
				return false;
			return FlatBorderColor != DefaultFlatBorderColor;
		}

		protected override void OnCanCloseChanged()
		{
			base.OnCanCloseChanged ();
			if (this.CanClose)
				this.Header.CloseButton.Enabled = true;
			else
				this.Header.CloseButton.Enabled = false;
		}

		#region --- STANDARD PROPERTIES

		#region --- 3D overrides

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual Border3DStyle DefaultBorder3DStyle
		{
			get
			{
				return Border3DStyle.Flat;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual Border3DSide DefaultBorder3DSide
		{
			get
			{
				return Border3DSide.All;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual Color DefaultFlatBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		#endregion

		private DockPanelDocumentBody activeBody;
		internal DockPanelDocumentBody ActiveBodyInternal
		{
			get{return this.activeBody;}
			set{this.activeBody = value;}
		}

		/// <summary>
		/// <para>Gets or sets the minimum size for the panel.</para>
		/// </summary>
		[
		DefaultValue(200), Browsable(true), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Gets or sets the minimum size for the panel.")
		]
		public override int ResizePriority
		{
			get{return base.ResizePriority;}
			set{base.ResizePriority = value;}
		}

		bool enableDocumentList = true;
		[
		Category("Appearance"),
		DefaultValue(true)
		]
		public bool EnableDocumentList
		{
			get{return this.enableDocumentList;}
			set{this.enableDocumentList = value; RefreshLayout();}
		}

		private bool closeWhenEmpty = true;

		/// <summary>
		/// <para>Gets or sets a boolean value that specifies if the <see cref="DockPanelDocument"/> should close when 
		/// all its documents have been removed.</para>
		/// </summary>
		[
		DefaultValue(true),
		Browsable(true),
		Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Gets or sets a boolean value that specifies if the DockPanelDocument should close when all its documents have been removed.")
		]
		public bool CloseWhenEmpty
		{
			get{return closeWhenEmpty;}
			set{closeWhenEmpty = value;}
		}

		private bool keepPlaceOnClose = true;

		/// <summary>
		/// <para>Gets or sets a boolean value that specifies if the place occupied by the 
		/// <see cref="DockPanelDocument"/> should be maintained when the panel is closed.</para>
		/// </summary>
		[
		DefaultValue(true),
		Browsable(true),
		Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Gets or sets a boolean value that specifies if the place occupied by the DockPanelDocument should be maintained when the panel is closed.")
		]
		public bool KeepPlaceOnClose
		{
			get{return keepPlaceOnClose;}
			set{keepPlaceOnClose = value;}
		}

		/// <summary>
		/// <para>Gets the 3D border.</para>
		/// </summary>
		[
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Description("Gets the 3D border.")
		]
		public override Border3DStyle Border3DStyle
		{
			// While themed, the getter returns the DocumentWindowTheme value and ignores whatever
			// the setter stored; the stored value applies again once theming is off.
			get
			{
				if (this.IsThemed)
					return this.Theme.DocumentWindowTheme.Border3DStyle;
				return base.Border3DStyle;
			}
			set
			{
				base.Border3DStyle = value;
			}
		}

		/// <summary>
		/// <para>Gets the color of the flat border.</para>
		/// </summary>
		[
		Browsable(true),
		TypeConverter(typeof(ColorConverter)),
		Editor(typeof(Pelmero.Windows.Forms.Design.PlusColorEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Gets the color of the flat border.")
		]
		public override Color FlatBorderColor
		{
			get
			{
				if (this.IsThemed)
					return this.Theme.DocumentWindowTheme.FlatBorderColor;
				return base.FlatBorderColor;
			}
			set
			{
				base.FlatBorderColor = value;
			}
		}

		[
		Editor(typeof(Pelmero.Windows.Forms.Design.Border3DSideEditor), typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(Pelmero.Windows.Forms.Design.Border3DSideConverter))
		]
		public override Border3DSide Border3DSide
		{
			get
			{
				if (this.IsThemed)
					return this.Theme.DocumentWindowTheme.Border3DSide;
				return base.Border3DSide;
			}
			set
			{
				base.Border3DSide = value;
			}
		}
		#endregion

		#region --- DOCKPANELDOCUMENT PROPERTIES

		DockDocumentTabStyle tabStyle;

		/// <summary>
		/// <para>Gets or sets the style used to render the tabs represented by the document selectors.</para>
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Description("Gets or sets the style used to render the tabs represented by the document selectors."),
		DefaultValue(typeof(DockDocumentTabStyle), "Standard3D"),
		Category("Appearance")
		]
		public DockDocumentTabStyle TabStyle
		{
			get
			{
				return tabStyle;
			}
			set
			{
				if (tabStyle != value)
				{
					tabStyle = value;
					Header.Invalidate();
				}
			}
		}
		#endregion

		internal DockDocumentBodyContainer BodyContainer
		{
			get
			{
				return bodyContainer;
			}
		}

		#region --- Header, Footer, Pages

		private DockPanelDocumentHeader header;
		private DockPanelDocumentFooter footer;
		private DockDocumentBodyContainer bodyContainer;

		/// <summary>
		/// <para>Gets the document header docked at the top of the pane.</para>
		/// </summary>
		[
		Category("Appearance"),
		Browsable(true),
		TypeConverter(typeof(Design.DocumentHeaderConverter)),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public DockPanelDocumentHeader Header
		{
			get
			{
				return header;
			}
		}

		/// <summary>
		/// <para>Gets the document footer docked at the bottom of the pane.</para>
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public DockPanelDocumentFooter Footer
		{
			get
			{
				return footer;
			}
		}

		private Pelmero.Collections.DocumentPageCollection pages = null;

		/// <summary>
		/// <para>Gets the collection of document pages.</para>
		/// </summary>
		[
		Category("Data"),
		Browsable(true),
		Editor(typeof(CollectionEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Pelmero.Collections.DocumentPageCollection Pages
		{
			get
			{
				return pages;
			}
		}
		#endregion

		#region --- SELECTION

		private int selectedIndex = -1;

		/// <summary>
		/// <para>Gets or sets the selected page index.</para>
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int SelectedIndex
		{
			get
			{
				return selectedIndex;
			}
			// The setter does not write selectedIndex itself; it relies on the header activation
			// to update it. SelectedIndexChanged is then raised even if the index did not change.
			set
			{
				if ((value < 0) || (value >= pages.Count))
					throw new ArgumentException(SR.GetString("indexOutOfRange"), "value");
				ActivatePage(pages[value].Selector);
				OnSelectedIndexChanged();
			}
		}

		/// <summary>
		/// <para>Gets or sets the selected page.</para>
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public DockPanelDocumentPage SelectedPage
		{
			get
			{
				if (SelectedIndex == -1)
					return null;
				return pages[SelectedIndex];
			}
			set
			{
				int page = pages.IndexOf(value);
				if (page == -1)
					throw new ArgumentException(SR.GetString("pageNotInCollection"), "value");
				SelectedIndex = page;
			}
		}


		internal DockPanelDocumentPage SelectedPageFromMdi
		{
			get
			{
				if (SelectedIndex == -1)
					return null;
				return pages[SelectedIndex];
			}
			// Used by the MDI path: it sets the index directly and marks the selector active,
			// without range checks or events. A null value is ignored, and a page not in the
			// collection yields -1.
			set
			{
				if (value == null)
					return;
				int page = pages.IndexOf(value);
				this.selectedIndex = page;
				value.Selector.Active = true;
			}
		}

		#endregion

		#region --- UNSUPPORTED

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DefaultValue(typeof(DockStyle), "Fill")
		]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public DockPaddingEdges DockPadding
		{
			get
			{
				return base.DockPadding;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public override AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				base.Anchor = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		[
		RefreshProperties(RefreshProperties.All),
		NotifyParentProperty(true)
		]
		public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual Control.ControlCollection Controls
		{
			get
			{
				return base.Controls;
			}
		}
		#endregion

		#region --- HEADER, FOOTER

		[
		Description("The height of the header area"),
		Category("Appearance"),
		DefaultValue(24)
		]
		public int HeaderHeight
		{
			get{return Header.Height;}
			set{Header.Height = value;}
		}
		
		/// <summary>
		/// <para>Gets or sets a boolean value that specifies if the header is visible.</para>
		/// </summary>
		[
		DefaultValue(true),
		Description("Gets or sets a boolean value that specifies if the header is visible."),
		Category("Appearance")
		]
		public bool HeaderVisible
		{
			get
			{
				return Header.Visible;
			}
			set
			{
				Header.Visible = value;
				RefreshLayout();
			}
		}

		[
		Description("The height of the footer area"),
		DefaultValue(24),
		Category("Appearance")
		]
		public int FooterHeight
		{
			get{return Footer.Height;}
			set{Footer.Height = value;}
		}

		/// <summary>
		/// <para>Gets or sets a boolean value that specifies if the footer is visible.</para>
		/// </summary>
		[
		Description("Gets or sets a boolean value that specifies if the footer is visible."),
		DefaultValue(false),
		Category("Appearance")
		]
		public bool FooterVisible
		{
			get
			{
				return Footer.Visible;
			}
			set
			{
				Footer.Visible = value;
				RefreshLayout();
			}
		}
		#endregion

		#region --- EVENTS

		/// <summary>
		/// <para>Raised after the value of the <see cref="SelectedIndex"/> property changes.</para>
		/// </summary>
		public event EventHandler SelectedIndexChanged
		{
			add{onSelectedIndexChanged += value;}
			remove{onSelectedIndexChanged -= value;}
		}
		private EventHandler onSelectedIndexChanged;

		/// <summary>
		/// <para>Raised after a document page with a changed document is about to be removed or the window is about to close.</para>
		/// </summary>
		public event DocumentPageCancelEventHandler ChangedPageClosing
		{
			add{onChangedPageClosing += value;}
			remove{onChangedPageClosing -= value;}
		}
		private DocumentPageCancelEventHandler onChangedPageClosing;

		/// <summary>
		/// Raised after a document page is about to be removed.
		/// </summary>
		public event DocumentPageCancelEventHandler PageCloseRequest
		{
			add{onPageCloseRequest += value;}
			remove{onPageCloseRequest -= value;}
		}
		private DocumentPageCancelEventHandler onPageCloseRequest;
		#endregion

		#region --- IDragDrop

		private bool allowDrag = true;
		private DockingDragDropHandler dragHandler;

		/// <summary>
		/// <para>Called when a drag source is dragged over the control's client area.</para>
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void OnDrag()
		{
			// dragArgs is built on the first call of a drag and reused afterwards, so DraggedItem
			// stays the selector that was active when the drag began; later calls refresh only the
			// action, effect and mouse position.
			if (dragArgs == null)
			{
				dragArgs = new DockPanelDragEventArgs();
				dragArgs.DragAction = DragAction.Continue;
				dragArgs.DragDropEffect = DragDropEffects.Move;
				dragArgs.DraggedItem = Header.ActiveSelector;
				dragArgs.ItemType = DragItemType.DocumentPage;
				dragArgs.MousePosition = Control.MousePosition;
			}
			else
			{
				dragArgs.DragAction = DragAction.Continue;
				dragArgs.DragDropEffect = DragDropEffects.Move;
				dragArgs.MousePosition = Control.MousePosition;
			}

			// The model may change DragAction to Cancel or Drop. Either one ends the drag here,
			// before the tab-drag step is reached.
			Model.OnPanelDrag(dragArgs);

			if (dragArgs.DragAction == DragAction.Cancel)
			{
				EndDrag(true);
				return;
			}
			else if (dragArgs.DragAction == DragAction.Drop)
			{
				EndDrag(false);
				return;
			}

			Model.Manager.DragDocumentTab();
		}

		/// <summary>
		/// <para>Called when the drag operation has ended.</para>
		/// </summary>
		/// <param name="abort">
		/// <para>true if the drag operation aborted.</para>
		/// </param>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void EndDrag(bool abort)
		{
			dragHandler.EndDrag(abort);
		}

		/// <summary>
		/// <para>Gets or sets a boolean value that specifies if the pages are draggable.</para>
		/// </summary>
		[
		DefaultValue(true),
		Category("Behavior")
		]
		public bool AllowDrag
		{
			get{return this.allowDrag;}
			set{this.allowDrag = value;}
		}

		/// <summary>
		/// <para>Begins a drag operation.</para>
		/// </summary>
		/// <returns>
		/// <para>true, if the drag operation was began.</para>
		/// </returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public bool BeginDrag()
		{
			if (!allowDrag)
				return false;
			if (!dragHandler.BeginDrag(this))
				return false;
			trackingInProgress = true;
			return true;
		}

		/// <summary>
		/// <para>Gets a boolean value that specifies if a drag operation is active.</para>
		/// </summary>
		[Browsable(false)]
		public bool IsDragging
		{
			get{return this.trackingInProgress;}
		}

		/// <summary>
		/// <para>Called when the drag operation has ended.</para>
		/// </summary>
		/// <param name="abort">
		/// <para>true if the drag operation aborted.</para>
		/// </param>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void OnEndDrag(bool abort)
		{
			// The source selector is taken from the manager's source document before cleanup or
			// StopDraggingDocument run, since those steps may change the source.
			DockDocumentSelector sourceSelector = null;
			DockPanelDocument sourceDoc = Manager.sourceDoc;
			if (sourceDoc != null)
				sourceSelector = sourceDoc.Header.ActiveSelector;

			if (abort)
				Manager.DoDesignTimeCleanUp();
			else
				Model.StopDraggingDocument(this);

			// OnPanelEndDrag is raised on the model that owns the dragged selector when there is
			// one, otherwise on this pane's model; the same dragArgs is then cleared so the next
			// drag starts afresh.
			if (sourceSelector != null)
			{
				if (sourceSelector.ParentDockPanel.Model != null)
					sourceSelector.ParentDockPanel.Model.OnPanelEndDrag(dragArgs);
			}
			else
			{
				if (this.Model != null)
					this.Model.OnPanelEndDrag(dragArgs);
			}

			dragArgs = null;
			trackingInProgress = false;
		}
		#endregion
	}
}
