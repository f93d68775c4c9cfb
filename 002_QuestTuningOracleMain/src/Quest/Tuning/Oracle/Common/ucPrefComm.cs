using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// General options: the welcome window and the check for updates at start-up, and the button
  /// that restores the default layouts at once.
  /// </summary>
  public class ucPrefCommOptions : ucPrefBase
  {
    public delegate void RestoreLayoutsHandler(List<TOracleCommon.Layouts> aLayouts);

    public event RestoreLayoutsHandler RestoreLayouts;

    private readonly CheckBox chkShowWelcome, chkCheckForUpdates;

    public ucPrefCommOptions() : base(PreferencesXML.PrefNav_Caption_Options)
    {
      chkShowWelcome = AddCheck("Show the welcome window at start-up");
      chkCheckForUpdates = AddCheck("Check for updates at start-up");
      Add(new Button { Text = "Restore default layouts", AutoSize = true }).Click += (s, e) =>
        RestoreLayouts?.Invoke(new List<TOracleCommon.Layouts>((TOracleCommon.Layouts[])Enum.GetValues(typeof(TOracleCommon.Layouts))));
    }

    public override bool LoadSetting(out string aMsg)
    {
      chkShowWelcome.Checked = TParaComm.Instance.ShowWelcomeWindow;
      chkCheckForUpdates.Checked = TParaComm.Instance.PerformCheckForUpdatesAtStartup;
      return base.LoadSetting(out aMsg);
    }

    public override bool SaveSetting(out string aMsg)
    {
      TParaComm.Instance.ShowWelcomeWindow = chkShowWelcome.Checked;
      TParaComm.Instance.SaveShowWelcomeWindowValuesToReg();
      TParaComm.Instance.PerformCheckForUpdatesAtStartup = chkCheckForUpdates.Checked;
      return base.SaveSetting(out aMsg);
    }
  }

  /// <summary>
  /// Licensing: the licence in force, as the licence layer reports it, and a key the user types,
  /// which the licence layer accepts or refuses.
  /// </summary>
  public class ucPrefOracleLicense : ucPrefBase
  {
    private readonly Label lblLicense, lblResult;
    private readonly TextBox edtKey;

    public ucPrefOracleLicense() : base(PreferencesXML.PrefNav_Caption_Licensing)
    {
      lblLicense = AddLabel(string.Empty);
      edtKey = AddText("Licence key:");
      Add(new Button { Text = "Apply key", AutoSize = true }).Click += (s, e) => ApplyKey();
      lblResult = AddLabel(string.Empty);
      lblResult.ForeColor = Color.Red;
    }

    public override bool LoadSetting(out string aMsg)
    {
      LicenseInfo license = TConnectionManager.LaunchAppLicenseInfo;
      lblLicense.Text = "Licence: " + license.Description + " (" + license.LicenseType + ")";
      return base.LoadSetting(out aMsg);
    }

    private void ApplyKey()
    {
      string msg;
      if (TConnectionManager.LaunchAppLicenseInfo.ApplyKey(edtKey.Text.Trim()))
      {
        lblResult.Text = string.Empty;
        LoadSetting(out msg);
      }
      else
        lblResult.Text = "The licence key was refused.";
    }
  }

  /// <summary>
  /// Trace setup, shown in the dialog that CurrentModule names.
  /// </summary>
  public class ucTraceSetup : ucPrefBase
  {
    public TOracleCommon.Layouts CurrentModule { get; set; }

    public ucTraceSetup() : base(PreferencesXML.PrefNav_Caption_TraceSetup)
    {
    }

    /// <summary>
    /// The page saves no layout of its own, so there is none to reset.
    /// </summary>
    public static void ResetDefaultLayout(TOracleCommon.Layouts aModule)
    {
    }
  }

  /// <summary>
  /// Execution plan: the table that EXPLAIN PLAN fills.
  /// </summary>
  public class ucPrefPlan : ucPrefBase
  {
    private readonly TextBox edtPlanTable;
    private string FLoaded;

    /// <summary>
    /// True once a changed plan table has been saved.
    /// </summary>
    public bool PlanChanged { get; private set; }

    public ucPrefPlan() : base(PreferencesXML.PrefNav_Caption_ExecutionPlan)
    {
      edtPlanTable = AddText("Plan table:");
    }

    public override bool LoadSetting(out string aMsg)
    {
      edtPlanTable.Text = FLoaded = GetSetting("PlanTable", "PLAN_TABLE");
      return base.LoadSetting(out aMsg);
    }

    public override bool SaveSetting(out string aMsg)
    {
      PlanChanged = edtPlanTable.Text != FLoaded;
      SetSetting("PlanTable", edtPlanTable.Text);
      return base.SaveSetting(out aMsg);
    }
  }

  /// <summary>
  /// Directory setup: the folder the program keeps its data in. It must exist.
  /// </summary>
  public class ucPrefCommDataDir : ucPrefBase
  {
    public delegate void BringToFrontAndFocusHandler(object aObjectWhichIsATreeNode);

    private readonly BringToFrontAndFocusHandler FBringToFrontAndFocus;
    private readonly object FNode;
    private readonly TextBox edtDirectory;

    public ucPrefCommDataDir(BringToFrontAndFocusHandler aBringToFrontAndFocus, object aNode) : base(PreferencesXML.PrefNav_Caption_DirectorySetup)
    {
      FBringToFrontAndFocus = aBringToFrontAndFocus;
      FNode = aNode;
      edtDirectory = AddText("Application data directory:");
    }

    public override bool LoadSetting(out string aMsg)
    {
      edtDirectory.Text = TParaComm.Instance.ApplicationDataDirectory;
      return base.LoadSetting(out aMsg);
    }

    public override ValidateResult ValidateInput(out string aMsg)
    {
      aMsg = string.Format("The directory \"{0}\" does not exist.", edtDirectory.Text);
      return Directory.Exists(edtDirectory.Text) ? base.ValidateInput(out aMsg) : ValidateResult.Failed;
    }

    public override bool SaveSetting(out string aMsg)
    {
      try
      {
        TParaComm.Instance.ApplicationDataDirectory = edtDirectory.Text;
      }
      catch (Exception ex)
      {
        FBringToFrontAndFocus(FNode);
        aMsg = ex.Message;
        return false;
      }
      return base.SaveSetting(out aMsg);
    }
  }

  /// <summary>
  /// Appearance, with a link to the execution plan's page.
  /// </summary>
  public class ucPrefCommAppearance : ucPrefBase
  {
    public event EventHandler OnGoPlanAppearance;

    public ucPrefCommAppearance() : base(PreferencesXML.PrefNav_Caption_Appearance)
    {
      AddLink("Execution plan appearance", () => OnGoPlanAppearance?.Invoke(this, EventArgs.Empty));
    }
  }

  public class ucPrefCommBMF : ucPrefBase
  {
    public ucPrefCommBMF() : base(PreferencesXML.PrefNav_Caption_TestForScalability + ": ")
    {
    }
  }

  public class ucPrefCommDeb : ucPrefBase
  {
  }
}
