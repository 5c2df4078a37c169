using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>Helpers for moving controls between parents and for telling design time.</summary>
	public sealed class ControlManager
	{
		private ControlManager()
		{
		}

		/// <summary>
		/// True when the control, or a parent of it, is sited in a designer. A child control
		/// built by its parent has no site of its own, so the parents are asked too.
		/// </summary>
		public static bool IsDesignTime(Control c)
		{
			for (Control p = c; p != null; p = p.Parent)
			{
				if (p.Site != null && p.Site.DesignMode)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Takes a control out of a collection, keeping it for another parent: it is neither
		/// disposed nor hidden. A control that is not in the collection is left alone.
		/// </summary>
		public static void Remove(Control.ControlCollection controls, Control c)
		{
			if (c != null && controls.Contains(c))
				controls.Remove(c);
		}

		/// <summary>Takes every child out of a control, last first, without disposing them.</summary>
		public static void RemoveAll(Control parent)
		{
			for (int i = parent.Controls.Count - 1; i >= 0; i--)
				Remove(parent.Controls, parent.Controls[i]);
		}
	}
}
