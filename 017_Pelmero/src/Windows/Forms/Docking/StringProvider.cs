using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Provide the localized string to show in Docking User Interface
	/// </summary>
	public class StringProvider
	{
		/// <summary>
		/// The private constructor keeps this class from being instantiated, so every member is
		/// reached statically.
		/// </summary>
		private StringProvider()
		{
		}

		/// <summary>
		/// Strip all '&amp;' char from the string to return a string to show on a tooltip or a message
		/// </summary>
		public static string StripKeyHint( string str )
		{
			// Removes every ampersand, including a doubled "&&" that a menu would show as one
			// literal ampersand, so "Doc&kable" becomes "Dockable". A null argument throws before
			// Replace is called.
			return str.Replace("&", "");
		}

		/// <summary>
		/// String resource for menu command "Dockable"
		/// </summary>
		public static string Dockable	= "Doc&kable";
		/// <summary>
		/// String resource for menu command "Hide"
		/// </summary>
		public static string Hide		= "&Hide";
		/// <summary>
		/// String resource for menu command "Floating"
		/// </summary>
		public static string Floating	= "&Floating";
		/// <summary>
		/// String resource for menu command "AutoHide"
		/// </summary>
		public static string AutoHide	= "&Auto Hide";
		/// <summary>
		/// String resource for tooltip of the system menu button
		/// </summary>
		public static string Menu		= "Menu";
		/// <summary>
		/// String resource for tooltip of the collapse button
		/// </summary>
		public static string Collapse	= "Collapse";
		/// <summary>
		/// String resource for tooltip of the expand button
		/// </summary>
		public static string Expand		= "Expand";
		/// <summary>
		/// String resource for tooltip of the close button
		/// </summary>
		public static string Close		= "Close";

		/// <summary>
		/// String resource for menu command "New Horizontal Tab Group"
		/// </summary>
		public static string NewHorizontalTabGroup	= "New &Horizontal Tab Group";
		/// <summary>
		/// String resource for menu command "New Vertical Tab Group"
		/// </summary>
		public static string NewVerticalTabGroup	= "New &Vertical Tab Group";
		/// <summary>
		/// String resource for menu command "Move to the Next Tab Group"
		/// </summary>
		public static string MoveToTheNextTabGroup	= "Move to the &Next Tab Group";
		/// <summary>
		/// String resource for menu command "Move to the Previous Tab Group"
		/// </summary>
		public static string MoveToThePreviousTabGroup = "Move to the &Previous Tab Group";
		/// <summary>
		/// String resource for menu command "Switch to MDI Windows"
		/// </summary>
		public static string SwitchToMDIWindows		= "&Switch to MDI Windows";

		/// <summary>
		/// String resource for menu command "Maximize"
		/// </summary>
		public static string Maximize	= "Ma&ximize";
		/// <summary>
		/// String resource for menu command "Restore"
		/// </summary>
		public static string Restore	= "&Restore";
		/// <summary>
		/// String resource for menu command "Minimize"
		/// </summary>
		public static string Minimize	= "Mi&nimize";

		/// <summary>
		/// String resource for menu command "Cascade Windows"
		/// </summary>
		public static string CascadeWindows		= "&Cascade Windows";
		/// <summary>
		/// String resource for menu command "Tile Horizontally"
		/// </summary>
		public static string TileHorizontally	= "Tile &Horizontally";
		/// <summary>
		/// String resource for menu command "Tile Vertically"
		/// </summary>
		public static string TileVertically		= "Tile &Vertically";
		/// <summary>
		/// String resource for menu command "Switch to Tabbed MDI"
		/// </summary>
		public static string SwitchToTabbedMDI	= "&Switch to TabbedMDI";

		/// <summary>
		/// String resource for menu command "Cancel"
		/// </summary>
		public static string Cancel		= "Canc&el";

		/// <summary>
		/// String resource for tooltip "Move tab to this tab group"
		/// </summary>
		public static string MoveTabToThisTabGroup	= "&Move tab to this tab group";

		/// <summary>
		/// String resource for tooltip "Cancel Move"
		/// </summary>
		public static string CancelMove	= "&Cancel Move";
	}
}
