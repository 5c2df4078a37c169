/*
 * Typed list of wrappers for the tabs that the document header placed in its latest layout.
 * Entries can be looked up by position, by wrapped selector or by that selector's name. The header
 * clears and refills the list in ComputeLayout and walks it to paint and hit-test tabs, so it
 * reflects only the latest layout. Lookups scan in list order and return the first match, or null
 * or false when nothing matches.
 */
using System;
using System.Collections;
namespace Pelmero.Windows.Forms.Docking	
	{
	public class DockDocumentVisibleSelectorCollection : CollectionBase
		{
		private DockPanelDocumentHeader header;

		public DockDocumentVisibleSelectorCollection(DockPanelDocumentHeader header) 
			{
			this.header = header;
			}

		public int Add( DockDocumentVisibleSelector selector) 
			{
			return base.InnerList.Add( selector );
			}

		public void Remove( DockDocumentVisibleSelector selector) 
			{
			base.InnerList.Remove( selector );
			}

		public void Insert ( int index, DockDocumentVisibleSelector selector) 
			{
			base.InnerList.Insert( index, selector );
			}

        public int IndexOf( DockDocumentVisibleSelector selector) 
			{
			return base.InnerList.IndexOf( selector );
			}

		public DockPanelDocumentHeader Header 
			{
			get { return header; }
			}

		/// <summary>
		/// Matches the wrapped selector by reference, so a different selector object with the same
		/// name is not found.
		/// </summary>
		public DockDocumentVisibleSelector GetVisualSelectorFromSelector ( DockDocumentSelector selector)
			{
			foreach (DockDocumentVisibleSelector locSelector in base.InnerList)
				{
				if (locSelector.Selector == selector) return locSelector;
				}
			return null;
			}

		public bool Contains ( DockDocumentVisibleSelector selector)
			{
			return base.InnerList.Contains (selector);
			}

		public bool Contains ( DockDocumentSelector selector)
			{
			foreach (DockDocumentVisibleSelector locSelector in base.InnerList)
				{
				if (locSelector.Selector == selector) return true;
				}
			return false;
			}

		public DockDocumentVisibleSelector this[int index] 
			{
			get
                {
                return (DockDocumentVisibleSelector)base.InnerList[index];
                }
			set
				{
				base.InnerList[index] = value;
				}
			}

		/// <summary>
		/// Compares the wrapped selector's name with string equality and returns null when no entry
		/// matches.
		/// </summary>
		public DockDocumentVisibleSelector this[string name] 
			{
			get
                {
				foreach (DockDocumentVisibleSelector selector in base.InnerList)
					{
					if (selector.Selector.Name == name) return selector;
					}
				return null;
				}
			}
		}
	}
