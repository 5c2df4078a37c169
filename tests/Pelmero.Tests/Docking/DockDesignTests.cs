/*
 * Checks what the designer relies on in the docking library. The DockPaddingEdges type converter
 * must turn a value into text and back, and into an InstanceDescriptor that rebuilds an equal
 * value. Changes made inside a DockTheme's sub-themes must surface as the theme's own
 * LayoutRequest. Each predefined theme, fetched by reflection, must clone deep and equal and must
 * differ from every other one. The tests share no state.
 */
extern alias PlusDock;

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using PlusDock::Pelmero.Windows.Forms.Docking;
using PlusDock::Pelmero.Windows.Forms.Docking.Theme;
using Xunit;

namespace Pelmero.Tests.Docking
{
	/// <summary>What the designer reads and writes: padding text and code, and the predefined themes.</summary>
	public class DockDesignTests
	{
		[Fact]
		public void PaddingConvertsToTextAndCodeAndBack()
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(DockPaddingEdges));
			CultureInfo invariant = CultureInfo.InvariantCulture;
			DockPaddingEdges edges = new DockPaddingEdges(1, 2, 3, 4);

			// The text order follows the constructor, so (1, 2, 3, 4) gives Top 1, Left 2, Bottom
			// 3 and Right 4, and it reads back the same way.
			string text = converter.ConvertToString(null, invariant, edges);
			Assert.Equal("1, 2, 3, 4", text);
			DockPaddingEdges back = (DockPaddingEdges)converter.ConvertFromString(null, invariant, text);
			Assert.Equal(new int[] {1, 2, 3, 4}, new int[] {back.Top, back.Left, back.Bottom, back.Right});

			Assert.True(converter.CanConvertTo(typeof(InstanceDescriptor)));
			InstanceDescriptor code = (InstanceDescriptor)converter.ConvertTo(null, invariant, edges, typeof(InstanceDescriptor));
			// Invoke rebuilds the value from the descriptor, which is what generated designer code
			// does, and the result must be equal under Equals.
			Assert.Equal(edges, code.Invoke());

			// Blank text yields null, while text with too few parts yields a default value rather
			// than throwing.
			Assert.Null(converter.ConvertFromString(null, invariant, "  "));
			Assert.Equal(new DockPaddingEdges(), converter.ConvertFromString(null, invariant, "1, 2"));
		}

		[Fact]
		public void SubThemeLayoutRequestsReachTheDockThemeAsLayoutRequests()
		{
			// The model lays itself out again only on its theme's LayoutRequest.
			DockTheme theme = new DockTheme();
			// Each of the three changes below must raise exactly one request, so the count steps
			// by one after each.
			int layouts = 0;
			theme.LayoutRequest += delegate(object sender, EventArgs e) { layouts++; };

			theme.DocumentWindowTheme.OnLayoutRequest();
			Assert.Equal(1, layouts);
			theme.HorizontalSplitterTheme.Thickness += 2;
			Assert.Equal(2, layouts);
			theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding = new DockPaddingEdges(1, 2, 3, 4);
			Assert.Equal(3, layouts);
		}

		[Fact]
		public void EachPredefinedThemeClonesEqualAndDiffersFromTheOthers()
		{
			// One predefined theme for each template but None, under the template's name.
			ThemeTemplate[] templates = (ThemeTemplate[])Enum.GetValues(typeof(ThemeTemplate));
			// themes[i] is read from templates[i + 1], skipping the first enum value. With four
			// templates, three themes are read and themes[0] comes from templates[1].
			DockTheme[] themes = new DockTheme[templates.Length - 1];
			for (int i = 0; i < themes.Length; i++)
				themes[i] = (DockTheme)typeof(PredefinedThemes).GetProperty(templates[i + 1].ToString()).GetValue(null, null);

			for (int i = 0; i < themes.Length; i++)
			{
				DockTheme copy = (DockTheme)themes[i].Clone();
				Assert.NotSame(themes[i], copy);
				Assert.True(copy.Equals(themes[i]), templates[i + 1] + " clones equal");
				for (int j = 0; j < themes.Length; j++)
					if (j != i)
						Assert.False(themes[i].Equals(themes[j]), templates[i + 1] + " differs from " + templates[j + 1]);

				// The copy is deep: changing it leaves the predefined theme as it was.
				copy.ToolWindowTheme.HeaderTheme.CaptionBorderNotch += 3;
				// If the copy shared its sub-themes with the original, these sub-themes would
				// still compare equal after the change.
				copy.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = System.Drawing.Color.Chartreuse;
				Assert.False(copy.ToolWindowTheme.Equals(themes[i].ToolWindowTheme));
				Assert.False(copy.DocumentWindowTheme.Equals(themes[i].DocumentWindowTheme));
			}
		}
	}
}
