using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Records what borders a docked window on each of its four sides: another window or a
	/// margin of the model. Built by <see cref="DockModelTreeNode.MapNeighbors"/>; callers may
	/// fill a free side with a window that left earlier.
	/// </summary>
	public class DockContentNeighbor
	{
		#region Variables

		private DockNeighbor topNeighbor = new DockNeighbor();
		private DockNeighbor bottomNeighbor = new DockNeighbor();
		private DockNeighbor leftNeighbor = new DockNeighbor();
		private DockNeighbor rightNeighbor = new DockNeighbor();

		#endregion

		#region Constructor

		/// <summary>
		/// All four sides start with no neighbour.
		/// </summary>
		public DockContentNeighbor()
		{
		}

		#endregion

		#region Neighbours

		/// <summary>
		/// Gets the neighbour above the window.
		/// </summary>
		public DockNeighbor TopNeighbor
		{
			get { return topNeighbor; }
		}

		/// <summary>
		/// Gets the neighbour below the window.
		/// </summary>
		public DockNeighbor BottomNeighbor
		{
			get { return bottomNeighbor; }
		}

		/// <summary>
		/// Gets the neighbour left of the window.
		/// </summary>
		public DockNeighbor LeftNeighbor
		{
			get { return leftNeighbor; }
		}

		/// <summary>
		/// Gets the neighbour right of the window.
		/// </summary>
		public DockNeighbor RightNeighbor
		{
			get { return rightNeighbor; }
		}

		/// <summary>
		/// Gets a value indicating whether a window lies above.
		/// </summary>
		public bool HasTopContent
		{
			get { return topNeighbor.Type == NeighborType.Content; }
		}

		/// <summary>
		/// Gets a value indicating whether a window lies below.
		/// </summary>
		public bool HasBottomContent
		{
			get { return bottomNeighbor.Type == NeighborType.Content; }
		}

		/// <summary>
		/// Gets a value indicating whether a window lies to the left.
		/// </summary>
		public bool HasLeftContent
		{
			get { return leftNeighbor.Type == NeighborType.Content; }
		}

		/// <summary>
		/// Gets a value indicating whether a window lies to the right.
		/// </summary>
		public bool HasRightContent
		{
			get { return rightNeighbor.Type == NeighborType.Content; }
		}

		#endregion

		#region Position in the model

		/// <summary>
		/// Gets a value indicating whether the window touches the top margin of the model.
		/// </summary>
		public bool IsTop
		{
			get { return topNeighbor.Margin == MarginNeighbor.TopMargin; }
		}

		/// <summary>
		/// Gets a value indicating whether the window touches the bottom margin of the model.
		/// </summary>
		public bool IsBottom
		{
			get { return bottomNeighbor.Margin == MarginNeighbor.BottomMargin; }
		}

		/// <summary>
		/// Gets a value indicating whether the window touches the left margin of the model.
		/// </summary>
		public bool IsLeft
		{
			get { return leftNeighbor.Margin == MarginNeighbor.LeftMargin; }
		}

		/// <summary>
		/// Gets a value indicating whether the window touches the right margin of the model.
		/// </summary>
		public bool IsRight
		{
			get { return rightNeighbor.Margin == MarginNeighbor.RightMargin; }
		}

		/// <summary>
		/// Gets a value indicating whether the window sits in the top left corner.
		/// </summary>
		public bool IsTopLeft
		{
			get { return IsTop && IsLeft; }
		}

		/// <summary>
		/// Gets a value indicating whether the window sits in the top right corner.
		/// </summary>
		public bool IsTopRight
		{
			get { return IsTop && IsRight; }
		}

		/// <summary>
		/// Gets a value indicating whether the window sits in the bottom left corner.
		/// </summary>
		public bool IsBottomLeft
		{
			get { return IsBottom && IsLeft; }
		}

		/// <summary>
		/// Gets a value indicating whether the window sits in the bottom right corner.
		/// </summary>
		public bool IsBottomRight
		{
			get { return IsBottom && IsRight; }
		}

		/// <summary>
		/// Gets a value indicating whether the window spans the whole top edge of the model.
		/// </summary>
		public bool IsTopDocked
		{
			get { return IsTop && IsLeft && IsRight; }
		}

		/// <summary>
		/// Gets a value indicating whether the window spans the whole bottom edge of the model.
		/// </summary>
		public bool IsBottomDocked
		{
			get { return IsBottom && IsLeft && IsRight; }
		}

		/// <summary>
		/// Gets a value indicating whether the window spans the whole left edge of the model.
		/// </summary>
		public bool IsLeftDocked
		{
			get { return IsLeft && IsTop && IsBottom; }
		}

		/// <summary>
		/// Gets a value indicating whether the window spans the whole right edge of the model.
		/// </summary>
		public bool IsRightDocked
		{
			get { return IsRight && IsTop && IsBottom; }
		}

		#endregion
	}
}
