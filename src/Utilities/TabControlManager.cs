/*
 * Hides and shows tab pages of a TabControl while keeping their original order. The constructor
 * records each page with its starting index. SetVisible only changes a flag, and Refresh rebuilds
 * the control's pages from the visible entries sorted by that index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ReportTool.Utilities
{
  public class TabControlManager
  {
    private TabControl _TabControl = null;
    private List<TabPageInfo> _TabPages = null;

    private TabControlManager()
    {
      _TabPages = new List<TabPageInfo>();
    }

    public TabControlManager(TabControl tabControl)
      : this()
    {
      _TabControl = tabControl;
      _TabPages.Clear();
      for (int i = 0; i < _TabControl.TabPages.Count; i++)
      {
        var tabPage = _TabControl.TabPages[i];
        _TabPages.Add(new TabPageInfo(i, tabPage));
      }
      Refresh();
    }

    public void Refresh()
    {
      _TabControl.SuspendLayout();
      _TabControl.TabPages.Clear();
      _TabPages
        .Where(e => e.Visible == true)
        .OrderBy(e => e.Index)
        .ToList().ForEach(e => { _TabControl.TabPages.Add(e.TabPage); });
      _TabControl.ResumeLayout();
    }

    public void SetVisible(TabPage tabPage, bool visible)
    {
      // A page matches only when its flag would change, and pages not registered at construction
      // are ignored. The change does not show until Refresh is called.
      var page = _TabPages.FirstOrDefault(e => e.TabPage == tabPage && e.Visible != visible);
      if (page != null)
      {
        page.Visible = visible;
      }
    }

    private class TabPageInfo
    {
      public int Index { get; private set; }
      public TabPage TabPage { get; private set; }
      public bool Visible { get; set; }

      public TabPageInfo(int index, TabPage tabPage)
      {
        Index = index;
        TabPage = tabPage;
        // Every page starts visible.
        this.Visible = true;
      }
    }
  }
}
