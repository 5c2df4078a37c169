/*
 * Keeps an ordered list of DockToolWindowSelector objects for the footer given at construction,
 * which Footer returns. Each list method passes straight to CollectionBase's inner list, and Add
 * does not reject duplicates.
 */
using System;
using System.Collections;

namespace Pelmero.Windows.Forms.Docking
{
  public class DockToolWindowSelectorCollection : CollectionBase
  {
    private DockPanelToolWindowFooter footer;

    public DockToolWindowSelectorCollection(
      DockPanelToolWindowFooter footer
    )
    {
      this.footer = footer;
    }

    public int Add(DockToolWindowSelector selector)
    {
      return InnerList.Add(selector);
    }

    /// <summary>
    /// Removes only the first occurrence, and does nothing if the selector is absent.
    /// </summary>
    public void Remove(DockToolWindowSelector selector)
    {
      InnerList.Remove(selector);
    }

    public void Insert(int index, DockToolWindowSelector selector)
    {
      InnerList.Insert(index, selector);
    }

    public int IndexOf(DockToolWindowSelector selector)
    {
      return InnerList.IndexOf(selector);
    }

    public DockPanelToolWindowFooter Footer
    {
      get { return footer; }
    }

    public bool Contains(DockToolWindowSelector selector)
    {
      return InnerList.Contains(selector);
    }

    public DockToolWindowSelector this[int index]
    {
      get { return ((DockToolWindowSelector)InnerList[index]); }
      set { InnerList[index] = (DockToolWindowSelector)value; }
    }

    /// <summary>
    /// Returns the first selector whose Name equals name by ordinal comparison, or null if none
    /// matches, so later selectors with the same name are never returned.
    /// </summary>
    public DockToolWindowSelector this[string name]
    {
      get 
      {
        foreach (DockToolWindowSelector selector in InnerList)
          if (selector.Name == name)
            return selector;
        return null;
      }
    }
  }
}
