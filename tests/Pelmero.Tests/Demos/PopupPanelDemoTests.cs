/*
 * Drives the popup panel sample form through its buttons, radio buttons, text box, combo boxes and
 * numeric fields, and checks the popup's captions, position, size, contents and painting. Controls
 * are fetched by field name, and events are raised, through the helpers imported from DemoDriver.
 * Each test shows the form, works on the popup inside try and disposes the popup in finally, while
 * the using block disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PopupPanelDemoTests
	{
		[Fact]
		public void ShowAndHideKeepBothButtonCaptionsInStep()
		{
			using (PopupPanelDemo form = new PopupPanelDemo())
			{
				form.Show();
				PopupPanel popup = Field<PopupPanel>(form, "popupPanel1");
				Button show = Field<Button>(form, "butShow");
				// button1 is a second show/hide button, and its caption is asserted alongside
				// butShow's.
				Button propertiesShow = Field<Button>(form, "button1");
				try
				{
					// Raise calls the protected OnClick, so the click happens without real mouse
					// input.
					Raise(show, "OnClick", EventArgs.Empty);
					Assert.True(Pump(() => show.Text == "Hide"), "AfterShow once the slide ends");
					Assert.Equal("Hide", propertiesShow.Text);
					Assert.True(popup.Visible);
					Rectangle area = Screen.FromControl(form).WorkingArea;
					// The default place is the bottom-right corner of the working area of the
					// form's screen. For example, an area ending at (1920, 1040) with a 200x100
					// popup gives (1720, 940).
					Assert.Equal(new Point(area.Right - popup.Width, area.Bottom - popup.Height), popup.Location);

					// Hiding through the other button must flip both captions back as well.
					Raise(propertiesShow, "OnClick", EventArgs.Empty);
					Assert.True(Pump(() => show.Text == "Show"), "AfterHide once the slide ends");
					Assert.False(popup.Visible);

					// A hide that is not animated still reports, so the captions stay true.
					popup.ShowAnimate();
					Assert.True(Pump(() => show.Text == "Hide"));
					popup.Hide();
					// There is no Pump here, so the caption must already read Show when Hide
					// returns.
					Assert.Equal("Show", show.Text);
				}
				finally
				{
					// The popup is disposed even when an assertion above fails.
					popup.Dispose();
				}
			}
		}

		[Fact]
		public void EachDemoReconfiguresThePopupAndTypingUpdatesIt()
		{
			using (PopupPanelDemo form = new PopupPanelDemo())
			{
				form.Show();
				PopupPanel popup = Field<PopupPanel>(form, "popupPanel1");
				try
				{
					// The height is read before the body text grows, so AutoHeight's growth can be
					// compared.
					int height = popup.Height;
					Field<TextBox>(form, "tbBody").Text += " And this sentence makes the informational text long enough to need more lines.";
					Assert.True(popup.Height > height, "AutoHeight fits the longer body text");

					Field<RadioButton>(form, "rbDemo2").Checked = true;
					Assert.Equal("http://www.microsoft.com/", popup.Link);
					Snapshot(popup).Dispose();
					// The point is x 20 and 10 pixels below the caption, inside the body of demo
					// 2, whose link is set just above.
					Raise(popup, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, popup.CaptionHeight + 10, 0));
					Assert.Equal(Cursors.Hand, popup.Cursor);

					Field<RadioButton>(form, "rbDemo3").Checked = true;
					Assert.Equal(150, popup.Height);
					Assert.Equal("Ownerdrawn", popup.CaptionText);
					// A pixel counts as the owner's red only if R is above 200 and both G and B
					// are below 60.
					Assert.True(Contains(Snapshot(popup), c => c.R > 200 && c.G < 60 && c.B < 60), "the owner draws its red string");

					Field<RadioButton>(form, "rbDemo4").Checked = true;
					// Demo 4 puts two controls into the popup, and switching back to demo 1
					// empties it again.
					Assert.Equal(2, popup.Controls.Count);
					Assert.Equal("Submit", Field<Button>(form, "butSubmit").Text);

					Field<RadioButton>(form, "rbDemo1").Checked = true;
					Assert.Empty(popup.Controls);
				}
				finally
				{
					popup.Dispose();
				}
			}
		}

		[Fact]
		public void SettingsApplyToThePopup()
		{
			using (PopupPanelDemo form = new PopupPanelDemo())
			{
				form.Show();
				PopupPanel popup = Field<PopupPanel>(form, "popupPanel1");
				Button show = Field<Button>(form, "butShow");
				try
				{
					Field<ComboBox>(form, "cbPopupLocation").SelectedItem = "TopLeft";
					Field<ComboBox>(form, "cbEnterAnimation").SelectedItem = "Fade";
					Field<ComboBox>(form, "cbBorderStyle").SelectedItem = "Bump";
					Field<NumericUpDown>(form, "nudScreenX").Value = 30;
					Field<NumericUpDown>(form, "nudScreenY").Value = 12;
					Assert.Equal(Border3DStyle.Bump, popup.Border3DStyle);
					// Width 0 leaves no band inside the two pixels of the Bump edge.
					Field<NumericUpDown>(form, "nudBorderWidth").Value = 0;
					// The pixel two columns in from the left edge, at mid-height, must not have
					// the ActiveCaption colour.
					Assert.NotEqual(SystemColors.ActiveCaption.ToArgb(), Snapshot(popup).GetPixel(2, popup.Height / 2).ToArgb());

					Raise(show, "OnClick", EventArgs.Empty);
					Assert.True(Pump(() => show.Text == "Hide"));
					Rectangle area = Screen.FromControl(form).WorkingArea;
					// TopLeft with offsets 30 and 12: a working area starting at (0, 0) puts the
					// popup at (30, 12).
					Assert.Equal(new Point(area.Left + 30, area.Top + 12), popup.Location);
					// The Fade entry must end at full opacity.
					Assert.Equal(1.0, popup.Opacity);

					Field<ComboBox>(form, "cbPopupLocation").SelectedItem = "BottomLeft";
					// Changing the location while the popup is shown moves it at once, to y =
					// Bottom - 12 - Height. For example, 1040 - 12 - 100 = 928.
					Assert.Equal(new Point(area.Left + 30, area.Bottom - 12 - popup.Height), popup.Location);
				}
				finally
				{
					popup.Dispose();
				}
			}
		}
	}
}
