/*
 * Collection editor for tool buttons. It remembers the tool bar of the page being edited and
 * refreshes that bar's layout after items are set, created or destroyed, so the designer surface
 * follows the edits made in the dialog.
 */
using System;
using System.ComponentModel;
using Designer=System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking
{
    internal sealed class ToolButtonCollectionEditor : CollectionEditorEx
    {
		#region Members
		/// <summary>
		/// Set only in EditValue and never cleared, so it keeps the last page's bar when a later
		/// edit targets another kind of instance.
		/// </summary>
		private DockPanelToolBar bar;
		#endregion
		#region Constructors
		// Make sure we pass the marked collection type into the base 
		// class
		public ToolButtonCollectionEditor(Type type) : base(type)
        {
        }
		#endregion

		#region Public members

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context.Instance is DockPanelToolWindowPage)
			{
				bar = ((DockPanelToolWindowPage)context.Instance).ToolBar;
			}
			return base.EditValue(context, provider, value);
		}
		#endregion

		#region Virtuals
		/// <summary>
		/// The base call runs first so that the refresh sees the new items.
		/// </summary>
		protected override object SetItems(object editValue, object[] value)
		{
			object oSetItems = base.SetItems(editValue, value);

			if (bar != null)
			{
				bar.RefreshLayoutInternal();
			}

			// Return the value from the base class
			return oSetItems;
		}

		protected override object CreateInstance(Type itemType) 
		{
			object oCreateInstance = base.CreateInstance(itemType);

			if (bar != null)
			{
				bar.RefreshLayoutInternal();
			}

			return oCreateInstance;
		}

		protected override void DestroyInstance(object instance)
		{
			base.DestroyInstance (instance);

			if (bar != null)
			{
				bar.RefreshLayoutInternal();
			}
		}
		#endregion
	}
}
