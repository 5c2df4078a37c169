/*
 * Adds the ISupportInitialize and IBrushNotify parts of DockModel along with three docking events.
 * BeginInit raises the initialization flag and refreshes the predefined themes. EndInit rebuilds
 * the root container's controls from the layout tree and, outside design time, applies each
 * panel's start state. OnBrushChanged repaints the MDI container when its background brush
 * changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Pelmero.Drawing;
using Microsoft.Win32;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Design;
using System.ComponentModel.Design;

#pragma warning disable 1591

namespace Pelmero.Windows.Forms.Docking {
	public partial class DockModel : Panel, ISupportInitialize, IBrushNotify{
		[Category("Docking")]
		public event DockPanelEventHandler DockPanelAutoHiding{
			// Synchronized accessors lock on the instance, so handlers can be added and removed
			// from more than one thread.
			[MethodImpl(MethodImplOptions.Synchronized)]add{ dockPanelAutoHiding += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]remove{ dockPanelAutoHiding -= value;}
		}

		[Category("Docking")]
		public event DockPanelEventHandler DockPanelAutoHidden{
			[MethodImpl(MethodImplOptions.Synchronized)]add{ dockPanelAutoHidden += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]remove{ dockPanelAutoHidden -= value;}
		}

		[Category("Docking")]
		public event FloatingFormEventHandler FloatingFormCreated{
			[MethodImpl(MethodImplOptions.Synchronized)]add{ floatingFormCreated += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]remove{ floatingFormCreated -= value;}
		}

		public void BeginInit(){
			initialization = true;
			PredefinedThemes.RefreshThemes();
		}

		public void EndInit(){
			checkingv = true;
			// Layout is suspended while all controls are removed and rebuilt from the tree, then
			// resumed with a forced layout once the initialization flag is cleared.
			rootContainer.SuspendLayout();
			ControlManager.RemoveAll(rootContainer);
			RefreshLayoutFromTree();
			initialization = false;
			rootContainer.ResumeLayout(true);
			manager.suppressNotify = true;
			if (!ControlManager.IsDesignTime(this)){
				DockPanelToolWindow theDockPanelToolWindow;
				DockPanelDocument theDockPanelDocument;
				// The loop walks a snapshot array rather than AllPanels itself.
				object[] panels = AllPanels.ToArray();
				{
					for (int i = 0; i < panels.Length; ++i){
						if (panels[i] is DockPanelToolWindow){
							theDockPanelToolWindow = (DockPanelToolWindow)panels[i];
							// Each tool window first becomes docked and then moves to its start
							// mode: a floating start creates a floating form, and an auto-hidden
							// start hides the window and recreates the layout.
							theDockPanelToolWindow.WindowStatus = WindowStatus.Docked;
							theDockPanelToolWindow.ActivatePageForce();
							DockPanelStartMode st = theDockPanelToolWindow.StartMode;
							if (st == DockPanelStartMode.Floating){
								manager.CreateFloatingForm((DockPanelToolWindow)panels[i]);
							}
							else if (st == DockPanelStartMode.AutoHidden){
								MakeAutoHide((DockPanelToolWindow)panels[i]);
								RecreateLayout();
							}
							// With ShowSingleTabs off, a window with zero or one page hides its
							// footer.
							if (!ShowSingleTabs && theDockPanelToolWindow.Pages.Count < 2){
								theDockPanelToolWindow.HideFooter();
							}
							theDockPanelToolWindow.Memory.FillMemory(theDockPanelToolWindow, MemoryAction.Unknown);
						}
						else if (panels[i] is DockPanelDocument){
							theDockPanelDocument = (DockPanelDocument)panels[i];
							theDockPanelDocument.WindowStatus = WindowStatus.Docked;
							theDockPanelDocument.ActivatePageForce();
						}
					}
				}
				manager.suppressNotify = false;
				checkingv = false;
			}
		}

		public void OnBrushChanged(BrushEx brush){
			if (brush == mdiContainerBackBrush && mdi != null){
				mdi.RepaintContainer();
		}	
		}
	}
} // END OF NAMESPACE
