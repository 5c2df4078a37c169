/*
 * Records what a docked control borders: either a margin value or another control, never both.
 * Setting Margin or Content clears the other and updates the read-only Type. Type falls back to
 * None only when both are empty.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking {
	public class DockNeighbor {
		private NeighborType type;
        private MarginNeighbor margin;
        private Control content;
		
		public DockNeighbor() {
            this.margin = MarginNeighbor.None;
            this.type = NeighborType.None;
		}

        public MarginNeighbor Margin
        {
            get { return margin; }
            set 
            { 
                margin = value;
                // Example: setting Margin after Content drops the content and makes Type Margin.
                if (value != MarginNeighbor.None) 
                {
                    this.content = null;
                    this.type = NeighborType.Margin;
                }
                else if (this.content == null) 
                    this.type = NeighborType.None;            
            }
        }

        public Control Content
        {
            get { return content; }
            set 
            { 
                content = value;
                // Clearing Content keeps Type as Margin while a margin is still set.
                if (value != null)
                {
                    margin = MarginNeighbor.None;
                    type = NeighborType.Content;
                }
                else if (this.margin == MarginNeighbor.None)
                    type = NeighborType.None;
            }
        }

		public NeighborType Type {
			get { return type; }
		}		
	}
}
