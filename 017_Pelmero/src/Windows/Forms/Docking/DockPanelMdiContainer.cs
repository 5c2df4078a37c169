/*
 * Hosts a set of controls as MDI child windows and places the form's MdiClient over a guide panel
 * so that it follows that panel's bounds. Each added control gets its own DockDocumentMdi wrapper
 * form, which is tracked in a list and hooked for activation. Painting, borders and scroll bars
 * follow the optional DockModel. A NativeWindow subclass of the client window blocks background
 * erasing, sets scroll bars before non-client sizing, and turns right clicks into a layout context
 * menu. StopMdi and Dispose undo the event hooks that the constructor and AddPanel set up.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using Pelmero;
using Pelmero.ComponentModel;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Wraps the form's MdiClient; the model may be null, and every model-driven path then falls
	/// back to defaults or does nothing.
	/// </summary>
	public class DockPanelMdiContainer : DisposableObject
	{
		private const int RDW_INVALIDATE = 0x0001;
		private const int RDW_UPDATENOW = 0x0100;
		private const int RDW_FRAME = 0x0400;

		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOZORDER = 0x0004;
		private const int SWP_NOACTIVATE = 0x0010;
		private const int SWP_FRAMECHANGED = 0x0020;
		private const int SWP_NOOWNERZORDER = 0x0200;

		/// <summary>
		/// DockDocumentMdi wrappers created by AddPanel, one per hosted control; lookups by control
		/// scan this list.
		/// </summary>
		ArrayList forms = new ArrayList();

		DockModel				model;
	
		MdiClient				mdic;
		Form					ownerForm;
		Panel					guidePanel;
		MdiLayout				mdiLayout;

		/// <summary>
		/// Last form that raised Activated; cleared when its form is removed, and GetActiveForm
		/// falls back to a native window lookup when it is null.
		/// </summary>
		DockDocumentMdi			activeForm;
		bool					showScrollBars;

		/// <summary>
		/// Subclasses the MdiClient window to intercept its messages; set to null on dispose so a
		/// later HandleCreated does not reattach it.
		/// </summary>
		MdiClientNative			native;

		PlusContextMenu			contextMenu;
		PlusMenuItem			miTileV;
		PlusMenuItem			miTileH;
		PlusMenuItem			miCascade;
		PlusMenuItem			miSwitch;

		//The document this mdicontainer belongs to.
		internal DockPanelDocument document;

		/// <summary>
		/// Only frm and panel are checked for null. Setting IsMdiContainer makes WinForms add an
		/// MdiClient to the form's controls, so it must come before GetMdiClient, which otherwise
		/// returns null and causes the throw.
		/// </summary>
		public DockPanelMdiContainer(Form frm, Panel panel, DockModel model, DockPanelDocument document)
		{
			if (frm == null)
				throw new ArgumentNullException("frm", "Form cannot be null!");
			
			if (panel == null)
				throw new ArgumentNullException("panel", "Panel cannot be null!");
			this.document = document;
			this.model = model;
			CreateMenu();

			this.ownerForm = frm;
			this.guidePanel = panel;
			guidePanel.Paint += new PaintEventHandler(guidePanel_Paint);
			
			ownerForm.IsMdiContainer = true;

			mdic = GetMdiClient();
			if (mdic == null)
				throw new ApplicationException("Error while retrieving the MdiClient handle");
			
			// SetStyle is protected on MdiClient, so it is called by reflection; a
			// SecurityException leaves the client without double buffering instead of failing
			// construction.
			const ControlStyles flags = ControlStyles.DoubleBuffer;
			try
			{
				Type t = typeof(MdiClient);
				System.Reflection.BindingFlags flaginfo = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
				System.Reflection.MethodInfo m = t.GetMethod("SetStyle", flaginfo);
				object[] param = new object[2]{flags, true};
				m.Invoke(mdic, param);
			}
			catch (SecurityException)
			{
			}
			
			if (model != null)
				AdjustBorder(model.MdiContainerBorderStyle);

			mdic.Paint += new PaintEventHandler(mdic_Paint);			
			// Docking is turned off so AdjustMdiClient can size and place the client by hand to
			// match the guide panel.
			mdic.Dock = DockStyle.None;
			
			native = new MdiClientNative(this);

			guidePanel.SizeChanged += new EventHandler(panel_SizeChanged);
			guidePanel.LocationChanged += new EventHandler(panel_LocationChanged);

			AdjustMdiClient();

			// The subclass attaches now if the window exists, otherwise it attaches once the
			// handle is created.
			if (mdic.IsHandleCreated)
				native.AssignHandle(mdic.Handle);
			else
				mdic.HandleCreated += new EventHandler(mdic_HandleCreated);
		}

		/// <summary>
		/// Fills the guide panel, which shows wherever the MdiClient does not cover it: the theme
		/// brush wins, then a model brush that ShouldSerializeMdiContainerBackBrush reports, then
		/// the system AppWorkspace colour.
		/// </summary>
		private void guidePanel_Paint(object sender, PaintEventArgs e)
		{
			if (model != null)
			{
				if (model.IsThemed)
				{
					e.Graphics.FillRectangle(
						model.Theme.DocumentWindowTheme.BodyTheme.MdiContainerBackBrush.GetBrush(guidePanel.ClientRectangle), 
						guidePanel.ClientRectangle);
					return;
				}
				
				if (model.ShouldSerializeMdiContainerBackBrush())
				{
					e.Graphics.FillRectangle(
						model.MdiContainerBackBrush.GetBrush(guidePanel.ClientRectangle),
						guidePanel.ClientRectangle);
					return;
				}
			}
			e.Graphics.FillRectangle(SystemBrushes.AppWorkspace, guidePanel.ClientRectangle);
		}

		#region Dispose
		
		/// <summary>
		/// Cleanup failures are swallowed so that base disposal still runs; the guide panel check
		/// matters because StopMdi sets it to null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyMenu();

					native.ReleaseHandle();

					if (guidePanel != null)
					{
						guidePanel.Paint -= new PaintEventHandler(guidePanel_Paint);
						guidePanel.SizeChanged -= new EventHandler(panel_SizeChanged);
						guidePanel.LocationChanged -= new EventHandler(panel_LocationChanged);
					}
				}
				catch 
				{
				}

				native = null;
			}

			base.Dispose (disposing);
		}

		#endregion

		public void HideClient()
		{
			mdic.Visible = false;
		}

		#region contextmenu
		
		/// <summary>
		/// Every item shares menuItem_Click, which tells them apart by the sender reference.
		/// </summary>
		private void CreateMenu()
		{
			contextMenu = new PlusContextMenu();
			contextMenu.Model = model;

			// Setup the Tiling Menu items
			miCascade = new PlusMenuItem("Cascade Windows");
			miTileV = new PlusMenuItem("Tile Vertically");
			miTileH = new PlusMenuItem("Tile Horizontally");
			miSwitch = new PlusMenuItem("Switch to TabbedMDI");
	
			this.contextMenu.MenuItems.AddRange(new PlusMenuItem[] {miCascade, miTileH, miTileV, new PlusMenuItem("-"), miSwitch});

			contextMenu.Popup += new EventHandler(contextMenu_Popup);
			miCascade.Click += new EventHandler(menuItem_Click);
			miTileV.Click += new EventHandler(menuItem_Click);
			miTileH.Click += new EventHandler(menuItem_Click);
			miSwitch.Click += new EventHandler(menuItem_Click);
		}

		private void DestroyMenu()
		{
			contextMenu.Popup -= new EventHandler(contextMenu_Popup);
			miCascade.Click -= new EventHandler(menuItem_Click);
			miTileV.Click -= new EventHandler(menuItem_Click);
			miTileH.Click -= new EventHandler(menuItem_Click);
			miSwitch.Click -= new EventHandler(menuItem_Click);

			contextMenu.MenuItems.Clear();
			contextMenu.Dispose();
		}

		private void contextMenu_Popup(object sender, EventArgs e)
		{
		}
	
		/// <summary>
		/// Choices only change the model's layout or style properties, never this container
		/// directly; with no model a click does nothing.
		/// </summary>
		private void menuItem_Click(object sender, EventArgs e)
		{
			if (sender == miCascade)
			{
				if (model != null)
					model.MdiLayout = MdiLayout.Cascade;
			}
			else if (sender == miTileH)
			{
				if (model != null)
					model.MdiLayout = MdiLayout.TileHorizontal;
			}
			else if (sender == miTileV)
			{
				if (model != null)
					model.MdiLayout = MdiLayout.TileVertical;
			}
			else if (sender == miSwitch)
			{
				if (model != null)
					model.MdiStyle = DockDocumentMdiStyle.TabbedDocuments;
			}
		}

		#endregion

		/// <summary>
		/// Returns the first MdiClient among the owner form's direct controls, or null when there
		/// is none.
		/// </summary>
		private MdiClient GetMdiClient()
		{
			foreach (Control control in ownerForm.Controls)
			{
				if (control is MdiClient)
					return (MdiClient)control;
			}
			return null;
		}

		/// <summary>
		/// Detaches the handlers added in the constructor and by AddPanel, forgets the hosted forms
		/// and leaves MDI mode. It does nothing once ownerForm is null.
		/// </summary>
		public void StopMdi()
		{
			if (ownerForm != null)
			{
				mdic.HandleCreated -= new EventHandler(mdic_HandleCreated);
				mdic.Paint -= new PaintEventHandler(mdic_Paint);

				foreach(DockDocumentMdi frm in forms)
				{
					frm.Activated -= new EventHandler(frm_Activated);
				}

				guidePanel.SizeChanged -= new EventHandler(panel_SizeChanged);
				guidePanel.LocationChanged -= new EventHandler(panel_LocationChanged);
				guidePanel.Paint -= new PaintEventHandler(guidePanel_Paint);
				guidePanel = null;

				forms.Clear();

				ownerForm.IsMdiContainer = false;
			}
		}

		public void RepaintContainer()
		{
			if (mdic != null)
				mdic.Refresh();
		}

		public void UpdateName(Control panel, string name)
		{
			Form form = GetFormByPanel(panel);
			if (form != null)
				form.Text = name;
		}

		/// <summary>
		/// Searches every MDI child of the client, not just the tracked forms, and matches only
		/// forms that hold the control as a direct child.
		/// </summary>
		public Form GetFormByPanel(Control panel)
		{
			foreach(Form form in mdic.MdiChildren)
			{
				if (form.Controls.Count > 0)
				{
					if (form.Controls.Contains(panel))
						return form;
				}
			}

			return null;
		}

		public void AddPanel(Control panel)
		{
			AddPanel(panel, "");
		}

		/// <summary>
		/// A control already hosted by a tracked form throws ArgumentException. The new form starts
		/// at the client's origin and size, and MdiParent is set before Show so the form opens
		/// inside the client.
		/// </summary>
		public void AddPanel(Control panel, string text) 
		{
			foreach (DockDocumentMdi existing in forms)
			{
				if (existing.Controls.Contains(panel))
					throw new ArgumentException("Panel allready exists!", "panel");
			}

			DockDocumentMdi frm = new DockDocumentMdi(this);
			frm.Text = text;
			frm.Size = mdic.Size;
			frm.Location = new Point(0, 0);
			frm.Activated += new EventHandler(frm_Activated);

			panel.Dock = DockStyle.Fill;
			panel.Visible = true;
			panel.BringToFront();
			
			frm.Controls.Add(panel);

			forms.Add(frm);
			frm.MdiParent = this.ownerForm;
			frm.Show();
		}

		/// <summary>
		/// Throws when no tracked form holds the control. Activated is unhooked and the cache
		/// cleared before hiding, so a later activation cannot reassign the closing form.
		/// </summary>
		public void RemovePanel(Control panel)
		{
			Form frmToRemove = null;
			foreach (DockDocumentMdi frm in forms)
			{
				if (frm.Controls.Contains(panel))
				{
					frmToRemove = frm;
					break;
				}
			}

			if (frmToRemove == null)
				throw new ArgumentException("Cannot find panel!", "panel");

			frmToRemove.Controls.Remove(panel);

			frmToRemove.Activated -= new EventHandler(frm_Activated);
			if (activeForm == frmToRemove)
				activeForm = null;
			frmToRemove.Hide();
			this.mdic.Controls.Remove(frmToRemove);

			forms.Remove(frmToRemove);

			frmToRemove.MdiParent = null;
			frmToRemove.Close();
		}

		/// <summary>
		/// Drops the form from the list and the client's controls without unhooking Activated or
		/// closing it.
		/// </summary>
		internal void RemoveForm(DockDocumentMdi mdiform)
		{		
			this.forms.Remove(mdiform);
			this.mdic.Controls.Remove(mdiform);
		}

		#region Activate/GetActiveForm

		public void Activate(Control panel)
		{
			DockDocumentMdi frm = GetForm(panel);
		
			if (frm != null)
				frm.Activate();
		}

		/// <summary>
		/// A native window that is not a DockDocumentMdi fails the cast, which is caught, so the
		/// method returns null instead of throwing.
		/// </summary>
		public DockDocumentMdi GetActiveForm()
		{
			if (activeForm != null)
				return activeForm;

			int hwnd = NativeMethods.GetWindow(mdic.Handle, 5);
			if (hwnd > 0)
			{
				try
				{
					DockDocumentMdi form = (DockDocumentMdi)Control.FromHandle(new IntPtr(hwnd));
					return form;
				}
				catch {}
			}
			return null;
		}

		public DockDocumentMdi GetForm(Control panel)
		{
			foreach (DockDocumentMdi frm in forms)
			{
				if (frm.Controls.Contains(panel))
				{
					return frm;
				}
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Reapplies the layout last stored through the MdiLayout property.
		/// </summary>
		public void Relayout()
		{
			mdic.LayoutMdi(mdiLayout);
		}

		public void ShowMenu()
		{
			contextMenu.Show(mdic, mdic.PointToClient(Control.MousePosition));
		}

		public void InvalidateWindow()
		{
			if (mdic != null)
				NativeMethods.RedrawWindow(
					mdic.Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_UPDATENOW | RDW_FRAME);
		}

		/// <summary>
		/// Clears every extended style on the new window before the subclass attaches.
		/// </summary>
		private void mdic_HandleCreated(object sender, EventArgs e)
		{
            NativeMethods.SetWindowLong(mdic.Handle, NativeMethods.GWL_EXSTYLE, 0);
			if (native != null)
				native.AssignHandle(mdic.Handle);
		}

		/// <summary>
		/// Caches the sender, then repaints the client. It walks the window chain from GetWindow
		/// relation 1, following relation 3 until it returns zero, and redraws each window with its
		/// frame. It refreshes every tracked form and finally redraws the window found by relation
		/// 5.
		/// </summary>
		private void frm_Activated(object sender, EventArgs e)
		{
			activeForm = sender as DockDocumentMdi;

			mdic.Refresh();

			int hwnd = NativeMethods.GetWindow(mdic.Handle, 1);
			while (hwnd > 0)
			{
				NativeMethods.RedrawWindow(
					new IntPtr(hwnd), IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_UPDATENOW | RDW_FRAME);
						
				hwnd = NativeMethods.GetWindow(new IntPtr(hwnd), 3);
			}
			foreach (Form frm in forms)
				frm.Refresh();

			hwnd = NativeMethods.GetWindow(mdic.Handle, 5);
			if (hwnd > 0)
			{
				NativeMethods.RedrawWindow(
					new IntPtr(hwnd), IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_UPDATENOW | RDW_FRAME);
			}
		}	

		private void panel_SizeChanged(object sender, EventArgs e)
		{
			AdjustMdiClient();
		}
		
		private void panel_LocationChanged(object sender, EventArgs e)
		{
			AdjustMdiClient();
		}

		/// <summary>
		/// Converts the guide panel's location into owner form coordinates. For example, a panel at
		/// (10,20) inside a parent whose screen origin is (100,200) maps to screen (110,220). With
		/// the form's client origin at screen (90,180), the client is placed at (20,40) and gets
		/// the panel's size, then brought to front.
		/// </summary>
		public void AdjustMdiClient()
		{
			if (mdic != null)
			{
				mdic.Dock = DockStyle.None;
				mdic.Location = ownerForm.PointToClient(guidePanel.Parent.PointToScreen(guidePanel.Location));
				mdic.Size = guidePanel.Size;
				mdic.BringToFront();
			}
		}

		/// <summary>
		/// Same brush order as the guide panel, but with no theme or model brush nothing is filled
		/// here.
		/// </summary>
		private void mdic_Paint(object sender, PaintEventArgs e)
		{
			if (model != null)
			{
				if (model.IsThemed)
				{
					e.Graphics.FillRectangle(
						model.Theme.DocumentWindowTheme.BodyTheme.MdiContainerBackBrush.GetBrush(mdic.ClientRectangle), 
						mdic.ClientRectangle);
					return;
				}
				
				if (model.ShouldSerializeMdiContainerBackBrush())
				{
					e.Graphics.FillRectangle(
						model.MdiContainerBackBrush.GetBrush(mdic.ClientRectangle),
						mdic.ClientRectangle);
				}
			}
		}

		/// <summary>
		/// Fixed3D uses a client edge, FixedSingle a plain border, and None removes both; other
		/// values rewrite the styles unchanged. SetWindowPos with SWP_FRAMECHANGED makes Windows
		/// recompute the frame, and the client is then placed again over the panel.
		/// </summary>
		public void AdjustBorder(BorderStyle value)
		{
			if (mdic == null) 
				return;

			int style = NativeMethods.GetWindowLong(mdic.Handle, NativeMethods.GWL_STYLE);
			int styleEx = NativeMethods.GetWindowLong(mdic.Handle, NativeMethods.GWL_EXSTYLE);

			switch (value)
			{
				case BorderStyle.Fixed3D :
					styleEx |= NativeMethods.WS_EX_CLIENTEDGE;
					style &= ~NativeMethods.WS_BORDER;
					break;
				case BorderStyle.FixedSingle :
					styleEx &= ~NativeMethods.WS_EX_CLIENTEDGE;
					style |= NativeMethods.WS_BORDER;
					break;
				case BorderStyle.None :
					style &= ~NativeMethods.WS_BORDER;
					styleEx &= ~NativeMethods.WS_EX_CLIENTEDGE;
					break;
			}

			NativeMethods.SetWindowLong(mdic.Handle, NativeMethods.GWL_STYLE, style);
			NativeMethods.SetWindowLong(mdic.Handle, NativeMethods.GWL_EXSTYLE, styleEx);
			NativeMethods.SetWindowPos(mdic.Handle, IntPtr.Zero, 0,0,0,0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_FRAMECHANGED | SWP_NOACTIVATE | SWP_NOOWNERZORDER);
			AdjustMdiClient();
		}

		#region Forward MdiClient Properties

		/// <summary>
		/// Setting stores the value for Relayout and applies it to the client at once.
		/// </summary>
		public MdiLayout MdiLayout
		{
			set
			{
				mdiLayout = value;
				mdic.LayoutMdi(value);
			}
			get
			{
				return mdiLayout;
			}
		}

		public bool ShowScrollBars
		{
			set
			{
				showScrollBars = value;
			}
			get
			{
				return showScrollBars;
			}
		}
		
		/// <summary>
		/// Returns a separate array, so callers can change it without affecting the client.
		/// </summary>
		public Form[] MdiChildren
		{
			get
			{
				Form[] forms = new Form[mdic.MdiChildren.Length];
				mdic.MdiChildren.CopyTo(forms, 0);
				return forms;
			}
		}


		#endregion

		internal DockModel Model
		{
			get
			{
				return model;
			}
		}

		internal Rectangle MdiClientArea
		{
			get
			{
				if (mdic != null)
					return mdic.ClientRectangle;
				return Rectangle.Empty;
			}
		}

		#region Nested Type MdiClientNative
		
		/// <summary>
		/// Message filter attached to the MdiClient handle via AssignHandle; each case that returns
		/// skips the default window procedure.
		/// </summary>
		private class MdiClientNative : NativeWindow
		{
			private const int SB_HORZ = 0;
			private const int SB_VERT = 1;
			private const int SB_CTL = 2;
			private const int SB_BOTH = 3;
			private const int WM_NCCALCSIZE = 0x0083;

			[DllImport("user32.dll")]
			private static extern int ShowScrollBar(IntPtr hWnd,int wBar,int bShow);

			private DockPanelMdiContainer mdiContainer;
		
			public MdiClientNative(DockPanelMdiContainer mdiContainer)
			{
				this.mdiContainer = mdiContainer;
			}

			protected override void WndProc(ref Message m)
			{
			
				switch (m.Msg)
				{
					case 20 :  //WM_ERASEBKGND
						//Handled In WM_Paint
						return;
					// Scroll bar visibility follows the model before the message continues to the
					// base procedure; with no model the bars are left alone.
					case WM_NCCALCSIZE :
	
						if (mdiContainer.model != null)
						{
							switch (mdiContainer.model.MdiContainerScrollBars)
							{
								case ScrollBars.None :
									ShowScrollBar(m.HWnd, SB_BOTH, 0);
									break;
								case ScrollBars.Horizontal :
									ShowScrollBar(m.HWnd, SB_VERT, 0);
									ShowScrollBar(m.HWnd, SB_HORZ, 1);
									break;
								case ScrollBars.Vertical :
									ShowScrollBar(m.HWnd, SB_VERT, 1);
									ShowScrollBar(m.HWnd, SB_HORZ, 0);
									break;
								case ScrollBars.Both :
									ShowScrollBar(m.HWnd, SB_BOTH, 1);
									break;
							}
						}
						break;
					// Shows the context menu at the cursor and marks the message handled, so the
					// client never sees this button press.
					case 0x204 : //right button down => context menu
						if (mdiContainer != null)
							mdiContainer.ShowMenu();
						m.Result = IntPtr.Zero;
						return;
				}
				base.WndProc (ref m);
			}
			
		
		}

		#endregion
	}

	#region DockPanelConvertEventArgs

	/// <summary>
	/// Carries a tool window and a document together as event data; both are stored as given,
	/// including null.
	/// </summary>
	public class DockPanelConvertEventArgs : EventArgs
	{
		private DockPanelToolWindow toolWindow;
		private DockPanelDocument document;

		public DockPanelConvertEventArgs(DockPanelToolWindow toolWindow, DockPanelDocument document)
		{
			this.toolWindow = toolWindow;
			this.document = document;
		}

		public DockPanelToolWindow ToolWindow
		{
			get{return toolWindow;}
		}

		public DockPanelDocument Document
		{
			get{return document;}
		}
	}

	#endregion
}
