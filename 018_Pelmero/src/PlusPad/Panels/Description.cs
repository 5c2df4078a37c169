using System;
using System.Data;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The descriptions and keywords of a PAD file: the English page, and one page for each
	/// other language MainForm asks for.
	/// </summary>
	public class Description : PadPanel
	{
		public TabControl tabControl1;
		public TextBox tbKeywords;
		public TextBox tbDesc45;
		public TextBox tbDesc80;
		public TextBox tbDesc250;
		public TextBox tbDesc450;
		public TextBox tbDesc2000;

		/// <summary>The columns of every language table, in the order of the pages' fields.</summary>
		private static readonly string[] Columns = new string[] {"Keywords", "Char_Desc_45", "Char_Desc_80", "Char_Desc_250", "Char_Desc_450", "Char_Desc_2000"};

		public Description()
		{
			this.AutoScroll = false;
			this.fieldWidth = 470;
			tabControl1 = new TabControl();
			tabControl1.Dock = DockStyle.Fill;
			this.Controls.Add(tabControl1);
			TabPage english = new TabPage("English");
			english.Name = "English";
			tabControl1.TabPages.Add(english);
			TextBox[] boxes = AddFields(english);
			tbKeywords = boxes[0];
			tbDesc45 = boxes[1];
			tbDesc80 = boxes[2];
			tbDesc250 = boxes[3];
			tbDesc450 = boxes[4];
			tbDesc2000 = boxes[5];
		}

		/// <summary>
		/// True when the page of the language, named like the PadLanguages member, is shown.
		/// </summary>
		public bool TabPageExists(string name)
		{
			return Page(name) != null;
		}

		/// <summary>
		/// Adds an empty page for the language.
		/// </summary>
		public void CreatePage(PadInfo.PadLanguages language)
		{
			TabPage page = new TabPage(language.ToString());
			page.Name = language.ToString();
			tabControl1.TabPages.Add(page);
			AddFields(page);
		}

		/// <summary>
		/// Removes the language's page and its text.
		/// </summary>
		public void DestroyPage(PadInfo.PadLanguages language)
		{
			TabPage page = Page(language.ToString());
			if (page != null)
			{
				tabControl1.TabPages.Remove(page);
				page.Dispose();
			}
		}

		/// <summary>
		/// Shows the language's description from the PAD record on its page.
		/// </summary>
		public void FillTextBoxes(PadInfo.PadLanguages language, PadInfo pad)
		{
			TabPage page = Page(language.ToString());
			DataTable table = pad.PadD.Tables[language.ToString()];
			if (page == null || table.Rows.Count == 0)
				return;
			foreach (string column in Columns)
				page.Controls[column].Text = Convert.ToString(table.Rows[0][column]);
		}

		/// <summary>
		/// Stores the text of the language's page in the PAD record.
		/// </summary>
		public void PullOutTextBoxes(PadInfo.PadLanguages language, PadInfo pad)
		{
			TabPage page = Page(language.ToString());
			DataTable table = pad.PadD.Tables[language.ToString()];
			if (page == null || table.Rows.Count == 0)
				return;
			foreach (string column in Columns)
				table.Rows[0][column] = page.Controls[column].Text;
		}

		private TabPage Page(string name)
		{
			foreach (TabPage page in tabControl1.TabPages)
				if (page.Name == name)
					return page;
			return null;
		}

		/// <summary>
		/// Lays out the six fields on a page, each named after its column.
		/// </summary>
		private TextBox[] AddFields(TabPage page)
		{
			StartIn(page);
			TextBox[] boxes = new TextBox[] {
				AddTextBox("Keywords:", 2), AddTextBox("Description (45):"), AddTextBox("Description (80):"),
				AddTextBox("Description (250):", 4), AddTextBox("Description (450):", 5), AddTextBox("Description (2000):", 8)};
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Name = Columns[i];
			return boxes;
		}
	}
}
