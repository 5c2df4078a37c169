using System;
using System.ComponentModel;
using System.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// An item of a <c>PlusListBox</c>. Its own font, colors, images, check box and indent win
	/// over the list's defaults; a hidden item takes no space.
	/// </summary>
	public class PlusListBoxItem
	{
		#region Fields
		private string text = "";
		private object value;
		private Font font;
		private Font selectedFont;
		private Color backColor = Color.Empty;
		private bool autoHeight = true;
		private int height = 16;
		private Image image;
		private Image selectedImage;
		private bool showCheckBox;
		private bool isChecked;
		private bool canBeSelected = true;
		private int leftMargin;
		private bool visible = true;
		private object tag;

		internal PlusListBox listBox;
		internal PlusListBoxRadioGroup radioGroup;
		internal bool selected;
		// The bound row, for the columns of a data-bound list.
		internal object dataItem;
		// The sample of a special list: a Font or a Color.
		internal object sample;
		// Set by the list's layout, in content coordinates.
		internal int top;
		internal int rowHeight;
		#endregion

		/// <summary>Raised when the item is clicked; the sender is the item.</summary>
		public event PlusListBoxEventHandler Click;

		public PlusListBoxItem()
		{
		}

		public PlusListBoxItem(string text)
		{
			Text = text;
		}

		#region Properties
		/// <summary>The text of the item.</summary>
		[DefaultValue("")]
		public string Text
		{
			get { return text; }
			set { text = value == null ? "" : value; LayoutChanged(); }
		}

		/// <summary>The value of the item; for a bound item, the list's ValueMember of its row.</summary>
		[DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>The font; null takes the list's font.</summary>
		[DefaultValue(null)]
		public Font Font
		{
			get { return font; }
			set { font = value; LayoutChanged(); }
		}

		/// <summary>The font while selected; null takes the list's ItemSelectedFont.</summary>
		[DefaultValue(null)]
		public Font SelectedFont
		{
			get { return selectedFont; }
			set { selectedFont = value; LayoutChanged(); }
		}

		/// <summary>The color behind the item, alpha included; Empty shows the list's background.
		/// The theme draws no item colors.</summary>
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Invalidate(); }
		}

		private bool ShouldSerializeBackColor()
		{
			return !backColor.IsEmpty;
		}

		/// <summary>True takes the height from the list; false uses <see cref="Height"/>.</summary>
		[DefaultValue(true)]
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; LayoutChanged(); }
		}

		/// <summary>The height in pixels while <see cref="AutoHeight"/> is false.</summary>
		[DefaultValue(16)]
		public int Height
		{
			get { return height; }
			set { height = Math.Max(1, value); LayoutChanged(); }
		}

		/// <summary>The image shown before the text; null shows none.</summary>
		[DefaultValue(null)]
		public Image Image
		{
			get { return image; }
			set { image = value; LayoutChanged(); }
		}

		/// <summary>The image shown while selected; null shows <see cref="Image"/>.</summary>
		[DefaultValue(null)]
		public Image SelectedImage
		{
			get { return selectedImage; }
			set { selectedImage = value; LayoutChanged(); }
		}

		/// <summary>Shows a check box, or a radio button while the item is in a radio group.</summary>
		[DefaultValue(false)]
		public bool ShowCheckBox
		{
			get { return showCheckBox; }
			set { showCheckBox = value; LayoutChanged(); }
		}

		/// <summary>The state of the check box or radio button. Checking an item of a radio
		/// group unchecks the others.</summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				if (value && radioGroup != null) radioGroup.UncheckOthers(this);
				if (listBox != null) listBox.OnItemCheckedChanged(this);
				Invalidate();
			}
		}

		/// <summary>False keeps the item from being selected; it still raises its clicks.</summary>
		[DefaultValue(true)]
		public bool CanBeSelected
		{
			get { return canBeSelected; }
			set
			{
				canBeSelected = value;
				if (!value && selected && listBox != null) listBox.SetSelected(this, false);
			}
		}

		/// <summary>The indent of the item from the list's left edge, in pixels.</summary>
		[DefaultValue(0)]
		public int LeftMargin
		{
			get { return leftMargin; }
			set { leftMargin = Math.Max(0, value); LayoutChanged(); }
		}

		/// <summary>False hides the item; it then takes no space.</summary>
		[DefaultValue(true)]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; LayoutChanged(); }
		}

		/// <summary>Data of the program kept with the item.</summary>
		[DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>True while the item is selected.</summary>
		[Browsable(false)]
		public bool Selected
		{
			get { return selected; }
		}

		/// <summary>The item's bounds in the list's client coordinates, from its indent to the
		/// right edge; empty while the item is hidden or not in a list.</summary>
		[Browsable(false)]
		public Rectangle DisplayRectangle
		{
			get { return listBox == null || !visible ? Rectangle.Empty : listBox.GetItemRectangle(this); }
		}
		#endregion

		/// <summary>The text the item shows.</summary>
		public string GetText()
		{
			return text;
		}

		/// <summary>The text of the item in a column: a field of its bound row; else its own
		/// text in the first column and nothing in the others.</summary>
		internal string GetText(PlusListBoxColumn column, bool first)
		{
			if (column.Member.Length == 0 || dataItem == null) return first ? text : "";
			return PlusListBox.GetMemberText(dataItem, column.Member);
		}

		internal void OnClick()
		{
			if (Click != null) Click(this, new PlusListBoxEventArgs(this));
		}

		internal void Invalidate()
		{
			if (listBox != null) listBox.Invalidate();
		}

		private void LayoutChanged()
		{
			if (listBox != null) listBox.ItemsChanged();
		}

		public override string ToString()
		{
			return text;
		}
	}
}
