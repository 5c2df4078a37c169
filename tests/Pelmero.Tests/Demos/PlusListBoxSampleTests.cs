/*
 * Tests the list box sample form. xUnit makes a new instance of this class for each test, so each
 * test gets its own shown form, built inside the test assembly's folder so Load can open its
 * relative database path, and disposed by Dispose. Show picks a demo in the combo, pumps messages
 * once and returns the list box the panel then holds. The tests cover each demo's contents and
 * layout, then the click, check, radio, sort, search and logging rules, and the error Load raises
 * when the database file is missing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusListBoxSampleTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// The initialiser runs once per test instance, so no state carries from one test to the
		/// next.
		/// </summary>
		private PlusListBoxSample form = NewSample();

		/// <summary>
		/// Makes the form and lets its Load fill the demos, as the program does when started from
		/// bin/: the connection's Data Source, Database\Northwind.mdb, is relative to the working
		/// directory.
		/// </summary>
		private static PlusListBoxSample NewSample()
		{
			// Construction and Show both run inside the folder, because Load reads the relative
			// Data Source while the form is shown; the previous directory comes back afterwards.
			return InFolder(Path.GetDirectoryName(typeof(PlusListBoxSample).Assembly.Location), delegate
			{
				PlusListBoxSample sample = new PlusListBoxSample();
				sample.Show();
				return sample;
			});
		}

		public void Dispose()
		{
			form.Dispose();
		}

		#region Helpers
		/// <summary>
		/// The current directory is process-wide, so it is restored in finally even when run
		/// throws; run's result or exception passes through unchanged.
		/// </summary>
		private static T InFolder<T>(string folder, Func<T> run)
		{
			string current = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				return run();
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
		}

		private static void Call(object target, string name)
		{
			MethodInfo method = typeof(PlusListBoxSample).GetMethod(name, Private);
			// Event handlers get (target, EventArgs.Empty) as sender and arguments, and
			// parameterless methods get none. Invoke wraps anything the method throws in
			// TargetInvocationException, which the missing-database test unwraps.
			method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] {target, EventArgs.Empty});
		}

		private PlusListBox Show(PlusListBoxSample.Demo demo)
		{
			// The demo's enum value is used as the combo index, so the enum order must follow the
			// combo's items.
			Field<ComboBox>(form, "comboBox1").SelectedIndex = (int)demo;
			Application.DoEvents();
			return (PlusListBox)Field<Panel>(form, "panel1").Controls[0];
		}

		private static void ClickText(PlusListBox list, int index)
		{
			// The click lands 20 pixels in from the item's right edge, away from the glyph near
			// the left edge that ClickGlyph aims at.
			Rectangle r = list[index].DisplayRectangle;
			Click(list, r.Right - 20, r.Y + r.Height / 2);
		}

		private static void ClickGlyph(PlusListBox list, int index)
		{
			Rectangle r = list[index].DisplayRectangle;
			// The click lands 8 pixels in from the item's left edge, where the tests expect the
			// check box or radio glyph.
			Click(list, r.X + 8, r.Y + r.Height / 2);
		}

		private string Log
		{
			get { return Field<TextBox>(form, "tbEvents").Text; }
		}
		#endregion

		#region The fourteen demos
		[Fact]
		public void SimpleUnboundListsThirtyItemsAndDisablesPrevious()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.SimpleUnbound);
			// The last of the 30 items is index 29. On this first demo button2 is disabled and
			// button1 stays enabled.
			Assert.Equal(30, list.Items.Count);
			Assert.Equal("Simple List Item 29", list[29].GetText());
			Assert.False(Field<Button>(form, "button2").Enabled);
			Assert.True(Field<Button>(form, "button1").Enabled);
		}

		[Fact]
		public void DataboundSingleColumnShowsContactsAndKeepsCompanies()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.DataboundSingleColumn);
			Assert.Equal(20, list.Items.Count);
			Assert.Equal("Declan Moyes", list[7].GetText());
			// The item's text comes from one column of the data, while its Value holds the
			// company.
			Assert.Equal("Harbour Light Chandlery", list[7].Value);
		}

		[Fact]
		public void DataboundMultipleColumnsShowsThreeColumnsUnderAHeader()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.DataboundMultipleColumns);
			Assert.Equal(20, list.Items.Count);
			Assert.Equal("Cauldron Street Bakery", list[2].GetText(list.Columns[1], false));
			Assert.Equal("Portwick", list[2].GetText(list.Columns[2], false));
			// The header row pushes the first item down, and a minimum scroll width lets the
			// columns scroll sideways. ScrollShowsAFreshPaint then scrolls to 30 pixels and
			// compares the screen with a full repaint, so any row left behind by the scroll fails.
			Assert.True(list[0].DisplayRectangle.Y > 0, "the header row stands above the first item");
			Assert.True(list.AutoScrollMinSize.Width > 0, "the columns scroll sideways");
			ScrollShowsAFreshPaint(list, 30);
		}

		[Fact]
		public void StyleGivesEachItemItsLook()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.Style);
			Assert.Equal(10, list.Items.Count);
			Assert.Equal(30, list[3].DisplayRectangle.Height);
			Rectangle item1 = list[1].DisplayRectangle;
			Assert.Equal(Color.Red.ToArgb(), Snapshot(list).GetPixel(item1.Right - 5, item1.Y + 2).ToArgb());
		}

		[Fact]
		public void ItemImageGivesEveryItemButTheSixthTheFolders()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.ItemImage);
			Bitmap closed = Field<Bitmap>(form, "closedFolder");
			Assert.Same(closed, list[0].Image);
			Assert.Same(Field<Bitmap>(form, "openFolder"), list[0].SelectedImage);
			// Index 5 is the sixth item, the one given no image.
			Assert.Null(list[5].Image);
		}

		[Fact]
		public void CheckBoxGivesAHundredItemsBoxesButTheSixth()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.CheckBox);
			Assert.Equal(100, list.Items.Count);
			Assert.True(list[4].ShowCheckBox);
			Assert.False(list[5].ShowCheckBox);
		}

		[Fact]
		public void CheckBoxAndImageLeavesTheSixthItemBare()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.CheckBoxAndImage);
			Assert.Equal(10, list.Items.Count);
			Assert.True(list[4].ShowCheckBox);
			Assert.NotNull(list[4].Image);
			Assert.False(list[5].ShowCheckBox);
			Assert.Null(list[5].Image);
			Assert.Null(list[5].SelectedImage);
		}

		[Fact]
		public void RadioButtonPutsAllItemsInOneGroup()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.RadioButton);
			// All 102 items belong to the first radio group.
			Assert.Equal(102, list.Items.Count);
			Assert.Equal(102, list.RadioGroups[0].GroupItems.Count);
		}

		[Fact]
		public void OptionsHeadersExpandTheirHiddenChildrenAndSwapTheirIcon()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.Options);
			Assert.Equal(12, list.Items.Count);
			Assert.False(list[5].Visible);
			Image closed = list[4].Image;

			// Clicking a header's text expands its hidden children without selecting the header
			// and shows the open folder, keeping the closed image in Tag. Item 1 stays hidden, and
			// the children are drawn at x 40. A second click collapses them and puts the closed
			// image back.
			ClickText(list, 4);
			Assert.False(list[4].Selected);
			Assert.True(list[5].Visible && list[6].Visible && list[7].Visible);
			Assert.False(list[1].Visible);
			Assert.Same(Field<Bitmap>(form, "openFolder"), list[4].Image);
			Assert.Same(closed, list[4].Tag);
			Assert.Equal(40, list[5].DisplayRectangle.X);

			ClickText(list, 4);
			Assert.False(list[5].Visible);
			Assert.Same(closed, list[4].Image);
		}

		[Fact]
		public void TreeCloneIndentsThreeLevels()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.TreeClone);
			Assert.Equal(20, list.Items.Count);
			// Each tree level adds 15 pixels of indent: 0, 15 and 30.
			Assert.Equal(0, list[0].DisplayRectangle.X);
			Assert.Equal(15, list[1].DisplayRectangle.X);
			Assert.Equal(30, list[2].DisplayRectangle.X);
		}

		[Fact]
		public void BackgroundAndTransparencyBlendsItemsOverTheImage()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.BackgroundAndTransparency);
			Assert.Equal(20, list.Items.Count);
			Assert.Equal(30, list[4].DisplayRectangle.Height);
			// Item i is offset by (1 + cos i) * 50 pixels. For item 4, cos 4 is about -0.654,
			// which gives 17.3 and truncates to 17.
			Assert.Equal((int)((1 + Math.Cos(4)) * 50), list[4].DisplayRectangle.X);
			Rectangle r = list[0].DisplayRectangle;
			Color blended = Snapshot(list).GetPixel(r.Right - 5, r.Y + 2);
			// The snapshot pixel is opaque, yet its blue lies strictly between 0 and 255 with no
			// red, which shows a partly transparent blue mixed with the image beneath.
			Assert.Equal(255, blended.A);
			Assert.True(blended.B > 0 && blended.B < 255 && blended.R == 0, "semi-transparent blue over the background image");
		}

		[Fact]
		public void OwnerdrawnPaintsItemThreeItselfAndLinesUnderEveryItem()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.Ownerdrawn);
			// This demo uses the derived list box, which paints item 3 red and a black line on
			// each item's bottom row.
			Assert.IsType<DerivedPlusListBox>(list);
			Assert.Equal(20, list.Items.Count);
			Bitmap shot = Snapshot(list);
			Rectangle item3 = list[3].DisplayRectangle;
			Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(item3.Right - 5, item3.Y + 2).ToArgb());
			Rectangle item5 = list[5].DisplayRectangle;
			Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(item5.Right - 5, item5.Bottom - 1).ToArgb());
		}

		[Fact]
		public void FontListHoldsOneItemPerInstalledFamily()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.FontList);
			Assert.True(list.Items.Count > 0);
			// The first item's text plus "?" finds nothing, so a search longer than an item's text
			// does not match that item.
			Assert.Equal(-1, list.FindString(list[0].GetText() + "?"));
			foreach (PlusListBoxItem item in list.Items)
				Assert.Equal(item.GetText(), ((Font)item.Value).FontFamily.Name);
		}

		[Fact]
		public void ColorListHoldsTheNamedColorsAndDisablesNext()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.ColorList);
			int red = list.FindString("Red");
			Assert.Equal(Color.Red, list[red].Value);
			// System colours such as Control are not listed, and on this last demo button1 is
			// disabled.
			Assert.Equal(-1, list.FindString("Control"));
			Assert.False(Field<Button>(form, "button1").Enabled);
		}
		#endregion

		#region Rules
		[Fact]
		public void AClickSelectsOnlyTheClickedItemAndTheLogNamesIt()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.SimpleUnbound);
			// These two check boxes turn on logging of selection and click events into tbEvents,
			// which Log reads.
			Field<CheckBox>(form, "cbSelection").Checked = true;
			Field<CheckBox>(form, "cbClick").Checked = true;
			ClickText(list, 4);
			ClickText(list, 7);
			// The second click moves the selection to item 7, and the log records item 4 being
			// selected and then unselected.
			Assert.Equal(7, list.SelectedIndex);
			Assert.False(list[4].Selected);
			Assert.Contains("ItemSelect : 4", Log);
			Assert.Contains("ItemUnselect : 4", Log);
			Assert.Contains("ItemClick : 7", Log);
		}

		[Fact]
		public void TheBoxTogglesTheCheckAndAnItemWithoutOneIsSelectedInstead()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.CheckBox);
			Field<CheckBox>(form, "cbOther").Checked = true;
			// Clicking the glyph toggles the check without selecting the item. Item 5, the sixth,
			// has no box, so the same click selects it instead.
			ClickGlyph(list, 7);
			Assert.True(list[7].Checked);
			Assert.False(list[7].Selected);
			Assert.Contains("CheckedChanged : 7", Log);
			ClickGlyph(list, 7);
			Assert.False(list[7].Checked);
			ClickGlyph(list, 5);
			Assert.False(list[5].Checked);
			Assert.True(list[5].Selected);
		}

		[Fact]
		public void ARadioGroupKeepsOneItemChecked()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.RadioButton);
			// Checking item 10 unchecks item 3, and clicking the checked item 10 again leaves it
			// checked.
			ClickGlyph(list, 3);
			ClickGlyph(list, 10);
			Assert.False(list[3].Checked);
			Assert.True(list[10].Checked);
			ClickGlyph(list, 10);
			Assert.True(list[10].Checked);
		}

		[Fact]
		public void TheSortComboSortsTheListAndNewItemsKeepTheOrder()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.SimpleUnbound);
			// Descending order compares the texts as strings, so "Simple List Item 9" comes first,
			// ahead of "Simple List Item 29", and "Simple List Item 0" comes last.
			Field<ComboBox>(form, "comboBox2").SelectedItem = "Descending";
			Assert.Equal("Simple List Item 9", list[0].GetText());
			Assert.Equal("Simple List Item 0", list[29].GetText());
			// An item added after sorting takes its sorted place: "5a" falls between "6" and "5"
			// in descending order.
			list.AddItem("Simple List Item 5a");
			Assert.Equal("Simple List Item 5a", list[list.FindString("Simple List Item 6") + 1].GetText());
		}

		[Fact]
		public void SearchSelectsTheFirstMatchAloneAndScrollsItIntoView()
		{
			PlusListBox list = Show(PlusListBoxSample.Demo.SimpleUnbound);
			// The search ignores case, replaces the earlier selection and scrolls item 29 fully
			// into the client rectangle. A search with no match leaves the selection where it was.
			list.SelectItem(0);
			Field<TextBox>(form, "tbSearch").Text = "simple list item 29";
			Call(form, "button3_Click");
			Assert.Equal(29, list.SelectedIndex);
			Assert.False(list[0].Selected);
			Assert.True(list.ClientRectangle.Contains(list[29].DisplayRectangle), "item 29 is scrolled into view");

			Field<TextBox>(form, "tbSearch").Text = "nothing";
			Call(form, "button3_Click");
			Assert.Equal(29, list.SelectedIndex);
		}

		[Fact]
		public void WithoutTheDatabaseLoadFailsNamingTheFile()
		{
			// A fresh empty temporary folder as working directory makes the relative Data Source
			// resolve to a missing file. The form is never shown, so Load runs only through Call,
			// and its exception arrives wrapped. The inner message names the full path that
			// OleDbConnection.Open built, and the folder is deleted afterwards.
			string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			using (PlusListBoxSample sample = new PlusListBoxSample())
			{
				Exception e = InFolder(empty, () => Assert.Throws<TargetInvocationException>(() => Call(sample, "PlusListBoxSample_Load")));
				Assert.Equal("Could not find file '" + Path.Combine(empty, "Database", "Northwind.mdb") + "'.", e.InnerException.Message);
			}
			Directory.Delete(empty);
		}
		#endregion
	}
}
