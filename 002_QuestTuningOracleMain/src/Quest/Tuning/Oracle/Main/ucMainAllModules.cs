using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Main
{
  public delegate object TExecuteInController(object aCommand, object aMessage);

  /// <summary>
  /// The main window's client area: the module tabs on top, the selected module's area below.
  /// Requests from the controllers reach it through TMainController.
  /// </summary>
  public class ucMainAllModules : UserControl
  {
    public ucMainTabs ucMainTabs1;
    public ucMainModules ucMainModules1;

    /// <summary>
    /// The client area of the open main window. The controller is created once, so its requests
    /// reach the window through here.
    /// </summary>
    private static ucMainAllModules FCurrent;
    private readonly TMainController FMainController;
    private frmWelcomeWindow FWelcomeWindow;
    private readonly ContextMenuStrip mnuHelp = new ContextMenuStrip();
    /// <summary>
    /// The preference page the Options button opens, as a module controller last asked.
    /// </summary>
    private ucMainTabs.UserSelectedPrefWindowNodeContent FPreferenceDefaultNode;

    public TExecuteInController ExecuteInController { get; set; }
    public TExecuteInController ExecuteInController_Dispatcher { get; set; }
    public TExecuteInController ExecuteInController_DispatcherLinkup { get; set; }

    public ucMainAllModules()
    {
      ucMainTabs1 = new ucMainTabs { Dock = DockStyle.Top, Height = 48 };
      ucMainModules1 = new ucMainModules { Dock = DockStyle.Fill };
      Controls.Add(ucMainModules1);
      Controls.Add(ucMainTabs1);
      ucMainTabs1.MainTabChanged += MainTabChanged;
      ucMainTabs1.ChangedAction += MainTabs_ChangedAction;
      ucMainTabs1.Search += (aEngine, aUrl, aText) => ucMainModules1.DisplayAddress(aUrl + Uri.EscapeDataString(aText ?? string.Empty));
      mnuHelp.Items.Add(Quest.Tuning.Common.TabComponent.ucCommonTabControl.C_Help, null, (s, e) => ShowHelp());
      mnuHelp.Items.Add(rcMain.Community, null, (s, e) => ucMainModules1.DisplayCommunity());
      mnuHelp.Items.Add("Tutorials", null, (s, e) => ShowUserSQLOptimizerTutorialsHelp());
      mnuHelp.Items.Add(string.Format(rcMain.About0, TOracleCommon.GetApplicationNameForDisplay(false)), null, (s, e) =>
      {
        using (frmAbout about = new frmAbout())
          about.ShowDialog(ParentForm);
      });
      FCurrent = this;
      FMainController = TMainController.getMainController((aCommand, aMessage) => FCurrent.ExecuteInUI(aCommand, aMessage));
    }

    private void MainTabChanged(ucMainTabs.LabModules aModule, bool aAction, ucMainTabs.LabModules aPrevModule)
    {
      ucMainModules1.ShowModule(ucMainTabs1.GetPage(aModule)?.Text);
    }

    /// <summary>
    /// Carries out a TMainControllerActions request on the UI thread.
    /// </summary>
    private object ExecuteInUI(object aCommand, object aMessage)
    {
      switch ((TMainControllerActions)aCommand)
      {
        case TMainControllerActions.Main_OpenTab:
        case TMainControllerActions.Main_ChangeTab:
          SelectAndOpenTab((ucMainTabs.LabModules)aMessage);
          break;
        case TMainControllerActions.Main_CloseBatchOptimizer:
          ucMainTabs1.HidePage((ucMainTabs.LabModules)aMessage);
          break;
        case TMainControllerActions.Main_ShowPreference_QueueExeCriteria:
          ShowPreference(ucMainTabs.UserSelectedPrefWindowNodeContent.QueueCriteria);
          break;
        case TMainControllerActions.Main_ShowPreference_OptimizeBaselineIL:
          ShowPreference(ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeBaselineIL);
          break;
        case TMainControllerActions.Main_ShowPreference_OptimizeOptimizeIL:
          ShowPreference(ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeOptimizeIL);
          break;
        case TMainControllerActions.Main_ShowPreference_OptimizeIndexIL:
          ShowPreference(ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeIndexIL);
          break;
        case TMainControllerActions.Main_SetPreferenceDefaultNode_OptimizeBaselineIL:
          FPreferenceDefaultNode = ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeBaselineIL;
          break;
        case TMainControllerActions.Main_SetPreferenceDefaultNode_OptimizeOptimizeIL:
          FPreferenceDefaultNode = ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeOptimizeIL;
          break;
      }
      return null;
    }

    /// <summary>
    /// The header buttons: Connection, Options and Help.
    /// </summary>
    private void MainTabs_ChangedAction(ucMainTabs.Actions aAction)
    {
      switch (aAction)
      {
        case ucMainTabs.Actions.ShowConnection:
          TConnectionManager.ShowConnectionManager();
          break;
        case ucMainTabs.Actions.ShowPrefernces:
          ShowPreference(FPreferenceDefaultNode);
          break;
        case ucMainTabs.Actions.ShowHelp:
          mnuHelp.Show(Cursor.Position);
          break;
      }
    }

    /// <summary>
    /// Opens the preferences on the selected module, at aNode when a node is asked for. After the
    /// dialog, the Manage Plans tab follows its setting and the modules hear of changed settings.
    /// </summary>
    public void ShowPreference(ucMainTabs.UserSelectedPrefWindowNodeContent aNode)
    {
      using (var form = new frmPreference(ucMainTabs1.SelectedModule, ResetLayouts))
      {
        form.FocusedNodeContent = aNode;
        form.ShowDialog(ParentForm);
        if (form.ManagePlanShowChanged())
          showManagePlanTab(TParaComm.Instance.ShowManagePlanTab.Value);
        if (form.IntelligenceLevelChanged() || form.PlanSettingChanged() || form.BestPracticesOptionChanged())
          FMainController.ProcessUIRequest(TMainUIActions.Main_UpdateCSSetting, null);
      }
    }

    private void ResetLayouts(List<TOracleCommon.Layouts> aLayouts)
    {
      if (aLayouts.Contains(TOracleCommon.Layouts.frmPreference))
        frmPreference.ResetDefaultLayout();
      if (aLayouts.Contains(TOracleCommon.Layouts.MainBrowserBar))
        ucMainModules1.ResetLayout();
    }

    /// <summary>
    /// Shows the module's tab, hidden ones included, and selects it.
    /// </summary>
    public void SelectAndOpenTab(ucMainTabs.LabModules aModule)
    {
      ucMainTabs1.ShowPage(aModule);
    }

    public void showManagePlanTab(bool aShow)
    {
      DevExpress.XtraTab.XtraTabPage page = ucMainTabs1.GetPage(ucMainTabs.LabModules.Outlines);
      if (page != null)
        page.PageVisible = aShow;
    }

    /// <summary>
    /// Asks every module whether the program may close; when it may, closes the welcome window,
    /// which saves its choices as it closes (under Mono an owned form gets no FormClosing when its
    /// owner closes).
    /// </summary>
    public bool CloseAllModule()
    {
      bool allowed = (bool)FMainController.ProcessUIRequest(TMainUIActions.Main_Closing, null);
      if (allowed && FWelcomeWindow != null && !FWelcomeWindow.IsDisposed)
        FWelcomeWindow.Close();
      return allowed;
    }

    /// <summary>
    /// The help topic of the selected module, or null when it has none.
    /// </summary>
    public HelpTopics? GetHelpTopic()
    {
      switch (ucMainTabs1.SelectedModule)
      {
        case ucMainTabs.LabModules.Support: return HelpTopics.SupportBundle;
        case ucMainTabs.LabModules.BatchOptimizer: return HelpTopics.BatchOptimizer;
        case ucMainTabs.LabModules.Scanner: return HelpTopics.Scanner;
        case ucMainTabs.LabModules.Inspector: return HelpTopics.Inspector;
        case ucMainTabs.LabModules.SQLTuning: return HelpTopics.OptimizeSQL;
        case ucMainTabs.LabModules.Impact: return HelpTopics.ImpactManager171;
        case ucMainTabs.LabModules.Outlines: return HelpTopics.ManagePlans;
        default: return null;
      }
    }

    /// <summary>
    /// The help of the selected module, or the help contents.
    /// </summary>
    public void ShowHelp()
    {
      HelpTopics? topic = GetHelpTopic();
      TOracleCommon.ShowOracleHelpTopic(ParentForm, topic.HasValue ? int.Parse(THelpFile.GetHelpId(topic.Value)) : -1);
    }

    public void ShowUserSQLOptimizerTutorialsHelp()
    {
      ucMainModules1.DisplayTutorial();
    }

    /// <summary>
    /// Opens the welcome window beside the main window, or raises it when it is already open.
    /// </summary>
    public void ShowWelcomeWindow()
    {
      if (FWelcomeWindow == null || FWelcomeWindow.IsDisposed)
      {
        FWelcomeWindow = new frmWelcomeWindow(this);
        FWelcomeWindow.Show(ParentForm);
      }
      WelcomeWindow_BringToFront();
    }

    public void WelcomeWindow_BringToFront()
    {
      if (FWelcomeWindow != null && !FWelcomeWindow.IsDisposed)
        FWelcomeWindow.BringToFront();
    }


    #region Check for updates

    /// <summary>
    /// Reads the latest version of this edition in the background and tells the user whether it
    /// is newer than the running one.
    /// </summary>
    public void CreateCheckForUpdatesThread()
    {
      if (!IsHandleCreated)
        CreateHandle();
      new Thread(() =>
      {
        string message = CheckForUpdates();
        BeginInvoke(new Action(() => ShowMessage.Information(message)));
      }) { IsBackground = true, Name = "CheckForUpdates" }.Start();
    }

    private static string CheckForUpdates()
    {
      string text;
      try
      {
        using (WebClient client = new WebClient())
          text = client.DownloadString(TParaComm.Instance.CheckForUpdatesAddress);
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.Appl, ex);
        return rcMain.ErrorCheckForUpdatesPleaseMakeSureInternetConnectionIsAvailable;
      }

      string latest = text.Trim();
      Version latestVersion;
      if (!Version.TryParse(latest, out latestVersion))
        return rcMain.ErrorCheckForUpdates + Environment.NewLine + rcMain.TheVersionStringIs + latest;

      Version running = new Version(TBaseCommon.GetProductVersion());
      int[] latestParts = { latestVersion.Major, latestVersion.Minor, Math.Max(latestVersion.Build, 0), Math.Max(latestVersion.Revision, 0) };
      int[] runningParts = { running.Major, running.Minor, running.Build, running.Revision };
      string[] partNames = { rcMain.OneMajor, rcMain.OneMinor, rcMain.OnePatch, rcMain.OneBuild };
      for (int i = 0; i < 4; i++)
      {
        if (latestParts[i] > runningParts[i])
          return string.Format("{0}: {1} ({2}){3}{4}", rcMain.NewUpdateAvailable, latest, partNames[i], Environment.NewLine,
            ConstMainAllModules.HttpWwwQuestComSqlOptimizerForOracle);
        if (latestParts[i] < runningParts[i])
          break;
      }
      return rcMain.NoNewUpdateAvailable;
    }

    #endregion Check for updates
  }

  /// <summary>
  /// The area of the selected module, with the browser bar beside it. The modules' own
  /// workspaces are not part of this program: each module's page shows its caption. No browser
  /// engine is embedded: the bar shows the address last opened, which opens in the user's browser.
  /// </summary>
  public class ucMainModules : UserControl
  {
    private const string CommunityAddress = "https://community.vendor.example/";
    private const string HelpAddress = "https://support.vendor.example/sql-optimizer-for-oracle/technical-documents/";
    private const string TutorialAddress = "https://support.vendor.example/sql-optimizer-for-oracle/videos/";

    private readonly Label lblModule = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Tahoma", 14F) };
    private readonly Panel ucWebBrowser1 = new Panel { Name = ConstMainModules.UcWebBrowser1, Dock = DockStyle.Right, Width = 300, Visible = false, Padding = new Padding(8), BorderStyle = BorderStyle.FixedSingle };
    private readonly Splitter splBrowser = new Splitter { Dock = DockStyle.Right, Visible = false };
    private readonly LinkLabel lnkAddress = new LinkLabel { Dock = DockStyle.Fill };

    public ucMainModules()
    {
      ucWebBrowser1.Controls.Add(lnkAddress);
      lnkAddress.LinkClicked += (s, e) => TOracleCommon.ShowWebPage(lnkAddress.Text);
      Controls.Add(lblModule);
      Controls.Add(splBrowser);
      Controls.Add(ucWebBrowser1);
      ucWebBrowser1.VisibleChanged += (s, e) => splBrowser.Visible = ucWebBrowser1.Visible;
    }

    public void ShowModule(string aCaption)
    {
      lblModule.Text = aCaption;
    }

    /// <summary>
    /// Shows the address in the browser bar and opens it.
    /// </summary>
    public void DisplayAddress(string aAddress)
    {
      lnkAddress.Text = aAddress;
      ucWebBrowser1.Visible = true;
      TOracleCommon.ShowWebPage(aAddress);
    }

    public void DisplayOnlineHelp()
    {
      DisplayAddress(HelpAddress);
    }

    public void DisplayCommunity()
    {
      DisplayAddress(CommunityAddress);
    }

    public void DisplayTutorial()
    {
      DisplayAddress(TutorialAddress);
    }

    private static string LayoutFile
    {
      get
      {
        string folder = TParaComm.Instance.ApplicationDataDirectory;
        return Path.Combine(folder == string.Empty ? TCommon.GetApplicationData() : folder, ConstMainModules.MainBrowserBarXml);
      }
    }

    /// <summary>
    /// Restores the browser bar's width and whether it shows, as last saved.
    /// </summary>
    public void LoadLayout()
    {
      if (!File.Exists(LayoutFile))
        return;
      XElement bar = XElement.Load(LayoutFile);
      ucWebBrowser1.Width = (int)bar.Attribute("Width");
      ucWebBrowser1.Visible = (bool)bar.Attribute("Visible");
      lnkAddress.Text = (string)bar.Attribute("Address");
    }

    /// <summary>
    /// Puts the browser bar back as on a first start.
    /// </summary>
    public void ResetLayout()
    {
      ucWebBrowser1.Width = 300;
      ucWebBrowser1.Visible = false;
      lnkAddress.Text = string.Empty;
    }

    public void SaveLayout()
    {
      new XElement("BrowserBar", new XAttribute("Width", ucWebBrowser1.Width), new XAttribute("Visible", ucWebBrowser1.Visible),
        new XAttribute("Address", lnkAddress.Text)).Save(LayoutFile);
    }
  }
}
