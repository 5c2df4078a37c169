namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// Represents a path to a DockModelNode object (for internal use).
    /// </summary>
    public class DockModelNodePath
    {
        /// <summary>
        /// Each path step holds one tree node and links to the step above it, so a full path is
        /// followed from a leaf upward through Parent until Parent is null.
        /// </summary>
        DockModelTreeNode node;
        DockModelNodePath parent;

        public DockModelNodePath()
        {}

        /// <summary>
        /// Gets or sets the <see cref="DockModelTreeNode"/> object.
        /// </summary>
        public DockModelTreeNode Node
        {
            get { return node; }
            set { node = value; }
        }

        /// <summary>
        /// Gets or sets the parent <see cref="DockModelNodePath"/> object.
        /// </summary>
        public DockModelNodePath Parent
        {
            get { return parent; }
            set { parent = value; }
        }
    }
}
