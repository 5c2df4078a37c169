/*
 * Design-time component designer for tool-window pages: Initialize checks that the designed
 * component is a DockPanelToolWindowPage and keeps it, and AssociatedComponents then reports that
 * page's tool buttons so the designer handles them together with the page.
 */
#pragma warning restore 1591

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Utils;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
#pragma warning disable 1591
	/// <summary>
	/// Summary description for DockPanelToolWindowPageDesigner.
	/// </summary>
	internal sealed class DockPanelToolWindowPageDesigner : ComponentDesigner 
	{
		public DockPanelToolWindowPageDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// For an inherited component the page is not stored, so AssociatedComponents falls
			// back to the base result.
			if (!Inherited)
			{
				if (!(Component is DockPanelToolWindowPage))
					throw new ArgumentException(SR.GetString("invalidControl"), "component");

				page = Component as DockPanelToolWindowPage;
			}
		}

		public override ICollection AssociatedComponents
		{
			get
			{
				if (page != null)
				{
					return page.ToolButtons;
				}
				else
				{
					return base.AssociatedComponents;
				}
			}
		}

		private DockPanelToolWindowPage page;
	}
#pragma warning restore 1591
}
