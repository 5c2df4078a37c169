/*
 * Builds and caches named DockTheme presets for the docking windows, each exposed as a static
 * read-only property. Each getter fills a new DockTheme on first read, stores a clone in its
 * backing field and returns that cached object on later reads until the field is cleared. Colors
 * come from the static ThemeColorManager palette, from SystemColors or from fixed RGB values, and
 * are read when a preset is built. XPTabs is derived from whatever Whidbey holds. RefreshThemes
 * and TryThemeRefresh clear and rebuild the caches; TryThemeRefresh can swap in VisualStudioIde
 * copies or ThemeFactory-built themes for Office2003 and Whidbey.
 */
namespace Pelmero.Windows.Forms.Docking.Theme
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Provides predefined dock themes
    /// </summary>
    public sealed class PredefinedThemes
    {
        /// <summary>
        /// The only constructor is private and empty, so no instance can be created. Every member
        /// is static, and callers reach the presets through the class name, for example
        /// PredefinedThemes.Office2003.
        /// </summary>
        private PredefinedThemes() {}

        #region VisualStudioIde Props
        /// <summary>
        /// Cache for the VisualStudioIde preset. It stays null until the getter first runs.
        /// RefreshThemes and TryThemeRefresh set it back to null and then read the property, so the
        /// preset is rebuilt on the spot.
        /// </summary>
        private static DockTheme _VisualStudioIde;
        /// <summary>
        /// This is the lightest preset: it starts from the defaults of a new DockTheme and changes
        /// only five settings. TryThemeRefresh also clones it into Office2003 and Whidbey when the
        /// ThemeManager check fails and DefaultTheme.Office2003 is requested.
        /// </summary>
        public static DockTheme VisualStudioIde
        {
            get
            {
                // The theme is built only when the field is null, so the first read pays for
                // construction and every later read returns the same object. The cached object
                // itself is handed out, so a caller that changes its members changes what every
                // later reader sees, until a refresh clears the field.
                if (_VisualStudioIde == null)
                {
                    DockTheme theme = new DockTheme();

                    // Everything not assigned in this block keeps the value the DockTheme
                    // constructor gives it. That is why this preset differs from a default theme
                    // only in these few settings.
                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Standard3D;
                    theme.VerticalSplitterTheme.Thickness = 2;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.Control);
                    theme.ToolWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderNotch = 1.2f;

                    // The cache receives a clone of the local theme, not the local object. The
                    // same build-then-clone step closes every getter and FromFactory, so a cache
                    // field is either null or holds a finished copy, never a partly filled theme.
                    _VisualStudioIde = (DockTheme)theme.Clone();
                }
                return _VisualStudioIde;
            }
        }
        #endregion

        #region Office2003 Props
        /// <summary>
        /// Cache for Office2003. Besides this getter, TryThemeRefresh may fill it directly with a
        /// VisualStudioIde copy or a ThemeFactory-built theme. While the field is non-null the
        /// getter below skips its own build, so such a substitute stays until RefreshThemes clears
        /// the field.
        /// </summary>
        private static DockTheme _Office2003;
        /// <summary>
        /// This preset takes its colors almost entirely from the static ThemeColorManager palette
        /// (Gradient, Accent and SysMetricsWindow entries) plus a few SystemColors. Those values
        /// are read once, when the theme is first built. A later change in ThemeColorManager
        /// therefore shows up only after RefreshThemes or TryThemeRefresh clears and rebuilds this
        /// cache.
        /// </summary>
        public static DockTheme Office2003
        {
            get
            {
                if (_Office2003 == null)
                {
                    // A fresh DockTheme is filled section by section: splitters, document header,
                    // footer and body, tool-window header, footer and body, then container,
                    // auto-hide panel, placeholder and floating window. Any member not assigned
                    // here keeps its DockTheme default.
                    DockTheme theme = new DockTheme();

                    // Splitter
                    theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    // Both splitter orientations get a solid Gradient5 back brush. That is the
                    // same entry used below for the headers, footers, container, auto-hide panel
                    // and placeholder.
                    theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    // The snap brushes are two-color gradients from Gradient12 to Gradient16,
                    // built with the full BrushEx overload. The vertical one runs TopToBottom and
                    // the horizontal one LeftToRight. Both pass the same 5 by 30 rectangle and the
                    // same trailing arguments.
                    theme.VerticalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.TopToBottom, 
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient12,
                                       Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient16}, true, 1.0f, 1.0f, false, 0, 0);

                    theme.HorizontalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.LeftToRight,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient12,
                                       Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient16}, true, 1.0f, 1.0f, false, 0, 0);
                    
                    // Document Header
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.FlatDoubleNotched;
                    // Selected document tabs use SysMetricsWindow, the same color as the document
                    // body set below. Unselected tabs and the header strip use Gradient5. Both tab
                    // border colors are Gradient13.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    theme.DocumentWindowTheme.HeaderTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // Document Footer
                    theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    
                    theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    // The document header edge pair is 2 on top and 0 below. Whidbey, all three
                    // Office2007 presets and FromFactory use the same pair.
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;

                    // The document body gets a flat Gradient13 border on the left, right and
                    // bottom only. The Border3DSide flags are combined with bitwise OR, so
                    // removing a side means dropping it from this expression.
                    theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
                    theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);

                    // Header buttons get a single-line Gradient13 border and two gradients:
                    // LeftToRight from Accent1 to Accent6 when hot, and from Accent9 to Accent5
                    // when pressed. The tool-window header and the floating window below reuse
                    // these same two gradients.
                    theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush = 
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), 
                            new Color[] {Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    // TabSpacing is negative here. The Office2007 presets use the same -1 for
                    // document tabs, and Whidbey uses -10, which XPTabs sets back to 0.
                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = -1;

                    // ToolWindow Header
                    theme.ToolWindowTheme.HeaderTheme.GripperStyle = GripperStyle.FourDots;
                    // Tool-window headers draw a FourDots gripper in Gradient13, the border color
                    // used throughout this preset.
                    theme.ToolWindowTheme.HeaderTheme.GripperColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    // Left and Right are assigned after All, so whatever All does to the
                    // individual sides, they end at 0. Here every step writes 0. Whidbey instead
                    // writes 2 through All first and then 0 to these two sides.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;

                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    // Unselected captions run LeftToRight from Gradient1 to Gradient9, and
                    // selected captions run from Accent1 to Accent9. Both use the same 20 by 20
                    // rectangle and trailing arguments as the button gradients.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                            new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient9 }, true, 1.0f, 1.0f, false, 0, 0);
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9 }, true, 1.0f, 1.0f, false, 0, 0);
                    
                    // The tool-window footer uses the FlatTab style. Selected tabs use
                    // SysMetricsWindow like the selected document tabs, and unselected tabs use
                    // Gradient5.
                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    // Unselected footer tabs get a Color.Transparent border, so only the selected
                    // tab carries a visible border color, the Gradient13 set next.
                    theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = Color.Transparent;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.ToolWindowTheme.FooterTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    
                    // Tool-window bodies are bordered on the left, top and right, whereas the
                    // document body leaves out the top and keeps the bottom. The caption border
                    // set further down uses the same three sides.
                    theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.BodyTheme.FlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;

                    theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // The tool-window footer edge pair is 0 on top and 2 below, the reverse of the
                    // document header's 2 and 0.
                    theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
                    theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 2;

                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    // The header toolbar and its buttons share Gradient5 as back color.
                    // ToolBarStyle Office2003 is also the style value all three Office2007 presets
                    // reuse.
                    theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Office2003;
                    theme.ToolWindowTheme.HeaderTheme.ToolButtonBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // The container shares Gradient5 with the splitters, headers, footers,
                    // tool-window body, auto-hide panel and placeholder. Whatever value
                    // ThemeColorManager.Gradient5 has at build time therefore fills nearly every
                    // background of this preset.
                    theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), 
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                                    new Rectangle(0, 0, 20, 20),
                                    new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    // AutoHide
                    theme.AutoHidePanelTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);
                    // Auto-hide tab borders and the floating auto-hide panel border use Gradient11
                    // rather than the Gradient13 used elsewhere in this preset. The tabs
                    // themselves fade from Gradient5 to Gradient1.
                    theme.AutoHidePanelTheme.TabFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient11;

                    // AutoHide Tabs
                    theme.AutoHidePanelTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), new Color[]
                                { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5,
                                  Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient1}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient11;

                    // Placeholder
                    theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // FloatingWindow
                    theme.FloatingWindowTheme.HasHeaderSeparator = true;
                    // Only Office2003 and the three Office2007 presets fill the floating-window
                    // section. VisualStudioIde, Whidbey, FromFactory and XPTabs (through its
                    // Whidbey clone) leave FloatingWindowTheme at the values DockTheme provides.
                    theme.FloatingWindowTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient12);
                    // BorderWidth is the integer 4 in every preset that sets it.
                    theme.FloatingWindowTheme.BorderWidth = 4;
                    theme.FloatingWindowTheme.ButtonBackBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.FloatingWindowTheme.ButtonBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.ButtonBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    // Hot and pressed floating-window buttons reuse the Accent1 to Accent6 and
                    // Accent9 to Accent5 gradients of the header buttons. Their borders stay
                    // Gradient13 and their text ControlText in every button state.
                    theme.FloatingWindowTheme.ButtonHotBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonHotBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.ButtonHotBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonHotForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonPressedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonPressedBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.ButtonPressedBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonPressedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    // The unselected floating caption uses SystemColors.InactiveCaption, and the
                    // selected one a solid Accent9. Selected caption text is a plain Color set
                    // through CaptionSelectedForeColor, not a BrushEx like the other text
                    // settings.
                    theme.FloatingWindowTheme.CaptionBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.InactiveCaption);
                    theme.FloatingWindowTheme.CaptionBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.CaptionBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9);
                    theme.FloatingWindowTheme.CaptionSelectedForeColor = System.Drawing.SystemColors.ControlText;
                    // FloatingStyle is set to Custom alongside the inner, outer and caption border
                    // styles that follow, all FlatThin in Gradient13.
                    theme.FloatingWindowTheme.FloatingStyle = FloatingToolWindowStyle.Custom;
                    theme.FloatingWindowTheme.InnerBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.InnerBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.OuterBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient13;
                    theme.FloatingWindowTheme.OuterBorderStyle = PlusBorderStyle.FlatThin;

                    // The clone is stored only after every member has been assigned. Within this
                    // getter, the field therefore goes straight from null to the finished copy.
                    _Office2003 = (DockTheme)theme.Clone();
                }
                return _Office2003;
            }
        }
        #endregion

        #region Whidbey Props
        /// <summary>
        /// Cache for Whidbey. TryThemeRefresh may store a factory-built theme or a VisualStudioIde
        /// copy here. XPTabs clones whatever this property returns, so such a substitute also
        /// becomes the base of XPTabs.
        /// </summary>
        private static DockTheme _Whidbey;
        /// <summary>
        /// This preset is built from SystemColors, except for the splitter snap gradients, which
        /// still read ThemeColorManager Gradient12 and Gradient16. Several colors are mixed by
        /// Colors.WeightedColor from two system colors and a number. Many gradients use the shorter
        /// BrushEx overload that takes only a direction and a color array.
        /// </summary>
        public static DockTheme Whidbey
        {
            get
            {
                if (_Whidbey == null)
                {
                    // This getter sets no FloatingWindowTheme member, so floating windows keep
                    // DockTheme defaults under Whidbey and under XPTabs built from it.
                    DockTheme theme = new DockTheme();

                    // Splitter
                    theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);
                    // Both splitters use a solid ControlLight, the same color as the footers, the
                    // tool-window header and the container below.
                    theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);
                    theme.VerticalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.TopToBottom, new Rectangle(0, 0, 5, 30),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient12,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient16}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.HorizontalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight, new Rectangle(0, 0, 5, 30),
                            new Color[]{    Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient12,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient16}, true, 1.0f, 1.0f, false, 0, 0);

                    // Document Header
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.StandardFlat;
                    // Among the presets here, TabLeftIncline 20 and TabSpacing -10 are set only by
                    // Whidbey. XPTabs sets both back to 0 after cloning this theme.
                    theme.DocumentWindowTheme.HeaderTheme.TabLeftIncline = 20;
                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = -10;
                    // Selected document tabs and the document body both use ControlLightLight.
                    // Unselected tab borders use ControlDark, and selected tab borders use
                    // InactiveCaption.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLightLight);
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = SystemColors.ControlDark;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = SystemColors.InactiveCaption;
                    // The header strip is a TopToBottom gradient between two WeightedColor
                    // results: Control with ControlDark at 72, and ControlLight with Control at
                    // 75. The unselected tool-window caption below is built from the same two
                    // values.
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.TopToBottom,
                            new Color[] {
                                Pelmero.Drawing.Colors.WeightedColor(SystemColors.Control, 72, SystemColors.ControlDark),
                                Pelmero.Drawing.Colors.WeightedColor(SystemColors.ControlLight, 75, SystemColors.Control) });
                    // Unselected document tabs get one WeightedColor of ControlLight and Window at
                    // 90, as a solid brush rather than a gradient.
                    theme.DocumentWindowTheme.HeaderTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.Colors.WeightedColor(SystemColors.ControlLight, 90, SystemColors.Window));

                    // Document Footer
                    theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);

                    theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlText);
                    theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlText);

                    theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;

                    theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
                    theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = SystemColors.ControlDark;
                    theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLightLight);

                    // Document and tool-window header buttons use a Fixed3D border in ControlDark
                    // and fully transparent hot and pressed brushes. The Office presets use
                    // FixedSingle borders and Accent gradients instead.
                    theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = SystemColors.ControlDark;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);

                    // ToolWindow Header
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 2;
                    // All is set to 2, then Left and Right to 0. Whatever All does to the sides,
                    // Left and Right end at 0; only the sides not written afterwards can keep the
                    // 2.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;

                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.TopToBottom,
                        new Color[]{
                                Pelmero.Drawing.Colors.WeightedColor(SystemColors.Control, 72, SystemColors.ControlDark),
                                Pelmero.Drawing.Colors.WeightedColor(SystemColors.ControlLight, 75, SystemColors.Control) });

                    // The selected caption runs TopToBottom from ActiveCaption to InactiveCaption,
                    // with HighlightText as its text brush. It follows the system caption colors
                    // rather than a palette.
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.TopToBottom,
                        new Color[]{
                                SystemColors.ActiveCaption,
                                SystemColors.InactiveCaption });

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.HighlightText);

                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);

                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLightLight);
                    theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = SystemColors.ControlDark;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor = SystemColors.ControlDark;
                    // The unselected footer tab brush takes three colors, Control then
                    // ControlLightLight twice, LeftToRight. This is the only color array longer
                    // than two in this class.
                    theme.ToolWindowTheme.FooterTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                        new Color[] { SystemColors.Control, SystemColors.ControlLightLight, SystemColors.ControlLightLight });

                    theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlText);

                    // Tool-window bodies are bordered left, top and right in ControlDark. XPTabs
                    // later replaces the body fill with DialogFillColor but copies this border
                    // color onto its document tabs.
                    theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.BodyTheme.FlatBorderColor = SystemColors.ControlDark;

                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLightLight);

                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = SystemColors.ControlDark;

                    theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);

                    theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
                    theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 2;

                    // Footer tabs get notches of 3 on each side and a TabSpacing of -1. XPTabs
                    // does not reassign the notches but sets the spacing to 0.
                    theme.ToolWindowTheme.FooterTheme.TabLeftNotch = 3;
                    theme.ToolWindowTheme.FooterTheme.TabRightNotch = 3;
                    theme.ToolWindowTheme.FooterTheme.TabSpacing = -1;

                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = SystemColors.ControlDark;
                    // CaptionBorder3DSide.All puts the caption border on every side. The other
                    // presets that set caption sides leave out the bottom.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.All;

                    theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);

                    // The toolbar gradient uses the full overload with the 20 by 20 rectangle,
                    // running from Window to ControlDark. This getter is the only place
                    // ToolBarStyle Whidbey is set.
                    theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                                    new Rectangle(0, 0, 20, 20),
                                    new Color[] { SystemColors.Window, SystemColors.ControlDark }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Whidbey;
                    theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    // These two lines repeat, with identical values, the button border style and
                    // color assigned earlier in this getter. The later assignment is the one kept,
                    // so editing only the earlier pair has no effect.
                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = SystemColors.ControlDark;

                    // AutoHide
                    theme.AutoHidePanelTheme.BackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight, new Color[] {
                            SystemColors.Control, SystemColors.ControlLightLight});
                    // The auto-hide panel and its tabs share one LeftToRight gradient from Control
                    // to ControlLightLight. Tab and float-panel borders use ControlDark.
                    theme.AutoHidePanelTheme.TabFlatBorderColor = SystemColors.ControlDark;

                    // AutoHide Tabs
                    theme.AutoHidePanelTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight, new Color[]
                            { SystemColors.Control, SystemColors.ControlLightLight});
                    theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = SystemColors.ControlDark;

                    // Placeholder
                    theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.AppWorkspace);

                    // Because XPTabs reads this property to get its base, building XPTabs first
                    // forces Whidbey to be built.
                    _Whidbey = (DockTheme)theme.Clone();
                }
                return _Whidbey;
            }
        }
        #endregion

        #region XPTabs Props
        /// <summary>
        /// Cache for XPTabs. Both refresh methods clear it after Whidbey has been rebuilt or
        /// replaced, so its rebuild clones the Whidbey value set just before.
        /// </summary>
        private static DockTheme _XPTabs;
        /// <summary>
        /// This preset is derived from Whidbey rather than built from scratch. It clones the
        /// current Whidbey theme and changes only the tab styles, tab spacing and incline, a few
        /// backgrounds and the document tab border colors.
        /// </summary>
        public static DockTheme XPTabs
        {
            get
            {
                if (_XPTabs == null)
                {
                    // Reading Whidbey here runs its lazy build if that cache is empty. Whatever
                    // Whidbey holds at this moment becomes the base of this preset, including a
                    // substitute stored by TryThemeRefresh.
                    DockTheme theme = (DockTheme)Whidbey.Clone();

                    // Tool-window footers switch to the XPTab style, and the body fill becomes
                    // ThemeColorManager.DialogFillColor. The footer back color is reassigned to
                    // the same ControlLight the Whidbey getter uses.
                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.XPTab;
                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.DialogFillColor);
                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);
                    // Spacing 0 for footer and document tabs, together with TabLeftIncline 0,
                    // replaces the Whidbey getter's -1, -10 and 20.
                    theme.ToolWindowTheme.FooterTheme.TabSpacing = 0;

                    // Document tabs use the XPTab style, and the header strip becomes a solid
                    // ControlLight instead of Whidbey's WeightedColor gradient.
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.XPTab;
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlLight);
                    theme.DocumentWindowTheme.HeaderTheme.TabLeftIncline = 0;
                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = 0;
                    // Both document tab border colors are copied from the tool-window body border
                    // of the theme being built, which the Whidbey getter sets to ControlDark. The
                    // copy is made after the clone, so changing that body border in Whidbey
                    // changes these two colors too.
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = theme.ToolWindowTheme.BodyTheme.FlatBorderColor;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = theme.ToolWindowTheme.BodyTheme.FlatBorderColor;

                    _XPTabs = (DockTheme)theme.Clone();
                }
                return _XPTabs;
            }
        }
        #endregion
        #region Office2007 Props
        /// <summary>
        /// Cache for Office2007Black. RefreshThemes and TryThemeRefresh only set this field to
        /// null. The GC.KeepAlive call there receives the null field, not the property, so the
        /// theme is rebuilt on its next read.
        /// </summary>
        private static DockTheme _Office2007Black;
        /// <summary>
        /// This preset uses fixed RGB values: 83,83,83 for most backgrounds, 47,47,47 for borders,
        /// 58,0,0 for tab and caption text, and 210,213,218 for bodies, container and floating
        /// background. Button gradients, SysMetricsWindow tab fills, tool button back color and
        /// floating caption and buttons still come from ThemeColorManager at build time.
        /// </summary>
        public static DockTheme Office2007Black
        {
            get
            {
                if (_Office2007Black == null)
                {
                    DockTheme theme = new DockTheme();

                    // Splitter
                    theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    // The splitter snap gradients run from 83,83,83 to 47,47,47, the background
                    // and border values of this preset, in the same two directions Office2003
                    // uses.
                    theme.VerticalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.TopToBottom,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(83, 83, 83),
                                       Color.FromArgb(47, 47, 47)}, true, 1.0f, 1.0f, false, 0, 0);

                    theme.HorizontalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.LeftToRight,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(83, 83, 83),
                                       Color.FromArgb(47, 47, 47)}, true, 1.0f, 1.0f, false, 0, 0);

                    // Document Header
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.FlatDoubleNotched;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    // Unselected document tab borders use the background value 83,83,83, while the
                    // selected tab border is 47,47,47.
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = Color.FromArgb(83, 83, 83);
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    theme.DocumentWindowTheme.HeaderTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));

                    // Document Footer
                    theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));

                    // Unselected document tab text and header text use SystemColors.Window. The
                    // selected tab has its own TabSelectedForeBrush of 58,0,0.
                    theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.Window);
                    theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.Window);
                    // The chained assignment gives TabFont and TabSelectedFont the same new Font,
                    // a regular-style copy of SystemInformation.MenuFont. TabSelectedFont is
                    // replaced further down by a bold one, leaving TabFont regular.
                    theme.DocumentWindowTheme.HeaderTheme.TabFont = theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(SystemInformation.MenuFont, FontStyle.Regular);
                    // This brush is assigned again further down with the same value; the later
                    // assignment is the one kept.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));

                    theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;

                    theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
                    theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = -1;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));
                    // ClearTypeGridFit is applied to document tabs here and to captions, footer
                    // tabs and auto-hide tabs below, so every text area of this preset uses the
                    // same TextRenderingHint.
                    theme.DocumentWindowTheme.HeaderTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // This replaces the font shared through the chained assignment above, so only
                    // selected document tabs are bold. The regular Font created there stays on
                    // TabFont.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Bold);

                    // ToolWindow Header
                    theme.ToolWindowTheme.HeaderTheme.GripperStyle = GripperStyle.FourDots;
                    theme.ToolWindowTheme.HeaderTheme.GripperColor = Color.FromArgb(83, 83, 83);
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;
                    // The caption, footer tab and selected footer tab each get their own new
                    // regular MenuFont copy. Unlike document tabs, the selected footer tab is
                    // therefore not bold.
                    theme.ToolWindowTheme.HeaderTheme.CaptionFont = 
                        new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.HeaderTheme.CaptionRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Captions get a flat border on the left, top and right in 47,47,47. The side
                    // flags are assigned twice in this getter with the same value.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;

                    // This gradient passes 0.0f for the two float arguments, where the Office2003
                    // and Accent gradients pass 1.0f. The auto-hide tab gradient below does the
                    // same, with these two colors in reverse order.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                            new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(238, 239, 240),
                                          Color.FromArgb(193, 197, 204) }, true, 0.0f, 0.0f, false, 0, 0);
                    // The selected caption uses the overload with a rectangle but no trailing
                    // arguments, running from 252,164,59 to 254,231,160. Office2007Blue and
                    // Office2007Silver use exactly the same selected caption gradient.
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(252, 164, 59),
                                            Color.FromArgb(254, 231, 160) });

                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));

                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
                    theme.ToolWindowTheme.FooterTheme.TabLeftNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabRightNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    // Unselected footer tabs have a transparent border and a 83,83,83 fill.
                    // Selected ones get the SysMetricsWindow fill and a 47,47,47 border.
                    theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = Color.Transparent;
                    theme.ToolWindowTheme.FooterTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.ToolWindowTheme.FooterTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.Window);
                    theme.ToolWindowTheme.FooterTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));

                    // This ControlText brush is replaced further down in this getter by the 58,0,0
                    // brush, which is the value that ends up in the cache.
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(SystemColors.ControlText);

                    theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(47, 47, 47);
                    // The tool-window body, container and floating-window background all use
                    // 210,213,218. Office2007Blue and Office2007Silver reuse this value for their
                    // container and floating background.
                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));

                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(47, 47, 47);

                    theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));

                    theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
                    theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 2;

                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));
                    theme.ToolWindowTheme.HeaderTheme.CaptionForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));
                    theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    // The tool button back brush that follows still reads
                    // ThemeColorManager.Gradient5, so this part of the preset follows the palette
                    // rather than the fixed RGB values.
                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Office2003;
                    theme.ToolWindowTheme.HeaderTheme.ToolButtonBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));

                    // Tool-window header buttons reuse the Accent1 to Accent6 hot gradient and the
                    // Accent9 to Accent5 pressed gradient, identical to the document header
                    // buttons above.
                    theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                                    new Rectangle(0, 0, 20, 20),
                                    new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    // AutoHide
                    theme.AutoHidePanelTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));
                    theme.AutoHidePanelTheme.TabFlatBorderColor = Color.FromArgb(47, 47, 47);

                    // AutoHide Tabs
                    theme.AutoHidePanelTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), new Color[]
                                { Color.FromArgb(193, 197, 204),
                                  Color.FromArgb(238, 239, 240) }, true, 0.0f, 0.0f, false, 0, 0);
                    theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = Color.FromArgb(47, 47, 47);
                    theme.AutoHidePanelTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Auto-hide tab text matches the caption text settings: 58,0,0, a regular
                    // MenuFont copy and ClearTypeGridFit.
                    theme.AutoHidePanelTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(58, 0, 0));
                    theme.AutoHidePanelTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);

                    // Placeholder
                    theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(83, 83, 83));

                    // FloatingWindow
                    theme.FloatingWindowTheme.HasHeaderSeparator = true;
                    // The floating-window block mirrors Office2003's member by member, with
                    // 47,47,47 in place of Gradient13 and 210,213,218 in place of Gradient12. The
                    // Accent gradients, InactiveCaption and ControlText values are unchanged.
                    theme.FloatingWindowTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));
                    theme.FloatingWindowTheme.BorderWidth = 4;
                    theme.FloatingWindowTheme.ButtonBackBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.FloatingWindowTheme.ButtonBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.ButtonBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonHotBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonHotBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.ButtonHotBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonHotForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonPressedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonPressedBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.ButtonPressedBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonPressedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.CaptionBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.InactiveCaption);
                    theme.FloatingWindowTheme.CaptionBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.CaptionBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9);
                    theme.FloatingWindowTheme.CaptionSelectedForeColor = System.Drawing.SystemColors.ControlText;
                    theme.FloatingWindowTheme.FloatingStyle = FloatingToolWindowStyle.Custom;
                    theme.FloatingWindowTheme.InnerBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.InnerBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.OuterBorderColor = Color.FromArgb(47, 47, 47);
                    theme.FloatingWindowTheme.OuterBorderStyle = PlusBorderStyle.FlatThin;

                    _Office2007Black = (DockTheme)theme.Clone();
                }
                return _Office2007Black;
            }
        }
        #endregion
        #region Office2007 Blue Props
        /// <summary>
        /// Cache for Office2007Blue. As with the other Office2007 caches, the refresh methods only
        /// null it, and the theme is rebuilt on the next read.
        /// </summary>
        private static DockTheme _Office2007Blue;
        /// <summary>
        /// This preset uses fixed RGB values: 191,219,255 for most backgrounds, 101,147,207 for
        /// borders and 21,66,139 for text. Container and floating background are 210,213,218,
        /// shared with Office2007Black. Accent gradients, SysMetricsWindow and Gradient5 still come
        /// from ThemeColorManager at build time.
        /// </summary>
        public static DockTheme Office2007Blue
        {
            get
            {
                if (_Office2007Blue == null)
                {
                    DockTheme theme = new DockTheme();

                    // Splitter
                    theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    // The snap gradients go from the background value 191,219,255 to the border
                    // value 101,147,207.
                    theme.VerticalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.TopToBottom,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(191, 219, 255),
                                       Color.FromArgb(101, 147, 207)}, true, 1.0f, 1.0f, false, 0, 0);

                    theme.HorizontalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.LeftToRight,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(191, 219, 255),
                                       Color.FromArgb(101, 147, 207)}, true, 1.0f, 1.0f, false, 0, 0);

                    // Document Header
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.FlatDoubleNotched;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = Color.FromArgb(191, 219, 255);
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = Color.FromArgb(101, 147, 207);
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    theme.DocumentWindowTheme.HeaderTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    // Document Footer
                    theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    // Unselected tab text and header text use 21,66,139, while the selected tab
                    // text further down uses SystemColors.ControlText.
                    theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    // This follows the font pattern of Office2007Black: both tab fonts first share
                    // one regular MenuFont copy, then the selected font is replaced by a bold one
                    // a few lines down.
                    theme.DocumentWindowTheme.HeaderTheme.TabFont = theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(SystemInformation.MenuFont, FontStyle.Regular);
                    theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(SystemInformation.MenuFont, FontStyle.Bold);

                    theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;

                    theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
                    theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(101, 147, 207);
                    theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(101, 147, 207);
                    theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = -1;

                    // ToolWindow Header
                    theme.ToolWindowTheme.HeaderTheme.GripperStyle = GripperStyle.FourDots;
                    theme.ToolWindowTheme.HeaderTheme.GripperColor = Color.FromArgb(21, 66, 139);
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = Color.Red;

                    // Unselected captions run from 225,238,255 to 180,213,255 with 0.0f for the
                    // two float arguments. As in Office2007Black, the auto-hide tab gradient
                    // further down uses the same pair in reverse order.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                            new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(225, 238, 255),
                                          Color.FromArgb(180, 213, 255) }, true, 0.0f, 0.0f, false, 0, 0);
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(252, 164, 59),
                                            Color.FromArgb(254, 231, 160) });

                    // CaptionSelectedForeBrush is set to the same 21,66,139 brush three times in
                    // this getter. Only the last assignment remains, so an edit must change that
                    // one.
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    theme.ToolWindowTheme.HeaderTheme.CaptionFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);

                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    // The footer follows Office2007Black: FlatTab style, notches of 2, transparent
                    // unselected borders and SysMetricsWindow for the selected tab, with this
                    // preset's RGB values in place of Black's.
                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
                    theme.ToolWindowTheme.FooterTheme.TabLeftNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabRightNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = Color.Transparent;
                    theme.ToolWindowTheme.FooterTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor = Color.FromArgb(101, 147, 207);
                    theme.ToolWindowTheme.FooterTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    theme.ToolWindowTheme.FooterTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));

                    // Tool-window bodies here are bordered on the left and right only. Office2003,
                    // Office2007Black, Office2007Silver and FromFactory also include the top side.
                    theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(101, 147, 207);
                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(101, 147, 207);

                    theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
                    theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 2;

                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = Color.FromArgb(101, 147, 207);
                    // This document-tab setting sits among the tool-window lines. It gives
                    // document tabs the ClearTypeGridFit hint used for the rest of this preset's
                    // text.
                    theme.DocumentWindowTheme.HeaderTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    theme.ToolWindowTheme.HeaderTheme.CaptionForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    // Only this preset and Office2007Silver set the tool-window header ForeBrush,
                    // here to the text value 21,66,139.
                    theme.ToolWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));
                    theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Office2003;
                    // The tool button background reads ThemeColorManager.Gradient5 rather than an
                    // RGB value, so it follows the palette in effect when the theme is built.
                    theme.ToolWindowTheme.HeaderTheme.ToolButtonBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // The container uses 210,213,218, the Office2007Black body color, instead of
                    // this preset's 191,219,255 background.
                    theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));

                    theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                                    new Rectangle(0, 0, 20, 20),
                                    new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    // AutoHide
                    theme.AutoHidePanelTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));
                    theme.AutoHidePanelTheme.TabFlatBorderColor = Color.FromArgb(101, 147, 207);

                    // AutoHide Tabs
                    theme.AutoHidePanelTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), new Color[]
                                { Color.FromArgb(180, 213, 255),
                                  Color.FromArgb(225, 238, 255) }, true, 0.0f, 0.0f, false, 0, 0);
                    theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.AutoHidePanelTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = Color.FromArgb(101, 147, 207);
                    // Auto-hide tab text uses the 21,66,139 text value, together with a regular
                    // MenuFont copy and ClearTypeGridFit set a few lines above.
                    theme.AutoHidePanelTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(21, 66, 139));

                    // Placeholder
                    theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(191, 219, 255));

                    // FloatingWindow
                    theme.FloatingWindowTheme.HasHeaderSeparator = true;
                    // The floating-window block matches Office2007Black's, except that every
                    // border color is 101,147,207.
                    theme.FloatingWindowTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));
                    theme.FloatingWindowTheme.BorderWidth = 4;
                    theme.FloatingWindowTheme.ButtonBackBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.FloatingWindowTheme.ButtonBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.ButtonBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonHotBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonHotBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.ButtonHotBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonHotForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonPressedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonPressedBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.ButtonPressedBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonPressedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.CaptionBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.InactiveCaption);
                    theme.FloatingWindowTheme.CaptionBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.CaptionBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9);
                    theme.FloatingWindowTheme.CaptionSelectedForeColor = System.Drawing.SystemColors.ControlText;
                    theme.FloatingWindowTheme.FloatingStyle = FloatingToolWindowStyle.Custom;
                    theme.FloatingWindowTheme.InnerBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.InnerBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.OuterBorderColor = Color.FromArgb(101, 147, 207);
                    theme.FloatingWindowTheme.OuterBorderStyle = PlusBorderStyle.FlatThin;

                    _Office2007Blue = (DockTheme)theme.Clone();
                }
                return _Office2007Blue;
            }
        }
        #endregion
        #region Office2007 Silver Props
        /// <summary>
        /// Cache for Office2007Silver. Like the other two Office2007 caches, the refresh methods
        /// clear it without an immediate rebuild.
        /// </summary>
        private static DockTheme _Office2007Silver;
        /// <summary>
        /// This preset has the same structure as Office2007Blue, using 208,212,221 for backgrounds,
        /// 111,112,116 for borders and 76,83,92 for text. The tool-window body is bordered left,
        /// top and right as in Office2007Black, and container and floating background are again
        /// 210,213,218.
        /// </summary>
        public static DockTheme Office2007Silver
        {
            get
            {
                if (_Office2007Silver == null)
                {
                    DockTheme theme = new DockTheme();

                    // Splitter
                    theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    // The snap gradient ends in 101,147,207, the Office2007Blue border value,
                    // rather than this preset's 111,112,116 border color.
                    theme.VerticalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.TopToBottom,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(208, 212, 221),
                                       Color.FromArgb(101, 147, 207)}, true, 1.0f, 1.0f, false, 0, 0);

                    theme.HorizontalSplitterTheme.SnapBrush =
                        new Pelmero.Drawing.BrushEx(
                        Pelmero.Drawing.BrushGradientMode.LeftToRight,
                        new Rectangle(0, 0, 5, 30),
                        new Color[]{    
                                       Color.FromArgb(208, 212, 221),
                                       Color.FromArgb(101, 147, 207)}, true, 1.0f, 1.0f, false, 0, 0);

                    // Document Header
                    theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.FlatDoubleNotched;
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = Color.FromArgb(208, 212, 221);
                    // The selected tab border, body border and button borders all use 111,112,116.
                    // Unselected tab borders use the background value 208,212,221.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    theme.DocumentWindowTheme.HeaderTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    // Document Footer
                    theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.DocumentWindowTheme.HeaderTheme.TabFont = theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(SystemInformation.MenuFont, FontStyle.Regular);
                    theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    // As in the other two Office2007 presets, only the selected document tab font
                    // is bold. TabFont keeps the regular copy from the chained assignment.
                    theme.DocumentWindowTheme.HeaderTheme.TabSelectedFont = new Font(SystemInformation.MenuFont, FontStyle.Bold);

                    theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;

                    theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
                    theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;

                    theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
                    theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9, Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.DocumentWindowTheme.HeaderTheme.TabSpacing = -1;

                    // ToolWindow Header
                    theme.ToolWindowTheme.HeaderTheme.GripperStyle = GripperStyle.FourDots;
                    theme.ToolWindowTheme.HeaderTheme.GripperColor = Color.FromArgb(76, 83, 92);
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;
                    theme.ToolWindowTheme.HeaderTheme.CaptionRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;

                    // Unselected captions run from 245,246,247 to 221,225,231 with 0.0f float
                    // arguments. The auto-hide tabs reuse this pair in reverse order.
                    theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                            new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(245, 246, 247),
                                          Color.FromArgb(221, 225, 231) }, true, 0.0f, 0.0f, false, 0, 0);
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Color.FromArgb(252, 164, 59),
                                            Color.FromArgb(254, 231, 160) });

                    // The 76,83,92 selected caption text brush is assigned three times in this
                    // getter; the last assignment is the one cached.
                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.ToolWindowTheme.HeaderTheme.CaptionFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);

                    theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
                    theme.ToolWindowTheme.FooterTheme.TabLeftNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabRightNotch = 2;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.SysMetricsWindow);
                    theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = Color.Transparent;
                    theme.ToolWindowTheme.FooterTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.ToolWindowTheme.FooterTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.ToolWindowTheme.FooterTheme.TabSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));

                    theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    theme.ToolWindowTheme.BodyTheme.FlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = Color.FromArgb(111, 112, 116);

                    theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
                    theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 2;

                    theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
                    // As in Office2007Blue, document tabs get ClearTypeGridFit here, among the
                    // tool-window settings.
                    theme.DocumentWindowTheme.HeaderTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.ToolWindowTheme.HeaderTheme.CaptionForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.ToolWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));
                    theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Office2003;
                    theme.ToolWindowTheme.HeaderTheme.ToolButtonBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient5);

                    // The container back color is 210,213,218, as in the other two Office2007
                    // presets.
                    theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));

                    theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);

                    theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush =
                        new Pelmero.Drawing.BrushEx(
                                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                                    new Rectangle(0, 0, 20, 20),
                                    new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

                    // AutoHide
                    theme.AutoHidePanelTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));
                    theme.AutoHidePanelTheme.TabFlatBorderColor = Color.FromArgb(111, 112, 116);

                    // AutoHide Tabs
                    theme.AutoHidePanelTheme.TabBackBrush =
                        new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20), new Color[]
                                { Color.FromArgb(221, 225, 231),
                                  Color.FromArgb(245, 246, 247) }, true, 0.0f, 0.0f, false, 0, 0);
                    theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.TabFont = new Font(System.Windows.Forms.SystemInformation.MenuFont, FontStyle.Regular);
                    theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
                    theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = Color.FromArgb(111, 112, 116);
                    theme.AutoHidePanelTheme.TabRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    theme.AutoHidePanelTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(76, 83, 92));

                    // Placeholder
                    theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(208, 212, 221));

                    // FloatingWindow
                    theme.FloatingWindowTheme.HasHeaderSeparator = true;
                    // The floating-window block is the Office2007Blue one, with 111,112,116 as
                    // every border color.
                    theme.FloatingWindowTheme.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(210, 213, 218));
                    theme.FloatingWindowTheme.BorderWidth = 4;
                    theme.FloatingWindowTheme.ButtonBackBrush = new Pelmero.Drawing.BrushEx(Color.Transparent);
                    theme.FloatingWindowTheme.ButtonBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.ButtonBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonHotBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent1,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent6}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonHotBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.ButtonHotBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonHotForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.ButtonPressedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9,
                                            Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent5}, true, 1.0f, 1.0f, false, 0, 0);
                    theme.FloatingWindowTheme.ButtonPressedBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.ButtonPressedBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.ButtonPressedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
                    theme.FloatingWindowTheme.CaptionBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.InactiveCaption);
                    theme.FloatingWindowTheme.CaptionBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.CaptionBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Accent9);
                    theme.FloatingWindowTheme.CaptionSelectedForeColor = System.Drawing.SystemColors.ControlText;
                    theme.FloatingWindowTheme.FloatingStyle = FloatingToolWindowStyle.Custom;
                    theme.FloatingWindowTheme.InnerBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.InnerBorderStyle = PlusBorderStyle.FlatThin;
                    theme.FloatingWindowTheme.OuterBorderColor = Color.FromArgb(111, 112, 116);
                    theme.FloatingWindowTheme.OuterBorderStyle = PlusBorderStyle.FlatThin;

                    _Office2007Silver = (DockTheme)theme.Clone();
                }
                return _Office2007Silver;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the presets so those that read ThemeColorManager or SystemColors pick up the
        /// current values. Each cache is set to null. For the first four, the property is then read
        /// inside GC.KeepAlive, which serves only to evaluate the getter, so those builds happen
        /// now rather than on first use.
        /// </summary>
        public static void RefreshThemes()
        {
            // Office2003 is rebuilt from the static ThemeColorManager values, which also discards
            // any substitute TryThemeRefresh stored earlier. Whidbey, two lines down, is rebuilt
            // the same way.
            _Office2003 = null; GC.KeepAlive(Office2003);
            _VisualStudioIde = null; GC.KeepAlive(VisualStudioIde);
            _Whidbey = null; GC.KeepAlive(Whidbey);
            // XPTabs is cleared only after Whidbey has been rebuilt, because its getter clones
            // Whidbey. Reversing these lines would base XPTabs on the previous Whidbey value.
            _XPTabs = null; GC.KeepAlive(XPTabs);
            // The fields, now null, are passed to GC.KeepAlive instead of the properties. These
            // three presets are therefore not built during this call; each is built on its next
            // property read.
            _Office2007Black = null; GC.KeepAlive(_Office2007Black);
            _Office2007Blue = null; GC.KeepAlive(_Office2007Blue);
            _Office2007Silver = null; GC.KeepAlive(_Office2007Silver);
        }

        /// <summary>
        /// Rebuilds the caches to match the ThemeManager state and a DefaultTheme choice. When the
        /// check passes, it defers entirely to RefreshThemes. Otherwise it rebuilds VisualStudioIde
        /// and replaces Office2003 and Whidbey with VisualStudioIde copies or ThemeFactory-built
        /// themes. It then rebuilds XPTabs on top of the new Whidbey and clears the Office2007
        /// caches for a lazy rebuild.
        /// </summary>
        internal static void TryThemeRefresh(DefaultTheme theme)
        {
            // Both ThemeManager flags must be true. A themed OS whose theme is not active takes
            // the path below.
            bool hasVisualStyles = Pelmero.Drawing.UI.XPThemes.ThemeManager.IsThemedOs && Pelmero.Drawing.UI.XPThemes.ThemeManager.IsThemeActive;
            if (hasVisualStyles)
            {
                // RefreshThemes rebuilds every preset from its own getter, dropping any Office2003
                // or Whidbey substitute from an earlier call. The theme argument is not used on
                // this path.
                RefreshThemes();
                return;
            }
            // VisualStudioIde is rebuilt before the branch below, so the clones taken from it
            // reflect the current state rather than an older cached theme.
            _VisualStudioIde = null; GC.KeepAlive(VisualStudioIde);

            // Both fields are nulled and then reassigned on either branch. After this method
            // neither holds the result of its own getter, and those getters run again only once
            // RefreshThemes clears the fields.
            _Office2003 = null;
            _Whidbey = null;
            // For DefaultTheme.Office2003, both presets become separate clones of the plain
            // VisualStudioIde theme instead of being built from factory colors.
            if (theme == DefaultTheme.Office2003)
            {
                _Office2003 = (DockTheme)VisualStudioIde.Clone();
                _Whidbey = (DockTheme)VisualStudioIde.Clone();                
            }
            else
            {
                //Get ThemeFactory by the theme recieved here and use it to fill the 2 themes
                Pelmero.Drawing.UI.XPThemes.ThemeFactory tf = new Pelmero.Drawing.UI.XPThemes.ThemeFactory();
                // LoadTheme must run before FromFactory, which reads the factory's Gradient,
                // Accent and SysMetricsWindow properties.
                tf.LoadTheme(theme);
                // FromFactory is called twice, so Office2003 and Whidbey get two separately built
                // DockTheme objects from the same factory rather than one shared instance.
                _Office2003 = FromFactory(tf);
                // On either branch, Whidbey now holds a substitute. The XPTabs rebuild that
                // follows clones that substitute and applies its XP tab changes on top of it.
                _Whidbey = FromFactory(tf);
            }

            //XP Tabs
            _XPTabs = null; GC.KeepAlive(XPTabs);

            //Office2007
            _Office2007Black = null; GC.KeepAlive(_Office2007Black);
            // As in RefreshThemes, the null fields rather than the properties go to GC.KeepAlive,
            // so the Office2007 presets are rebuilt on their next read.
            _Office2007Blue = null; GC.KeepAlive(_Office2007Blue);
            _Office2007Silver = null; GC.KeepAlive(_Office2007Silver);
        }

        /// <summary>
        /// This overload creates a ThemeFactory, loads the requested DefaultTheme into it and
        /// builds through the other overload. It returns a new theme on each call and touches no
        /// cache.
        /// </summary>
        internal static DockTheme FromFactory(DefaultTheme theme)
        {
            Pelmero.Drawing.UI.XPThemes.ThemeFactory tf = new Pelmero.Drawing.UI.XPThemes.ThemeFactory();
            tf.LoadTheme(theme);
            return FromFactory(tf);
        }

        /// <summary>
        /// Builds a theme from a ThemeFactory's colors, with most settings matching the Office2003
        /// getter and factory properties in place of the static ThemeColorManager ones. LoadTheme
        /// must have been called on the factory first. Nothing is cached here; every call returns a
        /// new cloned theme.
        /// </summary>
        internal static DockTheme FromFactory(Pelmero.Drawing.UI.XPThemes.ThemeFactory factory )
        {
            // No snap brush, floating-window, gripper, toolbar or TabSelectedFlatBorderColor
            // setting is made in this method, so those members keep their DockTheme defaults.
            DockTheme theme = new DockTheme();
            theme.VerticalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.HorizontalSplitterTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);

            theme.DocumentWindowTheme.HeaderTheme.TabStyle = DockDocumentTabStyle.FlatDoubleNotched;
            theme.DocumentWindowTheme.HeaderTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(factory.SysMetricsWindow);
            theme.DocumentWindowTheme.HeaderTheme.TabFlatBorderColor = factory.Gradient13;
            theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.DocumentWindowTheme.HeaderTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);

            // Document Footer
            theme.DocumentWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);

            theme.DocumentWindowTheme.HeaderTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
            theme.DocumentWindowTheme.HeaderTheme.ForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);

            theme.DocumentWindowTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Adjust;
            theme.DocumentWindowTheme.HeaderTheme.Edges.Top = 2;
            theme.DocumentWindowTheme.HeaderTheme.Edges.Bottom = 0;
            theme.DocumentWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            theme.DocumentWindowTheme.BodyTheme.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            theme.DocumentWindowTheme.BodyTheme.FlatBorderColor = factory.Gradient13;
            theme.DocumentWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.SysMetricsWindow);
            theme.DocumentWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            theme.DocumentWindowTheme.HeaderTheme.ButtonFlatBorderColor = factory.Gradient13;
            // The header BackBrush is assigned a second time with the same Gradient5 value; the
            // later brush is the one kept.
            theme.DocumentWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.DocumentWindowTheme.HeaderTheme.ButtonHotBrush =
                new Pelmero.Drawing.BrushEx(
                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20),
                    new Color[] { factory.Accent1, factory.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);
            theme.DocumentWindowTheme.HeaderTheme.ButtonPressedBrush =
                new Pelmero.Drawing.BrushEx(
                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20),
                    new Color[] { factory.Accent9, factory.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);

            // Caption padding, border style and gradients follow the Office2003 getter. Unselected
            // captions use factory.Gradient1 to Gradient9, and selected captions Accent1 to
            // Accent9.
            theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.All = 0;
            theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Left = 0;
            theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding.Right = 0;
            theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Adjust;
            theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush =
                    new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20),
                    new Color[] { factory.Gradient1,
                                    factory.Gradient9 }, true, 1.0f, 1.0f, false, 0, 0);
            theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20),
                    new Color[] { factory.Accent1,
                                    factory.Accent9 }, true, 1.0f, 1.0f, false, 0, 0);
            theme.ToolWindowTheme.FooterTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.ToolWindowTheme.FooterTheme.FooterStyle = ToolWindowFooterStyle.FlatTab;
            theme.ToolWindowTheme.FooterTheme.TabSelectedBackBrush = new Pelmero.Drawing.BrushEx(factory.SysMetricsWindow);
            // Unselected footer tabs get a Gradient13 border here, where the Office2003 getter
            // uses Color.Transparent.
            theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor = factory.Gradient13;
            theme.ToolWindowTheme.FooterTheme.TabBackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.ToolWindowTheme.FooterTheme.TabForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
            theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.ControlText);
            theme.ToolWindowTheme.BodyTheme.Border3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            theme.ToolWindowTheme.BodyTheme.FlatBorderColor = factory.Gradient13;
            theme.ToolWindowTheme.BodyTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor = factory.Gradient13;
            theme.ToolWindowTheme.HeaderTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.ToolWindowTheme.FooterTheme.Edges.Top = 0;
            // The footer edge pair is 0 and 0 here, while the Office2003 getter uses 0 on top and
            // 2 below.
            theme.ToolWindowTheme.FooterTheme.Edges.Bottom = 0;
            theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor = factory.Gradient13;
            theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            theme.ContainerTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush =
                new Pelmero.Drawing.BrushEx(
                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20),
                    new Color[] { factory.Accent1,
                                    factory.Accent6 }, true, 1.0f, 1.0f, false, 0, 0);
            theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush =
                new Pelmero.Drawing.BrushEx(
                            Pelmero.Drawing.BrushGradientMode.LeftToRight,
                            new Rectangle(0, 0, 20, 20),
                            new Color[] { factory.Accent9,
                                    factory.Accent5 }, true, 1.0f, 1.0f, false, 0, 0);
            theme.AutoHidePanelTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            theme.AutoHidePanelTheme.TabFlatBorderColor = Pelmero.Drawing.UI.XPThemes.ThemeColorManager.Gradient11;
            theme.AutoHidePanelTheme.TabBackBrush =
                new Pelmero.Drawing.BrushEx(
                    Pelmero.Drawing.BrushGradientMode.LeftToRight,
                    new Rectangle(0, 0, 20, 20), new Color[]
                        { factory.Gradient5,
                                  factory.Gradient1}, true, 1.0f, 1.0f, false, 0, 0);
            theme.AutoHidePanelTheme.TabBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            theme.AutoHidePanelTheme.FloatPanelBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            // The float panel border uses factory.Gradient11. The auto-hide tab gradient just
            // above runs from factory Gradient5 to Gradient1, as in Office2003.
            theme.AutoHidePanelTheme.FloatPanelFlatBorderColor = factory.Gradient11;
            theme.PlaceholderTheme.BackBrush = new Pelmero.Drawing.BrushEx(factory.Gradient5);
            // The returned value is a clone of the filled theme. TryThemeRefresh stores it
            // directly in a cache field.
            return (DockTheme)theme.Clone();
        }
    }
}
