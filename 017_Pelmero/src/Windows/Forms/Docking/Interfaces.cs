using System;
using System.Drawing;
using Pelmero.Collections;
using Pelmero.Windows.Forms.Docking.Theme;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>Provides the status of a docked page.</summary>
	public interface IDockPage
	{
		/// <summary>Gets the status of the page.</summary>
		PageStatus PageStatus { get; }

		/// <summary>Occurs when the <see cref="PageStatus"/> has changed.</summary>
		event EventHandler PageStatusChanged;

		/// <summary>Raises the <see cref="PageStatusChanged"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		void OnPageStatusChanged(EventArgs e);
	}

	/// <summary>Provides a tool bar with tool buttons.</summary>
	public interface IDockToolBarProvider
	{
		/// <summary>Gets the tool bar.</summary>
		DockPanelToolBar ToolBar { get; }

		/// <summary>Gets the tool buttons.</summary>
		DockPanelToolButtonCollection ToolButtons { get; }

		/// <summary>Raises the <see cref="ToolButtonAction"/> event.</summary>
		/// <param name="e">The event arguments.</param>
		void RaiseToolButtonAction(DockPanelToolBarEventArgs e);

		/// <summary>Occurs when a tool button action is executed.</summary>
		event DockPanelToolBarEventHandler ToolButtonAction;
	}

	/// <summary>Provides notification when a list has changed.</summary>
	public interface IListChanged
	{
		/// <summary>Gets or sets whether events are suspended.</summary>
		bool SuspendEvents { get; set; }

		/// <summary>Raises the <see cref="ListChanged"/> event.</summary>
		void OnListChanged();

		/// <summary>Occurs when the list has changed.</summary>
		event EventHandler ListChanged;
	}

	/// <summary>Provides handling of mouse hook messages.</summary>
	public interface IMouseHookUser
	{
		/// <summary>Handles a mouse hook message.</summary>
		/// <param name="code">The hook code.</param>
		/// <param name="mainParameter">The main message parameter.</param>
		/// <param name="additionalParameter">The additional message parameter.</param>
		/// <param name="point">The mouse position.</param>
		/// <param name="extraInfo">The extra information.</param>
		/// <returns>True if the message was handled, otherwise false.</returns>
		bool MouseHookProc(int code, int mainParameter, int additionalParameter, Point point, int extraInfo);
	}

	/// <summary>Provides theme support of an element.</summary>
	public interface IThemed
	{
		/// <summary>Gets whether the element is themed.</summary>
		bool IsThemed { get; }

		/// <summary>Gets or sets whether the theme is enabled.</summary>
		bool ThemeEnabled { get; set; }

		/// <summary>Gets the theme of the element.</summary>
		DockTheme Theme { get; }
	}
}
