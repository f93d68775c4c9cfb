/*
 * Builds a tab strip under a header row of Help, Options and Connection buttons and a search bar,
 * and finds each page by the module object kept in its Tag. The engine combo is filled from the
 * fixed name and address table, so its selected index also picks the table row when OnDoSearch is
 * raised. The first Load runs AfterFirstLoaded, then lets an OnSearchEngineLoaded handler choose
 * the starting engine. Later combo changes raise OnSearchEngineChanged. The header buttons call
 * virtual methods that do nothing here, so subclasses can override them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Quest.Tuning.Common.TabComponent
{
  /// <summary>
  /// Carries the engine name shown in the combo, which lists only the names from FSearchEngines.
  /// </summary>
  public class SearchEngineChangedEventArgs : EventArgs
  {
    public SearchEngineChangedEventArgs(string aSearchEngineName)
    {
      SearchEngineName = aSearchEngineName;
    }

    public string SearchEngineName { get; }
  }

  /// <summary>
  /// Adds the engine's base address and the raw search text; they are not joined here, so the
  /// handler builds the final query.
  /// </summary>
  public class DoSearchEventArgs : SearchEngineChangedEventArgs
  {
    public DoSearchEventArgs(string aSearchEngineName, string aSearchEngineUrl, string aSearchContent)
      : base(aSearchEngineName)
    {
      SearchEngineUrl = aSearchEngineUrl;
      SearchContent = aSearchContent;
    }

    public string SearchEngineUrl { get; }
    public string SearchContent { get; }
  }

  public delegate void DoSearchEventHandler(object sender, DoSearchEventArgs e);
  public delegate void SearchEngineChangedEventHandler(object sender, SearchEngineChangedEventArgs e);
  /// <summary>
  /// Returns the name of the engine to select, or an empty string to keep the first one.
  /// </summary>
  public delegate string SearchEngineLoadedEventHandler(object sender, SearchEngineChangedEventArgs e);

  /// <summary>
  /// A tab strip with the Connection, Options and Help buttons and a search bar. Each page is found
  /// by its Tag.
  /// </summary>
  public class ucCommonTabControl : XtraUserControl
  {
    public const string C_Google = "Google";
    public const string C_ToadWorld = "Toad World";
    public const string C_SQLOptimizer = "SQL Optimizer Community";
    public const string C_Help = "Help";
    public const string C_KnowledgeXpert = "Knowledge Xpert";

    /// <summary>
    /// Pairs of display name and base search address. The combo lists the names in this order, so a
    /// combo index is also a row index here.
    /// </summary>
    private static readonly string[][] FSearchEngines =
    {
      new[] { C_Google, "https://www.google.com/search?q=" },
      new[] { C_ToadWorld, "https://www.vendor.example/search?q=" },
      new[] { C_SQLOptimizer, "https://community.vendor.example/search?q=" },
      new[] { C_Help, "https://support.vendor.example/search?q=" },
      new[] { C_KnowledgeXpert, "https://knowledge.vendor.example/search?q=" }
    };

    protected XtraTabControl tabHeaderControl = new XtraTabControl { Dock = DockStyle.Fill };
    private readonly ComboBox cmbSearchEngine = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
    private readonly TextBox edtSearch = new TextBox { Width = 160 };
    /// <summary>
    /// Set on the first Load so the start-up steps in OnLoad run once.
    /// </summary>
    private bool FLoaded;

    public event DoSearchEventHandler OnDoSearch;
    public event SearchEngineChangedEventHandler OnSearchEngineChanged;
    public event SearchEngineLoadedEventHandler OnSearchEngineLoaded;

    public ucCommonTabControl()
    {
      // RightToLeft flow puts the first added control at the far right, so the row reads engine
      // combo, search box, Search, Connection, Options, Help from left to right.
      FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };
      cmbSearchEngine.Items.AddRange(FSearchEngines.Select(s => (object)s[0]).ToArray());
      // Chosen before the SelectedIndexChanged handler is attached, so this first choice raises no
      // OnSearchEngineChanged.
      cmbSearchEngine.SelectedIndex = 0;
      cmbSearchEngine.SelectedIndexChanged += (s, e) => OnSearchEngineChanged?.Invoke(this, new SearchEngineChangedEventArgs(cmbSearchEngine.Text));
      edtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) DoSearch(); };
      // The lambdas call the virtual handlers at click time, so a subclass override is the one
      // that runs.
      header.Controls.Add(HeaderButton("Help", (s, e) => btnHelp_Click(s, e)));
      header.Controls.Add(HeaderButton("Options", (s, e) => btnOptions_Click(s, e)));
      header.Controls.Add(HeaderButton("Connection", (s, e) => btnConnection_Click(s, e)));
      header.Controls.Add(HeaderButton("Search", (s, e) => DoSearch()));
      header.Controls.Add(edtSearch);
      header.Controls.Add(cmbSearchEngine);
      foreach (Control control in header.Controls)
      {
        control.Margin = new Padding(1);
        control.ForeColor = SystemColors.ControlText;
      }
      tabHeaderControl.SizeMode = TabSizeMode.Fixed;
      tabHeaderControl.ItemSize = new Size(128, 22);
      tabHeaderControl.DrawMode = TabDrawMode.OwnerDrawFixed;
      tabHeaderControl.DrawItem += (s, e) => TextRenderer.DrawText(e.Graphics, ((TabControl)tabHeaderControl).TabPages[e.Index].Text, Font, e.Bounds, SystemColors.ControlText,
        TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
      tabHeaderControl.SelectedPageChanged += (s, e) => tabHeaderControl_SelectedPageChanged(s, e);
      // The header is added after the tab control, so it lies lower in z-order and is docked
      // first; the filling tab control then takes only the space below it.
      Controls.Add(tabHeaderControl);
      Controls.Add(header);
    }

    private static Button HeaderButton(string aText, EventHandler aClick)
    {
      Button button = new Button { Text = aText, AutoSize = true, Height = 22, BackColor = SystemColors.Control };
      button.Click += aClick;
      return button;
    }

    public bool ShowHeaderFocus
    {
      get { return tabHeaderControl.TabStop; }
      set { tabHeaderControl.TabStop = value; }
    }

    public XtraTabPage SelectedPage
    {
      get { return tabHeaderControl.SelectedTabPage; }
    }

    /// <summary>
    /// A null, empty or unknown name leaves the first engine selected. With several handlers
    /// attached, only the last one's return value counts. Picking a different engine here raises
    /// OnSearchEngineChanged; returning the name already selected does not.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (FLoaded)
        return;
      FLoaded = true;
      AfterFirstLoaded();
      string engine = OnSearchEngineLoaded?.Invoke(this, new SearchEngineChangedEventArgs(cmbSearchEngine.Text));
      if (!string.IsNullOrEmpty(engine) && cmbSearchEngine.Items.Contains(engine))
        cmbSearchEngine.SelectedItem = engine;
    }

    /// <summary>
    /// SelectedIndex is never -1 here: it is set to 0 at construction and later changed only to
    /// names the combo already holds.
    /// </summary>
    private void DoSearch()
    {
      OnDoSearch?.Invoke(this, new DoSearchEventArgs(cmbSearchEngine.Text, FSearchEngines[cmbSearchEngine.SelectedIndex][1], edtSearch.Text));
    }

    protected virtual void AfterFirstLoaded() { }
    protected virtual void btnConnection_Click(object sender, EventArgs e) { }
    protected virtual void btnOptions_Click(object sender, EventArgs e) { }
    protected virtual void btnHelp_Click(object sender, EventArgs e) { }
    protected virtual void tabHeaderControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e) { }

    public void ClearPages()
    {
      tabHeaderControl.TabPages.Clear();
    }

    /// <summary>
    /// Leaves no page selected.
    /// </summary>
    public void CancelSelectedPage()
    {
      tabHeaderControl.SelectedTabPage = null;
    }

    /// <summary>
    /// The module goes into the page's Tag, which every lookup matches against. If the same module
    /// is added twice, the lookups only find the first of the two pages.
    /// </summary>
    public void AddPage<T>(string aTabText, string aToolTip, T aModule)
    {
      tabHeaderControl.TabPages.Add(new XtraTabPage { Text = aTabText, Tooltip = aToolTip, Tag = aModule });
    }

    public void AddPage<T>(string aTabText, T aModule)
    {
      AddPage(aTabText, string.Empty, aModule);
    }

    public void RemovePage<T>(T aModule)
    {
      XtraTabPage page = GetPage(aModule);
      if (page != null)
        tabHeaderControl.TabPages.Remove(page);
    }

    /// <summary>
    /// The page stays in the collection, so ShowPage can bring it back and SelectedPageIndex still
    /// counts it.
    /// </summary>
    public void HidePage<T>(T aModule)
    {
      XtraTabPage page = GetPage(aModule);
      if (page != null)
        page.PageVisible = false;
    }

    /// <summary>
    /// Shows the module's tab and selects it.
    /// </summary>
    public void ShowPage<T>(T aModule)
    {
      XtraTabPage page = GetPage(aModule);
      if (page != null)
      {
        page.PageVisible = true;
        tabHeaderControl.SelectedTabPage = page;
      }
    }

    /// <summary>
    /// object.Equals matches boxed values by value, so a page added with module 3 is found by
    /// GetPage(3); a null module matches a page whose Tag is null.
    /// </summary>
    public XtraTabPage GetPage<T>(T aModule)
    {
      return tabHeaderControl.TabPages.FirstOrDefault(p => Equals(p.Tag, aModule));
    }

    /// <summary>
    /// The module page's position among all pages, or -1.
    /// </summary>
    public int SelectedPageIndex<T>(T aModule)
    {
      return tabHeaderControl.TabPages.IndexOf(GetPage(aModule));
    }
  }
}
