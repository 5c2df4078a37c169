using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// Edits a [Flags] enumeration in the property grid with a drop-down list of check boxes, one
	/// for each member that is not marked <see cref="FlagsEditorSkipAttribute"/>.
	/// </summary>
	public class FlagsEditor : UITypeEditor
	{
		/// <summary>The value is edited in a drop-down.</summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>Shows the list with the set flags checked and returns the checked ones.</summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null || value == null)
				return value;

			Type type = value.GetType();
			long current = Convert.ToInt64(value);
			CheckedListBox list = new CheckedListBox();
			list.CheckOnClick = true;
			list.BorderStyle = BorderStyle.None;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (Skip(field))
					continue;
				long flag = Convert.ToInt64(field.GetValue(null));
				list.Items.Add(field.Name, flag != 0 && (current & flag) == flag);
			}
			list.Height = Math.Min(list.ItemHeight * (list.Items.Count + 1), 200);

			service.DropDownControl(list);

			long result = 0;
			foreach (string name in list.CheckedItems)
				result |= Convert.ToInt64(Enum.Parse(type, name));
			list.Dispose();
			return Enum.ToObject(type, result);
		}

		/// <summary>True for a member the list leaves out.</summary>
		protected virtual bool Skip(FieldInfo field)
		{
			return field.IsDefined(typeof(FlagsEditorSkipAttribute), false);
		}
	}
}
