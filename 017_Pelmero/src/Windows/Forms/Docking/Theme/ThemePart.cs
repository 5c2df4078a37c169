/*
 * Declares the callback interface a theme uses to ask its owner for a repaint or a new layout, and
 * the enum that names each themeable setting of the docking controls. The enum's members are
 * grouped by prefix: auto hide panels, the dock container, document windows, placeholders,
 * toolwindows, vertical and horizontal splitters, and floating forms. Each group except the
 * floating form group opens with a member ending in Theme, followed by that area's brushes, fonts,
 * border styles and sizes.
 */
namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>Provides requests from a theme to its owner.</summary>
	public interface IThemeOwner
	{
		/// <summary>Requests a repaint of the owner.</summary>
		void RepaintRequest();

		/// <summary>Requests a layout of the owner.</summary>
		void LayoutRequest();
	}

	/// <summary>Provides the parts of a docking theme.</summary>
	public enum ThemePart
	{
		/// <summary>
		/// No member sets an explicit value, so values count up from zero in declaration order;
		/// this first member is 0, and each later member equals its position in the list.
		/// </summary>
		AutoHidePanelTheme,
		AutoHideFloatPanelBorder3DStyle,
		AutoHideFloatPanelFlatBorderColor,
		AutoHideTabBorder3DSide,
		AutoHideBackBrush,
		AutoHideTabBackBrush,
		AutoHideTabForeBrush,
		AutoHideTabFont,
		AutoHideTabBorder3DStyle,
		AutoHideTabFlatBorderColor,
		/// <summary>
		/// The dock container group starts at value 10, right after the ten auto hide members
		/// numbered 0 through 9.
		/// </summary>
		DockContainerTheme,
		DockContainerBackBrush,
		/// <summary>
		/// Value 12. The header, body and footer sub-themes follow at 16, 17 and 18, before the
		/// parts they cover.
		/// </summary>
		DockDocumentWindowTheme,
		DockDocumentBorder3DStyle,
		DockDocumentFlatBorderColor,
		DockDocumentBorder3DSide,
		DockDocumentHeaderTheme,
		DockDocumentBodyTheme,
		DockDocumentFooterTheme,
		DockDocumentHeaderTabFlatBorderColor,
		DockDocumentHeaderButtonBorderStyle,
		DockDocumentHeaderButtonFlatBorderColor,
		DockDocumentHeaderButtonHotBrush,
		DockDocumentHeaderButtonPressedBrush,
		DockDocumentHeaderEdges,
		DockDocumentHeaderTabStyle,
		DockDocumentHeaderBackBrush,
		DockDocumentHeaderForeBrush,
		DockDocumentHeaderTabBackBrush,
		DockDocumentHeaderTabForeBrush,
		DockDocumentHeaderTabSelectedBackBrush,
		DockDocumentHeaderTabSelectedForeBrush,
		DockDocumentHeaderTabFont,
		DockDocumentHeaderTabSelectedFont,
		DockDocumentBodyBackBrush,
		DockDocumentBodyForeBrush,
		DockDocumentBodyFont,
		DockDocumentBodyFlatBorderColor,
		DockDocumentBodyBorder3DStyle,
		DockDocumentBodyBorder3DSide,
		DockDocumentFooterBackBrush,
		DockDocumentFooterForeBrush,
		DockDocumentFooterFont,
		DockDocumentFooterBorder3DStyle,
		DockDocumentFooterFlatBorderColor,
		/// <summary>
		/// Placeholders get only a theme entry and a back brush, values 45 and 46.
		/// </summary>
		DockPlaceholderTheme,
		DockPlaceholderBackBrush,
		/// <summary>
		/// Value 47. Toolwindow parts run from here through value 93, making this the largest
		/// group.
		/// </summary>
		DockToolWindowTheme,
		DockToolWindowHeaderTheme,
		DockToolWindowBodyTheme,
		DockToolWindowFooterTheme,
		DockToolWindowHeaderButtonBorderStyle,
		DockToolWindowHeaderButtonFlatBorderColor,
		DockToolWindowHeaderButtonHotBrush,
		DockToolWindowHeaderButtonPressedBrush,
		DockToolWindowHeaderCaptionImage,
		DockToolWindowHeaderForeBrush,
		DockToolWindowHeaderBackBrush,
		DockToolWindowHeaderCaptionBackBrush,
		DockToolWindowHeaderCaptionForeBrush,
		DockToolWindowHeaderCaptionSelectedBackBrush,
		DockToolWindowHeaderCaptionSelectedForeBrush,
		DockToolWindowHeaderCaptionDisabledBackBrush,
		DockToolWindowHeaderCaptionDisabledForeBrush,
		DockToolWindowHeaderCaptionFont,
		DockToolWindowHeaderCaptionBorder3DStyle,
		DockToolWindowHeaderCaptionBorder3DSide,
		DockToolWindowHeaderCaptionFlatBorderColor,
		DockToolWindowHeaderBorder3DStyle,
		DockToolWindowHeaderBorder3DSide,
		DockToolWindowHeaderFlatBorderColor,
		DockToolWindowHeaderCaptionBorderPadding,
		DockToolWindowHeaderGripperStyle,
		DockToolWindowHeaderGripperColor,
		DockToolWindowHeaderToolBarBackBrush,
		DockToolWindowHeaderToolButtonBackBrush,
		DockToolWindowHeaderToolBarStyle,
		DockToolWindowFooterEdges,
		DockToolWindowFooterBackBrush,
		DockToolWindowFooterForeBrush,
		DockToolWindowFooterTabBackBrush,
		DockToolWindowFooterTabForeBrush,
		DockToolWindowFooterTabSelectedBackBrush,
		DockToolWindowFooterTabSelectedForeBrush,
		DockToolWindowFooterTabDisabledBackBrush,
		DockToolWindowFooterTabDisabledForeBrush,
		DockToolWindowFooterTabFont,
		DockToolWindowFooterTabSelectedFont,
		DockToolWindowFooterTabFlatBorderColor,
		DockToolWindowFooterFooterStyle,
		DockToolWindowBodyBackBrush,
		DockToolWindowBodyFlatBorderColor,
		DockToolWindowBodyBorder3DStyle,
		DockToolWindowBodyBorder3DSide,
		/// <summary>
		/// Value 94. The vertical splitter group has five members, the same setting names as the
		/// horizontal group that follows.
		/// </summary>
		VerticalSplitterTheme,
		VerticalSplitterThickness,
		VerticalSplitterBackBrush,
		VerticalSplitterBorder3DStyle,
		VerticalSplitterFlatBorderColor,
		/// <summary>
		/// Value 99, five above the vertical group, which keeps the two splitter groups parallel.
		/// </summary>
		HorizontalSplitterTheme,
		HorizontalSplitterThickness,
		HorizontalSplitterBackBrush,
		HorizontalSplitterBorder3DStyle,
		HorizontalSplitterFlatBorderColor,
		/// <summary>
		/// The floating form group starts at 104 and, unlike the other groups, has no member ending
		/// in Theme.
		/// </summary>
		FloatingFormFloatingStyle,
		FloatingFormInnerBorderStyle,
		FloatingFormOuterBorderStyle,
		FloatingFormInnerBorderColor,
		FloatingFormOuterBorderColor,
		FloatingFormCaptionBorderStyle,
		FloatingFormCaptionBorderColor,
		FloatingFormBackBrush,
		FloatingFormCaptionBackBrush,
		FloatingFormCaptionSelectedBackBrush,
		FloatingFormCaptionFont,
		FloatingFormCaptionForeColor,
		FloatingFormCaptionSelectedForeColor,
		FloatingFormButtonBackBrush,
		FloatingFormButtonHotBackBrush,
		FloatingFormButtonPressedBackBrush,
		FloatingFormButtonForeBrush,
		FloatingFormButtonHotForeBrush,
		FloatingFormButtonPressedForeBrush,
		FloatingFormButtonBorderStyle,
		FloatingFormButtonHotBorderStyle,
		FloatingFormButtonPressedBorderStyle,
		FloatingFormButtonBorderColor,
		FloatingFormButtonHotBorderColor,
		FloatingFormButtonPressedBorderColor,
		FloatingFormBorderWidth,
		/// <summary>
		/// The last member, value 130. Appending here keeps every existing value the same, while
		/// inserting or reordering anywhere above shifts the numbers of all members after that
		/// point.
		/// </summary>
		FloatingFormCaptionHeight
	}
}
