/*
 * A typed list of a tool window's bodies, kept in the order AddWindow adds them, that also holds a
 * reference to the owning DockPanelToolWindow. Every member works on InnerList directly, so
 * CollectionBase's OnInsert, OnRemove and OnValidate hooks are not called, and the footer's drag
 * reordering does not change this order.
 */
using System;
using System.Collections.Generic;

namespace Pelmero.Windows.Forms.Docking
{
    public class DockToolWindowBodyCollection : System.Collections.CollectionBase
    {
        private DockPanelToolWindow document;
        public DockToolWindowBodyCollection(DockPanelToolWindow document)
        {
            this.document = document;
        }

        public int Add(DockPanelToolWindowBody body)
        {
            return this.InnerList.Add(body);
        }

        public void Remove(DockPanelToolWindowBody body)
        {
            // Removing a body that is not in the list does nothing.
            this.InnerList.Remove(body);
        }

        public void Insert(int index, DockPanelToolWindowBody body)
        {
            this.InnerList.Insert(index, body);
        }

        public int IndexOf(DockPanelToolWindowBody body)
        {
            return this.InnerList.IndexOf(body);
        }

        public DockPanelToolWindow Document
        {
            get
            {
                return document;
            }
        }
 
        public DockPanelToolWindowBody this[int index]
        {
            get
            {
                return (DockPanelToolWindowBody)this.InnerList[index];
            }

            set
            {
                this.InnerList[index] = value;
            }
        }
    }
}
