using System.Windows.Forms;
using Pelmero;

namespace Pelmero.Windows.Forms.Docking
{
  /// <summary>
  /// Signature for handlers that run before a panel closes.
  /// </summary>
  public delegate void BeforeCloseEventHandler(object sender, CloseRequestArgs e);

  /// <summary>
  /// Describes how an entry is laid out: nothing, a main area only, or split one way.
  /// </summary>
  public enum DockEntryType
  {
    Empty,
    MainOnly,
    Horizontal,
    Vertical    
  }

  public enum DockPanelType
  {
    Document,
    ToolWindow
  }

  public enum DockContainerSplit
  {
    Vertical,
    Horizontal,
    None
  }

  /// <summary>
  /// The edge or corner of a target at which a panel is docked.
  /// </summary>
  public enum DockEntryMode
  {
    Top,
    Bottom,
    Left,
    Right,
    TopLeft,
    BottomLeft,
    TopRight,
    BottomRight
  }

  /// <summary>
  /// Step codes for a docking layout script; each comment names the operation the code stands for,
  /// and V1 and R1 have the same description.
  /// </summary>
  public enum DockScriptTokens
  {
      S1, //Source Startup Dock
      S2, //ShowToolWindow
      S3, //ShowToolWindow::AutoHide = false
      S4, //ShowToolWindow::Active = false
      S5, //ShowToolWindow::Dock = false
      S6, //ShowToolWindow::Close = false
      A1, //Add Document
      A2, //Add Document::to DockPanel
      A3, //Add Document::to DockContainer
      A4, //Add Document::to destination::in splitter
      A5, //Add Document::to destination::in RowSelector
      A6, //Add Document::to destination::in RowSelector::in splitter
      E1, //Add Entry::Using DockEntryMode
      E2, //Add Entry::Result Vertical
      E3, //Add Entry::Result Horizontal
      V1, //Add DockSelector::Using DockContainerSplit
      V2, //Add Column
      V3, //Add Column::to DockContainer::over newly created DockContainer
      R1, //Add DockSelector::Using DockContainerSplit
      R2, //Add Row
      R3, //Add Row::with main DockContainer
      R4, //UseFullRow
      R5, //Add Row::with main DockContainer::NodeConfiguration->
          //SplitParentContainer
      R6, //Add Row::with main DockContainer::NodeConfiguration->
          //UseParentDockContainer
      R7, //Add Row::with main DockContainer::NodeConfiguration->
          //NewParentContainer
      R8, //Add Row::with second DockContainer
      /// <summary>
      /// RA follows R9 so the row codes stay two characters long.
      /// </summary>
      R9, //Add Row::with second DockContainer::NodeConfiguration->
          //SplitParentContainer
      RA, //Add Row::with second DockContainer::NodeConfiguration->
          //UseParentDockContainer
      C1, //AddDockSpace
      C2, //Add DockCloseRect
  }
}
