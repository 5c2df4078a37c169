using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A panel of the docking layout. It holds either one window, or a main container, a
	/// splitter and a split container; <see cref="DockModelTreeNode"/> decides which.
	/// </summary>
	/// <remarks>
	/// When the container changes size and the model applies smart resizing, the main container
	/// keeps its share of the space instead of leaving the whole change to the split container.
	/// </remarks>
	[System.ComponentModel.ToolboxItem(false)]
	public class DockContainer : Panel
	{
		#region Variables

		private DockContainer parentContainer;
		private bool resizeCorrectionSuspended = false;
		private Size lastSize = Size.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a container that fills its parent.
		/// </summary>
		public DockContainer()
		{
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Creates a container that will be placed inside parent.
		/// </summary>
		public DockContainer(DockContainer parent) : this()
		{
			this.parentContainer = parent;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the splitter between the main and the split container, or null if the container
		/// is not split.
		/// </summary>
		public DockSplitter DockSplitter
		{
			get
			{
				foreach (Control c in Controls)
				{
					DockSplitter splitter = c as DockSplitter;
					if (splitter != null)
					{
						return splitter;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the main container, the one docked to the top or left edge whose size the
		/// splitter sets; null if the container is not split.
		/// </summary>
		public DockContainer MainDockContainer
		{
			get
			{
				foreach (Control c in Controls)
				{
					DockContainer container = c as DockContainer;
					if (container != null && (container.Dock == DockStyle.Top || container.Dock == DockStyle.Left))
					{
						return container;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the layout node laid out in this container.
		/// </summary>
		public DockModelTreeNode Node
		{
			get
			{
				DockModel model = RootModel;
				if (model == null)
				{
					return null;
				}
				return model.RootNode.SearchContent(model.RootNode, this);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the main container is left alone when this
		/// container changes size.
		/// </summary>
		public bool ResizeCorrectionSuspended
		{
			get { return resizeCorrectionSuspended; }
			set { resizeCorrectionSuspended = value; }
		}

		/// <summary>
		/// Gets the manager of the model the container belongs to.
		/// </summary>
		public DockManager RootManager
		{
			get
			{
				DockModel model = RootModel;
				if (model == null)
				{
					return null;
				}
				return model.Manager;
			}
		}

		/// <summary>
		/// Gets the nearest model the container lies in; a container not yet placed asks the
		/// container it was created for.
		/// </summary>
		public DockModel RootModel
		{
			get
			{
				Control c = Parent;
				while (c != null)
				{
					DockModel model = c as DockModel;
					if (model != null)
					{
						return model;
					}
					c = c.Parent;
				}
				if (Parent == null && parentContainer != null)
				{
					return parentContainer.RootModel;
				}
				return null;
			}
		}

		#endregion

		#region Resize correction

		protected override void OnResize(EventArgs e)
		{
			if (!lastSize.IsEmpty && lastSize != Size)
			{
				CorrectMainSize(lastSize, Size);
			}
			lastSize = Size;
			base.OnResize(e);
		}

		/// <summary>
		/// Gives the main container the share of the new size it had of the old one. A minimized
		/// tool window keeps its height: in the main container by keeping the main size, in the
		/// split container by leaving the whole change to the main container.
		/// </summary>
		private void CorrectMainSize(Size oldSize, Size newSize)
		{
			if (resizeCorrectionSuspended)
			{
				return;
			}
			DockModel model = RootModel;
			if (model == null || model.ResizeAdjustmentFrozen || model.ResizeFixDisabled)
			{
				return;
			}
			if (ControlManager.IsDesignTime(model) ? !model.DesignSmartResizing : !model.SmartResizing)
			{
				return;
			}
			DockContainer main = MainDockContainer;
			if (main == null || DockSplitter == null)
			{
				return;
			}
			DockContainer split = null;
			foreach (Control c in Controls)
			{
				if (c is DockContainer && c != main)
				{
					split = c as DockContainer;
				}
			}

			bool stacked = main.Dock == DockStyle.Top;
			int oldLength = stacked ? oldSize.Height : oldSize.Width;
			int newLength = stacked ? newSize.Height : newSize.Width;
			int mainLength = stacked ? main.Height : main.Width;
			if (oldLength <= 0 || IsMinimized(main))
			{
				return;
			}

			int length;
			if (split != null && IsMinimized(split))
			{
				length = mainLength + newLength - oldLength;
			}
			else
			{
				length = (int)((long)mainLength * newLength / oldLength);
			}
			if (length < 0)
			{
				length = 0;
			}

			if (stacked)
			{
				main.Height = length;
			}
			else
			{
				main.Width = length;
			}
		}

		private static bool IsMinimized(DockContainer container)
		{
			if (container.Controls.Count != 1)
			{
				return false;
			}
			DockPanelToolWindow window = container.Controls[0] as DockPanelToolWindow;
			return window != null && window.WindowStatus == WindowStatus.Minimized;
		}

		#endregion
	}
}
