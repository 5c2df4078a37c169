/*
 * Records where a docked tool window sits: its container's dock style, location and size, its node
 * path in the dock model tree, its parent split's orientation, the panel sharing that split, and
 * its neighbor. FillMemory reads these from the window's parent container and the model tree and
 * writes them into the window's own Memory object. ResetMemory returns every field to the same
 * defaults the constructor sets, and ToString prints most fields one per line.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    internal sealed class DockToolWindowMemory
    {
        private DockStyle                   dock;
        private Point                       location;
        private Size                        size;
        private bool                        inMain;
        private bool                        inSplit;
        private DockModelNodePath           nodePath;
        private DockModel                   model;
        private DockPanel                   twinPanel;
        private bool                        splitWasVertical;
        private bool                        splitWasHorizontal;
        private DockContentNeighbor         neighbor;
        /// <summary>
        /// Starts as Unknown and changes only when FillMemory records a window inside a
        /// DockContainer, or when a caller sets Action.
        /// </summary>
        private MemoryAction                action = MemoryAction.Unknown;

        public DockToolWindowMemory()
        {
            this.Action = MemoryAction.Unknown;
            this.Dock = DockStyle.None;
            this.Location = Point.Empty;
            this.Size = Size.Empty;
            this.InMain = false;
            this.InSplit = false;
            this.NodePath = null;
            this.Model = null;
            this.TwinPanel = null;
            this.SplitWasHorizontal = false;
            this.SplitWasVertical = false;
            this.Neighbor = null;
        }

        /// <summary>
        /// Writes the backing fields directly, but leaves the same state as a new instance: no
        /// dock, empty geometry, null references, both split flags false and action Unknown.
        /// </summary>
        public void ResetMemory()
        {
            this.dock               = DockStyle.None;
            this.location           = Point.Empty;
            this.size               = Size.Empty;
            this.inMain             = false;
            this.inSplit            = false;
            this.nodePath           = null;
            this.model              = null;
            this.twinPanel          = null;
            this.splitWasHorizontal = false;
            this.splitWasVertical   = false;
            this.neighbor           = null;
            this.action             = MemoryAction.Unknown;
        }

        /// <summary>
        /// Size, InSplit and Action are not printed, and null references print as empty text after
        /// their labels.
        /// </summary>
        public override string ToString ()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Dock: " + this.Dock.ToString() + Environment.NewLine);
            sb.Append("Location: " + this.Location.ToString() + Environment.NewLine);
            sb.Append("InMain: " + this.InMain.ToString() + Environment.NewLine);
            sb.Append("NodePath: " + this.NodePath + Environment.NewLine);
            sb.Append("TwinPanel: " + this.TwinPanel + Environment.NewLine);
            sb.Append("SplitHorizontal: " + this.SplitWasHorizontal.ToString() + Environment.NewLine);
            sb.Append("SplitVertical: " + this.SplitWasVertical.ToString() + Environment.NewLine);
            sb.Append("Neighbor: " + this.Neighbor + Environment.NewLine);

            return sb.ToString();
        }

        /// <summary>
        /// Fills dptw.Memory, not necessarily this instance, and changes nothing when dptw or its
        /// model is null. Fields that a call does not reach keep their earlier values, so a caller
        /// wanting a clean snapshot should call ResetMemory on that memory first.
        /// </summary>
        public void FillMemory(DockPanelToolWindow dptw, MemoryAction action)
        {
            if (dptw == null)
            {
                return;
            }

            DockModel model = dptw.Model;
            if (model == null)
            {
                return;
            }

            // The parent is null here when it is not a DockContainer, and then nothing is
            // recorded, not even the action.
            DockContainer container = dptw.Parent as DockContainer;

            // Searches the whole model tree from the root for the node holding this window. A null
            // result also skips all recording below.
            DockModelTreeNode node = model.RootNode.SearchContent(model.RootNode, dptw);
            DockModelTreeNode nodeParent = null;
            if (node != null)
            {
                nodeParent = node.Parent;
            }

            DockContentNeighbor neighbor = null;
            if (container != null && node != null)
            {
                dptw.Memory.Location = container.Location;
                dptw.Memory.Size = container.Size;
                dptw.Memory.Dock = container.Dock;
                dptw.Memory.Action = action;

                if (nodeParent != null)
                {
                    // Maps contents to their neighbors under the parent node, and the entry is
                    // looked up by the tool window itself.
                    System.Collections.Hashtable map = nodeParent.MapNeighbors();

                    if (map != null)
                    {
                        neighbor = (DockContentNeighbor)map[dptw];
                    }
                    // Written even when the map or its entry is missing, so a neighbor stored by
                    // an earlier call is cleared to null.
                    dptw.Memory.Neighbor = neighbor;

                    // With a Vertical parent split, this gives SplitWasHorizontal false and
                    // SplitWasVertical true. A split type that is neither value leaves both flags
                    // false.
                    dptw.Memory.SplitWasHorizontal = nodeParent.SplitType == DockContainerSplit.Horizontal;
                    dptw.Memory.SplitWasVertical = nodeParent.SplitType == DockContainerSplit.Vertical;

                    dptw.Memory.InMain = node.IsInMain();
                    dptw.Memory.InSplit = node.IsInSplit();

                    // The twin is the content of the opposite child. A window in the Main slot
                    // takes its twin from Split, and the next line handles the reverse. A twin
                    // that is not a DockPanel becomes null through the as cast.
                    if (dptw.Memory.InMain && nodeParent.Split != null) dptw.Memory.TwinPanel = nodeParent.Split.Content as DockPanel;
                    // When neither InMain nor InSplit holds, TwinPanel is not assigned and keeps
                    // its previous value.
                    if (dptw.Memory.InSplit && nodeParent.Main != null) dptw.Memory.TwinPanel = nodeParent.Main.Content as DockPanel;
                }

                dptw.Memory.Model = dptw.Model;
                if (dptw.Memory.Model != null)
                {
                    // The path runs from the tree root to this window's node, so it can be matched
                    // against the same model later.
                    dptw.Memory.NodePath = model.RootTree.GetNodePath(node);
                }
            }
        }

        public MemoryAction Action
        {
            set     { action                = value;    }
            get     { return action;                    }
        }

        public DockStyle Dock
        {
            set     { dock                  = value;    }
            get     { return dock;                      }
        }

        public Point Location
        {
            set     { location              = value;    }
            get     { return location;                  }
        }

        public Size Size
        {
            set     { size                  = value;    }
            get     { return size;                      }
        }

        public bool InMain
        {
            set     { inMain                = value;    }
            get     { return inMain;                    }
        }

        public bool InSplit
        {
            set     { inSplit               = value;    }
            get     { return inSplit;                   }
        }

        public DockModelNodePath NodePath
        {
            set     { nodePath              = value;    }
            get     { return nodePath;                  }
        }

        public DockModel Model
        {
            set     { model                 = value;    }
            get     { return model;                     }
        }

        public DockPanel TwinPanel
        {
            set     { twinPanel             = value;    }
            get     { return twinPanel;                 }
        }

        public bool SplitWasVertical
        {
            set     { splitWasVertical      = value;    }
            get     { return splitWasVertical;          }
        }

        public bool SplitWasHorizontal
        {
            set     { splitWasHorizontal    = value;    }
            get     { return splitWasHorizontal;        }
        }

        public DockContentNeighbor Neighbor
        {
            set     { neighbor              = value;    }
            get     { return neighbor;                  }
        }
    }
}
