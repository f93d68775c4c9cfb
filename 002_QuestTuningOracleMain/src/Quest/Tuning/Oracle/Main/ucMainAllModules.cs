using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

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

    private readonly TMainController FMainController;
    private frmWelcomeWindow FWelcomeWindow;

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
      FMainController = TMainController.getMainController(ExecuteInUI);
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
      }
      return null;
    }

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
    /// Asks every module whether the program may close.
    /// </summary>
    public bool CloseAllModule()
    {
      return (bool)FMainController.ProcessUIRequest(TMainUIActions.Main_Closing, null);
    }

    public HelpTopics? GetHelpTopic()
    {
      return null;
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

    /// <summary>
    /// Opens the help's contents.
    /// </summary>
    public void ShowHelp()
    {
      TOracleCommon.ShowOracleHelpTopic(ParentForm, -1);
    }

    public void ShowUserSQLOptimizerTutorialsHelp()
    {
      ucMainModules1.DisplayTutorial();
    }

    public void CreateCheckForUpdatesThread()
    {
    }
  }

  /// <summary>
  /// The area of the selected module.
  /// </summary>
  public class ucMainModules : UserControl
  {
    private readonly Label lblModule = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Tahoma", 14F) };

    public ucMainModules()
    {
      Controls.Add(lblModule);
    }

    public void ShowModule(string aCaption)
    {
      lblModule.Text = aCaption;
    }

    private const string CommunityAddress = "https://community.vendor.example/";
    private const string OnlineHelpAddress = "https://support.vendor.example/sql-optimizer-for-oracle/technical-documents/";
    private const string TutorialAddress = "https://support.vendor.example/sql-optimizer-for-oracle/videos/";

    public void DisplayCommunity()
    {
      TOracleCommon.ShowWebPage(CommunityAddress);
    }

    public void DisplayOnlineHelp()
    {
      TOracleCommon.ShowWebPage(OnlineHelpAddress);
    }

    public void DisplayTutorial()
    {
      TOracleCommon.ShowWebPage(TutorialAddress);
    }

    public void LoadLayout()
    {
    }

    public void SaveLayout()
    {
    }
  }
}
