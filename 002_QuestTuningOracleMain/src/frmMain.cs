/*
 * Main window that hosts one docked module container and drives the application's lifetime around
 * it. The constructor registers this form as the owner for message boxes and child forms, builds
 * the controls, starts the host log and points the layout persister at a registry key. Load
 * restores the dock layout and hands the window handle to the connection manager. Shown dismisses
 * the splash, brings the window forward, opens the default tab and may show the welcome and opt-in
 * dialogs. FormClosing lets the modules veto the close, and FormClosed sends usage statistics
 * before releasing the hosts, connections and singleton.
 */
using CollectUserStatistics = Quest.Tuning.Common.Business.CollectUserStatistics;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Main
{
  public partial class frmMain : XtraForm
  {
    #region Attributes
    string FHelpIndex;
    #endregion

    public frmMain()
    {
      // Initialize the inheritance fields
      ShowMessage.OwnerForm = this;
      MainChildForm.Form = this;

      InitializeComponent();

      // The host receives the log path, file name, maximum size and file count from the shared
      // parameters, plus this form as its last argument.
      QSOI.Host.InitDirect(0, TParaComm.Instance.LogFilePath, TParaComm.Instance.LogFileName,
        TParaComm.Instance.LogFileMaxSize, TParaComm.Instance.LogFileTotal, this);

      // Window layout save/restore properties 
      this.wflFormLayout.RegistryKey = TParaBase.regHKCUParameter;
    }

    /// <summary>
    /// Restores the dock-panel layout that FormClosing saves, so the two calls must stay paired;
    /// the handle is published here, once the form's window exists.
    /// </summary>
    private void frmMain_Load(object sender, EventArgs e)
    {
      this.Icon = TCommon.GetProductIcon();
      this.Text = TOracleCommon.GetApplicationNameForDisplay(true);
      this.ucMainAllModules1.ucMainModules1.LoadLayout();

      TConnectionManager.MainHandle = this.Handle;
      TConnectionManager.AssignWindowHandle();
    }

    /// <summary>
    /// The layout is saved before the modules are asked to close, so it is written even when a
    /// module cancels the shutdown.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Save Dockpanel layout
      this.ucMainAllModules1.ucMainModules1.SaveLayout();

      // When CloseAllModule returns false the close is cancelled and the method stops, so the
      // closing notice and exception suppression run only on a close that goes ahead.
      e.Cancel = !this.ucMainAllModules1.CloseAllModule();
      if (e.Cancel)
        return;

      // Notify AETP that this application is closing itself
      TCmdLineProcessor.NotifyTargetClosing();

      // suppress any exception dialogs since the app is closing
      TLogMessage.IgnoreExceptionHandle = true;
    }

    /// <summary>
    /// F1 tests the selected tab against each module in turn and returns after the first match; a
    /// tab with no match falls through to topic -1.
    /// </summary>
    private void frmMain_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Support)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.SupportBundle);
          return;
        }
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.BatchOptimizer)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.BatchOptimizer);
          return;
        }
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Scanner)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.Scanner);
          return;
        }
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Inspector)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.Inspector);
          return;
        }
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.SQLTuning)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.OptimizeSQL);
          return;
        }
        if (ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Impact)
        {
          // The Impact tab may supply a more specific topic; when it returns null,
          // ImpactManager171 is used, and its id string goes through int.Parse, which throws on
          // text that isn't numeric.
          HelpTopics? helpTopic = ucMainAllModules1.GetHelpTopic();
          HelpTopics topic = helpTopic ?? HelpTopics.ImpactManager171;

          TOracleCommon.ShowOracleHelpTopic(
            this, int.Parse(THelpFile.GetHelpId(topic)));
          return;
        }
        if (this.ucMainAllModules1.ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Outlines)
        {
          TOracleCommon.ShowOracleHelpTopic(this, (int)HelpTopics.ManagePlans);
          return;
        }
        TOracleCommon.ShowOracleHelpTopic(this, -1);
      }
    }

    #region Properties
    public string HelpIndex
    {
      get { return FHelpIndex; }
      set 
      { 
        if (FHelpIndex != value)
        {
          FHelpIndex = value;
        }
      }
    }
    #endregion

    private void frmMain_Shown(object sender, EventArgs e)
    {
      SplashLib.KillSplash();

      // TopMost is set only around ForceForegroundWindow, so the window is raised above others
      // without staying always on top afterwards.
      this.TopMost = true;
      TWin32API.ForceForegroundWindow(this.Handle);
      this.TopMost = false;

      this.ucMainAllModules1.SelectAndOpenTab(ucMainTabs.LabModules.SQLTuning);
      this.ucMainAllModules1.showManagePlanTab(TParaComm.Instance.ShowManagePlanTab.Value);

      // The welcome window and the standalone launch origin are handled only for a standalone
      // launch; the welcome window appears if either of its two flags is set.
      if (TOracleCommon.IsStandaloneLaunch())
      {
        if (TParaComm.Instance.ShowWelcomeWindow ||
          TParaComm.Instance.ShowWelcomeWindowForFirstLaunch)
        {
          ucMainAllModules1.ShowWelcomeWindow();
          ucMainAllModules1.WelcomeWindow_BringToFront();
        }

        TCmdLineProcessor.AddLaunchOriginToList(TBaseCommon.ProductModule.OracleStandAlone);
      }

      // The opt-in dialog is modal, so the QPI hook, singleton setup and update check wait until
      // the user closes it.
      NotifyOptIn();

      TQPIProcessor.HookDelegate();
      TSingleton.Instance.InitSingleton(this.Handle, TDatabaseType.dbOracle);
      if (TParaComm.Instance.PerformCheckForUpdatesAtStartup)
      {
        ucMainAllModules1.CreateCheckForUpdatesThread();
      }
    }

    /// <summary>
    /// Raises the welcome window each time the form is activated; the null check matters because
    /// FormClosed clears this field.
    /// </summary>
    private void frmMain_Activated(object sender, EventArgs e)
    {
      if (ucMainAllModules1 != null)
        ucMainAllModules1.WelcomeWindow_BringToFront();
    }

    /// <summary>
    /// The dialog is shown only when the opt-in check passes and collection is not already on; the
    /// show flag is set to "F" whether or not the dialog appeared.
    /// </summary>
    private void NotifyOptIn()
    {
      if (TParaBase.ShowNotifyOptInWindowCheck())
      {
        if (TParaBase.DotCollectUserExperienceCheck() == false)
        {
          using (frmNotifyOptIn dlg = new frmNotifyOptIn())
          {
            dlg.ShowDialog(this);
          }

          // Force re-read for user's choice.
          TParaBase.UserExperienceFeedback = "T";
        }
        
        // After a prompt dialog, it is time to make user notification non-intrusive.
        TParaBase.ShowNotifyOptInWindow = "F";
      }
    }

    protected override void WndProc(ref Message aMessage)
    {
      // Message 1027 is handled here: its WParam, read as an int, goes to ParseQAITXml and the
      // result is set to zero; every other message goes to the base handler.
      if (aMessage.Msg == 1027)
      {
        TCmdLineProcessor.ParseQAITXml(aMessage.WParam.ToInt32());
        aMessage.Result = System.IntPtr.Zero;   // message processed
      }
      else
        base.WndProc(ref aMessage);
    }

    // The FRA team wants users to avoid the one-time start-up lag.
    private void CreateDummyPopup()
    {
      using (SQLTextEditorCtrl textControl = new SQLTextEditorCtrl())
      { 
        textControl.AttachCommonPopup(true);
      }
    }

    /// <summary>
    /// Usage statistics are sent first, then DoEvents lets pending messages run before the hosts,
    /// connections and singleton are released.
    /// </summary>
    private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
      Collect_UsageStatistics_Custom_LaunchOrigin();
      Collect_UsageStatistics_Custom_OracleVersions();
      Collect_UsageStatistics_Custom_OracleVersionDetails();
      Collect_UsageStatistics_Custom_ApplicationLanguageName();

      Application.DoEvents();

      QSOI.Host.Cleanup();
      QSOI.UIAHost.Cleanup();

      ucMainAllModules1 = null;

      TConnectionManager.FreeConnectionForApplicationExit();
      TSingleton.Instance.UnInitSingleton();
    }

    private void timerGC_Tick(object sender, EventArgs e)
    {
      // With the 300000 ms interval set in the designer, this forces a full collection every five
      // minutes while the form is open.
      GC.Collect();
    }

    /// <summary>
    /// Each collector reads one custom statistic and sends it under the "Main" category with its
    /// own event name.
    /// </summary>
    private void Collect_UsageStatistics_Custom_LaunchOrigin()
    {
      var data = SQLOptimizerOraCustomUsageStatistics.UsageStatistics_Custom_LaunchOrigin();
      CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent(
        "Main", "Custom Launch Origin", data);
    }

    private void Collect_UsageStatistics_Custom_OracleVersions()
    {
      var data = SQLOptimizerOraCustomUsageStatistics.UsageStatistics_Custom_OracleVersions();
      CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent(
        "Main", "Custom Oracle Versions", data);
    }

    private void Collect_UsageStatistics_Custom_OracleVersionDetails()
    {
      // Version details come back as a collection, and one event is sent per element, so an empty
      // collection sends nothing.
      var setOfData = SQLOptimizerOraCustomUsageStatistics.UsageStatistics_Custom_OracleVersionDetails();
      foreach (var data in setOfData)
      {
        CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent(
          "Main", "Custom Oracle Version Details", data);
      }
    }

    private void Collect_UsageStatistics_Custom_ApplicationLanguageName()
    {
      var data = SQLOptimizerOraCustomUsageStatistics.UsageStatistics_Custom_ApplicationLanguageName();
      CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent(
        "Main", "Custom Application Language Name", data);
    }
  }
}
