using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// Base of the edit panels: lays out labelled fields in columns, raises ChangeOccured on
	/// every edit of a field and clears every field in WipeData.
	/// </summary>
	public class PadPanel : System.Windows.Forms.UserControl
	{
		#region Fields

		private const int LabelWidth = 115;
		/// <summary>Width of the fields of a row; a panel of long texts widens it.</summary>
		protected int fieldWidth = 180;

		/// <summary>The container fields are added to, and the position of the next field.</summary>
		private Control target;
		private int left = 8;
		private int top = 8;

		/// <summary>Set while WipeData clears the fields, which is no edit.</summary>
		private bool wiping = false;

		#endregion

		private int ColumnWidth
		{
			get
			{
				return LabelWidth + fieldWidth + 20;
			}
		}

		#region Constructor

		public PadPanel()
		{
			this.target = this;
			this.AutoScroll = true;
			this.Width = 2 * ColumnWidth + 8;
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the user edits any field of the panel.
		/// </summary>
		public event EventHandler ChangeOccured;

		protected virtual void OnChangeOccured(EventArgs e)
		{
			if (!wiping && ChangeOccured != null)
				ChangeOccured(this, e);
		}

		private void Field_Changed(object sender, EventArgs e)
		{
			OnChangeOccured(EventArgs.Empty);
		}

		private void Field_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			OnChangeOccured(EventArgs.Empty);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Empties every text, list and check field of the panel.
		/// </summary>
		public void WipeData()
		{
			wiping = true;
			try
			{
				Wipe(this);
			}
			finally
			{
				wiping = false;
			}
		}

		#endregion

		#region Layout

		/// <summary>
		/// Starts a new column to the right of the current one.
		/// </summary>
		protected void NextColumn()
		{
			left += ColumnWidth;
			top = 8;
		}

		/// <summary>
		/// Adds the fields from the top of a new container, such as a tab page.
		/// </summary>
		protected void StartIn(Control container)
		{
			target = container;
			left = 8;
			top = 8;
		}

		/// <summary>
		/// Adds a caption spanning the column, which starts a group of fields.
		/// </summary>
		protected void AddCaption(string text)
		{
			Label caption = new Label();
			caption.Text = text;
			caption.Font = new Font(this.Font, FontStyle.Bold);
			caption.Location = new Point(left, top + 4);
			caption.Size = new Size(ColumnWidth - 20, 16);
			target.Controls.Add(caption);
			top += 22;
		}

		/// <summary>
		/// Adds a label and one or more fields sharing the field width on one row; their edits
		/// raise ChangeOccured.
		/// </summary>
		protected void AddRow(string text, int height, params Control[] fields)
		{
			Place(text, height, fields);
			foreach (Control field in fields)
				Watch(field);
		}

		/// <summary>
		/// Adds a label and controls on one row without watching them.
		/// </summary>
		protected void Place(string text, int height, params Control[] fields)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(left, top + 3);
			label.Size = new Size(LabelWidth - 4, 16);
			target.Controls.Add(label);

			int width = (fieldWidth - 4 * (fields.Length - 1)) / fields.Length;
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i].Location = new Point(left + LabelWidth + i * (width + 4), top);
				fields[i].Size = new Size(width, height);
				target.Controls.Add(fields[i]);
			}
			top += height + 5;
		}

		protected TextBox AddTextBox(string text)
		{
			return AddTextBox(text, 1);
		}

		/// <summary>
		/// A text box of the given number of lines; more than one makes it multiline.
		/// </summary>
		protected TextBox AddTextBox(string text, int lines)
		{
			TextBox box = NewTextBox(lines);
			AddRow(text, box.Height, box);
			return box;
		}

		protected static TextBox NewTextBox(int lines)
		{
			TextBox box = new TextBox();
			if (lines > 1)
			{
				box.Multiline = true;
				box.ScrollBars = ScrollBars.Vertical;
				box.Height = 14 * lines + 6;
			}
			return box;
		}

		/// <summary>
		/// An editable list of values, so a value read from a file that is not in the list is
		/// kept and shown.
		/// </summary>
		protected static ComboBox NewComboBox(string[] items)
		{
			ComboBox box = new ComboBox();
			box.Items.AddRange(items);
			return box;
		}

		protected ComboBox AddComboBox(string text, string[] items)
		{
			ComboBox box = NewComboBox(items);
			AddRow(text, box.Height, box);
			return box;
		}

		protected CheckBox AddCheckBox(string text)
		{
			CheckBox box = new CheckBox();
			box.Text = text;
			AddRow("", 20, box);
			return box;
		}

		protected CheckedListBox AddCheckedList(string text, string[] items, int height)
		{
			CheckedListBox list = new CheckedListBox();
			list.CheckOnClick = true;
			list.IntegralHeight = false;
			list.Items.AddRange(items);
			AddRow(text, height, list);
			return list;
		}

		/// <summary>
		/// Two-digit numbers from first to last, as the PAD dates are written.
		/// </summary>
		protected static string[] Numbers(int first, int last)
		{
			string[] numbers = new string[last - first + 1];
			for (int i = first; i <= last; i++)
				numbers[i - first] = i.ToString("00");
			return numbers;
		}

		private void Watch(Control field)
		{
			if (field is CheckedListBox)
				((CheckedListBox)field).ItemCheck += new ItemCheckEventHandler(this.Field_ItemCheck);
			else if (field is CheckBox)
				((CheckBox)field).CheckedChanged += new EventHandler(this.Field_Changed);
			else if (field is TextBox || field is ComboBox)
				field.TextChanged += new EventHandler(this.Field_Changed);
		}

		private static void Wipe(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is TextBox || c is ComboBox)
					c.Text = "";
				else if (c is CheckBox)
					((CheckBox)c).Checked = false;
				else if (c is CheckedListBox)
				{
					CheckedListBox list = (CheckedListBox)c;
					for (int i = 0; i < list.Items.Count; i++)
						list.SetItemChecked(i, false);
				}
				else
					Wipe(c);
			}
		}

		#endregion
	}
}
