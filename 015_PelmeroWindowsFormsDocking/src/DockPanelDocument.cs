/*
 * Builds a tabbed document area with a tab header on top, a footer below, and a container filling
 * the rest that holds one body panel per document. Adding a document creates the tab, then its
 * body, then activates the tab. The header's ActiveDocumentChanged event decides which body is
 * shown, and its ActiveDocumentClosing event removes the current body. Bodies are tied to tabs by
 * selector reference through FindBody.
 */
using System;
using System.Windows.Forms;
namespace Pelmero.Windows.Forms.Docking	
	{
	public class DockPanelDocument : DockPanel
		{
		private DockPanelDocumentHeader header;
		private DockPanelDocumentFooter footer;
		private DockPanelNoPaint bodyContainer;
		private DockPanelDocumentBody activeBody = null;
		private DockDocumentBodyCollection bodyList;

		public DockPanelDocument()
			{
			header = new DockPanelDocumentHeader();
			footer = new DockPanelDocumentFooter();
			bodyContainer = new DockPanelNoPaint();
			bodyList = new DockDocumentBodyCollection(this);
			header.Dock = DockStyle.Top;
			footer.Dock = DockStyle.Bottom;
			bodyContainer.Dock = DockStyle.Fill;
			bodyContainer.BorderStyle = BorderStyle.FixedSingle;
			// Docking is applied from the last-added control backwards, so the fill container is
			// added first and gets the space left by header and footer.
			this.Controls.Add (bodyContainer);
			this.Controls.Add (header);
			this.Controls.Add (footer);
			header.ActiveDocumentChanged += new EventHandler(OnActiveDocumentChanged);
			header.ActiveDocumentClosing += new EventHandler(OnActiveDocumentClosing);
			}

		public int AddDocument ( string name )
			{
			// The tab is added without activating it because its body must already be in bodyList.
			// The ActiveDocumentChanged handler finds the body through FindBody and would
			// otherwise show nothing.
			int index = header.AddDocument (name, false);
			DockPanelDocumentBody body = new DockPanelDocumentBody (header.Selectors[index]);
			bodyList.Add (body);
			body.Dock = DockStyle.Fill;
			// Hidden until activation; OnActiveDocumentChanged makes it visible.
			body.Visible = false;
			this.bodyContainer.Controls.Add (body);
			header.ActivateDocument (index);
			return index;
			}

		public void AddTextBoxDocument ( string name )
			{
			int index = AddDocument (name);
			TextBox textBox = new TextBox();
			textBox.Multiline = true;
			textBox.ScrollBars = ScrollBars.Both;
			textBox.Dock = DockStyle.Fill;
			// Looks the body up by its selector, so closed or moved tabs do not shift it.
			FindBody (header.Selectors[index]).Controls.Add (textBox);
			}

		public void ActivateDocument ( int index )
			{
			header.ActivateDocument ( index );
			}

		public void HideDocument ( int index )
			{
			// Picks the next tab, or the previous one when the hidden tab is last. With three
			// tabs, hiding index 2 gives 3, which is out of range, so index 1 is activated. Hiding
			// the only tab gives -1, so nothing is activated.
			int newActiveSelector = index + 1;
			if (newActiveSelector >= this.Header.Selectors.Count) newActiveSelector = index - 1;
			this.Header.Selectors[index].Visible = false;
			if (newActiveSelector > -1) this.ActivateDocument (newActiveSelector);
			this.bodyContainer.Invalidate();
			}

		public void ShowDocument ( int index )
			{
			this.Header.Selectors[index].Visible = true;
			this.ActivateDocument (index);
			this.bodyContainer.Invalidate();
			}

		protected virtual void OnActiveDocumentChanged ( object source, EventArgs e) 
			{
			DockPanelDocumentBody activatingBody = null;
			int activeIndex = header.ActiveIndex;

			// Nothing changes when no tab is active or the active tab has no body in bodyList.
			if (activeIndex > -1) activatingBody = FindBody(header.ActiveSelector);

			if (activatingBody != null)
				{
				// The new body is made visible while at the back of the z-order, the previous one
				// is hidden, and only then is the new body raised to the front.
				activatingBody.SendToBack();
				activatingBody.Visible = true;
				if (this.activeBody!=null) this.activeBody.Visible = false;
				activatingBody.BringToFront();

				this.activeBody = activatingBody;

				// Focuses the body's first child, such as the text box added by
				// AddTextBoxDocument.
				if (this.activeBody.Controls.Count > 0) this.activeBody.Controls[0].Focus();
				}
			}

		protected virtual void OnActiveDocumentClosing ( object source, EventArgs e)
			{
			// Runs before the header removes the closing tab, so activeBody is still the body of
			// the tab being closed.
			if (this.activeBody != null) 
				{
				this.bodyContainer.Controls.Remove (this.activeBody);
				this.bodyContainer.Invalidate();
				}
			}

		public DockPanelDocumentBody FindBody(DockDocumentSelector selector)
			{
			// Linear scan by selector reference; returns null when the selector has no body.
			foreach (DockPanelDocumentBody body in bodyList)
				{
				if (body.Selector == selector) return body;
				}
			return null;
			}

		#region Attributes

		public DockDocumentBodyCollection BodyList 
			{
			get	{ return bodyList; }
			}

		public DockPanelDocumentHeader Header 
			{
			get {return header; }
			}

		public DockPanelDocumentFooter Footer 
			{
			get { return footer; }
			}
			#endregion Attributes

	}

	/// <summary>
	/// Body container that paints its background and itself only while it has no child controls,
	/// leaving the area to the docked bodies once any is added.
	/// </summary>
	public class DockPanelNoPaint : System.Windows.Forms.Panel
	{
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			if (this.Controls.Count == 0) base.OnPaintBackground(e);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (this.Controls.Count == 0) base.OnPaint(e);
		}
	}
	}
