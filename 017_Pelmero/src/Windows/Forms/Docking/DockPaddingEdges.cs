using System;
using System.ComponentModel;
using System.Drawing.Design;

using Pelmero.ComponentModel;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The padding of the four edges of a docking part; owners repaint on
	/// <see cref="PropertyChanged"/>.
	/// </summary>
	[TypeConverter(typeof(DockPaddingEdgesConverter))]
	[Editor(typeof(DockPaddingEdgesTypeEditor), typeof(UITypeEditor))]
	public class DockPaddingEdges
	{
		#region Variables

		private int top;
		private int left;
		private int bottom;
		private int right;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when an edge changes.
		/// </summary>
		public event ExtendedListChangedEventHandler PropertyChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a padding of zero on every edge.
		/// </summary>
		public DockPaddingEdges()
		{
		}

		/// <summary>
		/// Creates a padding with the given edges, in the order the designer writes them.
		/// </summary>
		public DockPaddingEdges(int top, int left, int bottom, int right)
		{
			this.top = top;
			this.left = left;
			this.bottom = bottom;
			this.right = right;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the top padding.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int Top
		{
			get { return top; }
			set
			{
				if (top != value)
				{
					top = value;
					OnPropertyChanged("Top");
				}
			}
		}

		/// <summary>
		/// Gets or sets the left padding.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int Left
		{
			get { return left; }
			set
			{
				if (left != value)
				{
					left = value;
					OnPropertyChanged("Left");
				}
			}
		}

		/// <summary>
		/// Gets or sets the bottom padding.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int Bottom
		{
			get { return bottom; }
			set
			{
				if (bottom != value)
				{
					bottom = value;
					OnPropertyChanged("Bottom");
				}
			}
		}

		/// <summary>
		/// Gets or sets the right padding.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int Right
		{
			get { return right; }
			set
			{
				if (right != value)
				{
					right = value;
					OnPropertyChanged("Right");
				}
			}
		}

		/// <summary>
		/// Gets or sets the padding of all edges; reads -1 while the edges differ.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int All
		{
			get
			{
				if (top == left && top == bottom && top == right)
				{
					return top;
				}
				return -1;
			}
			set
			{
				if (top != value || left != value || bottom != value || right != value)
				{
					top = value;
					left = value;
					bottom = value;
					right = value;
					OnPropertyChanged("All");
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> for the named edge.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new ExtendedListChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Compares the four edges with those of another padding.
		/// </summary>
		public bool Equals(DockPaddingEdges other)
		{
			if (other == null)
			{
				return false;
			}
			return top == other.top && left == other.left && bottom == other.bottom && right == other.right;
		}

		/// <summary>
		/// Compares the four edges with those of another padding.
		/// </summary>
		public override bool Equals(object obj)
		{
			return Equals(obj as DockPaddingEdges);
		}

		/// <summary>
		/// Returns a hash code built from the four edges.
		/// </summary>
		public override int GetHashCode()
		{
			return top ^ (left << 8) ^ (bottom << 16) ^ (right << 24);
		}

		#endregion
	}
}
