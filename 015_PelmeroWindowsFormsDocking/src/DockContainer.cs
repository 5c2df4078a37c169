/*
 * Builds a tree of nested panels. Each DockContainer fills its parent and holds at most a main
 * child and a split child, which are stacked or placed side by side according to Split.
 * AddContentToMain and AddContentToSplit create child containers when needed, and push an existing
 * window one level down when a second window arrives on the main side. Changes to a child
 * reference or to Split end in RefreshLayout, which detaches both children, sets their Dock styles
 * and re-adds them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockContainer : Panel, ICloneable
	{
		private DockManager dockManager;
		private DockContainer mainContainer;
		private DockContainer splitContainer;
		private DockContainer parentContainer;

		private DockContainerSplit split;

		/// <summary>
		/// The window held directly in mainContainer. It is cleared once that window is pushed down
		/// a level, and after that main-side adds are forwarded to mainContainer.
		/// </summary>
		private object mainCurrentContent = null;

		public DockContainer()
		{
			parentContainer = null;
			dockManager = new DockManager(this);
			mainContainer = null;
			splitContainer = null;
			split = DockContainerSplit.Vertical;
			this.Dock = DockStyle.Fill;
		}

		public DockContainer(DockContainer parent) : this()
		{
			parentContainer = parent;
		}

		/// <summary>
		/// The new container takes the template's manager, split and dock. Its children are new
		/// containers built the same way from each template child.
		/// </summary>
		public DockContainer CreateDockContainer(DockContainer template, DockContainer parent)
		{
			// Copies only the container tree: windows in the template's Controls are not copied,
			// and the whole copy shares the template's DockManager.
			DockContainer newConn = new DockContainer(parent);
			newConn.dockManager = template.dockManager;
			newConn.split = template.split;
			newConn.Dock = template.Dock;
			if(template.MainContainer == null)
				newConn.mainContainer = null;
			else
				newConn.mainContainer = CreateDockContainer(template.MainContainer, newConn);
			if(template.SplitContainer == null)
				newConn.splitContainer = null;
			else
				newConn.splitContainer = CreateDockContainer(template.SplitContainer, newConn);
			newConn.RefreshLayout();
			return newConn;
		}
	
		public void AddContainer(DockContainer newContent, DockEntryMode mode)
		{
			if(newContent == null) return;
			
			// Null is ignored; placement is left to this manager's script manager.
			dockManager.DockScriptManager.AddDockContainer(this, newContent, mode);
		}

		public void AddContent(DockPanelToolWindow content, bool addToMain)
		{
			if(addToMain)
				AddContentToMain(content);
			else
				AddContentToSplit(content);
		}
		public void AddContentToContent(DockPanelToolWindow content, string name, Image image)
		{
			content.AddWindow(name, image);
		}

		public void AddContentToMain(DockPanelToolWindow content)
		{
			// No main container yet.
			if(mainContainer == null)
			{
				// create a DockContainer
				// add content directly to this content.
				mainContainer = new DockContainer();
				RefreshLayout();
				mainContainer.Controls.Add(content);
				mainCurrentContent = content;
			}
			else
			{
				// Checking if this is the same type as one in the content.
				if(mainCurrentContent is DockPanelToolWindow)
				{
					// Copies this orientation onto the child; the child's Split setter re-lays the
					// child out if this changes its value.
					if(split == DockContainerSplit.Horizontal)
						mainContainer.Split = DockContainerSplit.Horizontal;
					else
						mainContainer.Split = DockContainerSplit.Vertical;
					// The earlier window moves into a new main grandchild and the new one goes to
					// the split side. Adding A then B gives child.main holding A and child.split
					// holding B.
					mainContainer.Controls.Remove((Control)mainCurrentContent);
					mainContainer.AddContentToMain(mainCurrentContent as DockPanelToolWindow);
					mainContainer.AddContentToSplit(content);
					mainCurrentContent = null;
				}
				else
					mainContainer.AddContentToMain(content);
			}
			// The content fills the tool window entirely.
			content.Dock = DockStyle.Fill;
		}

		public void AddContentToSplit(DockPanelToolWindow content)
		{
			if(splitContainer == null)
			{
				// Created once; later windows go into the same split container, each docked to
				// fill it.
				splitContainer = new DockContainer();
				RefreshLayout();
			}
			splitContainer.Controls.Add(content);
			content.Dock = DockStyle.Fill;
		}

		public DockContainer MainContainer
		{
			get
			{
				return mainContainer;
			}
			set
			{               
				// Clearing an absent main container does nothing; the old container is only
				// detached, never disposed.
				if(value == null)
				{
					if(mainContainer == null) 
						return;
					if(this.Controls.Contains(mainContainer))
						this.Controls.Remove(mainContainer);
				}
				RemoveMainContainer();
				mainContainer = value;
				RefreshLayout();
			}
		}

		public DockContainer SplitContainer
		{
			get
			{
				return splitContainer;
			}
			set
			{
				if(value == null)
				{
					if(splitContainer == null) 
						return;
					if(this.Controls.Contains(splitContainer))
						this.Controls.Remove(splitContainer);
				}
				RemoveSplitContainer();
				splitContainer = value;
				RefreshLayout();
			}
		}

		public event EventHandler SplitChanged;
		protected virtual void OnSplitChanged(EventArgs e)
		{
			if(SplitChanged != null)
				SplitChanged(this, e);
			RefreshLayout();
		}

		/// <summary>
		/// Every child or Split change ends here, so Dock styles and Controls order are rebuilt
		/// together.
		/// </summary>
		private void RefreshLayout()
		{
			RemoveAllContainers();
			SetAll(Split);
			AddAllContainers();
		}
		private void SetAll(DockContainerSplit split)
		{
			// Split container isn't visible or isn't present
			// main container should be maximized.
			if(mainContainer != null)
				if(splitContainer == null || (splitContainer != null && !splitContainer.Visible))
					mainContainer.Dock = DockStyle.Fill;
				else
				{
					// With both children shown, Horizontal puts main on the left and Vertical puts
					// it on top; the split child fills the rest.
					if(split == DockContainerSplit.Horizontal)
						mainContainer.Dock = DockStyle.Left;
					else
						mainContainer.Dock = DockStyle.Top;
				}
			if(splitContainer != null)
				splitContainer.Dock = DockStyle.Fill;
		}

		internal void RemoveAllContainers()
		{
			if(mainContainer != null)
				if(this.Controls.Contains(mainContainer))
					this.Controls.Remove(mainContainer);
			if(splitContainer != null)
				if(this.Controls.Contains(splitContainer))
					this.Controls.Remove(splitContainer);
		}
		internal void RemoveMainContainer()
		{
			if(mainContainer != null)
				if(this.Controls.Contains(mainContainer))
					this.Controls.Remove(mainContainer);
		}
		internal void RemoveSplitContainer()
		{
			if(splitContainer != null)
				if(this.Controls.Contains(splitContainer))
					this.Controls.Remove(splitContainer);
		}
			
		internal void AddAllContainers()
		{
			// NOTE: We are adding the split container first so docking will be decided
			// by the main container.
			if(splitContainer != null)
				this.Controls.Add(splitContainer);
			if(mainContainer != null)
				this.Controls.Add(mainContainer);
		}
		/// <summary>
		/// Adds without setting Dock styles, unlike RefreshLayout.
		/// </summary>
		internal void AddMainContainer()
		{
			if(mainContainer != null)
				this.Controls.Add(mainContainer);
		}

		internal void AddSplitContainer()
		{
			if(splitContainer != null)
				this.Controls.Add(splitContainer);
		}

		public void AddBothContainers(DockContainer main, DockContainer split)
		{
			// Detaches the old children while the fields still point to them; otherwise they would
			// stay in Controls.
			RemoveAllContainers();
			mainContainer = main;
			splitContainer = split;
			RefreshLayout();
		}

		public DockContainerSplit Split
		{
			get
			{
				return split;
			}
			set
			{
				if(split != value)
				{
					split = value;
					OnSplitChanged(EventArgs.Empty);
				}
			}
		}

		public object Clone()
		{
			// Shallow copy: the clone shares the manager, both children and the current content.
			return this.MemberwiseClone();
		}
	}

}
