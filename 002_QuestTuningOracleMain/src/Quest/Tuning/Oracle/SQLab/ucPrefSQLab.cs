using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.SQLab
{
  public static class SQLabRM
  {
    /// <summary>
    /// The intelligence levels: OptzIntelligence (sets Optimization and Index) and
    /// BaselineIntelligence (set Baseline), each an Intelligence/Set/Level document.
    /// </summary>
    public static readonly ResourceManager rcIntelligenceSettings = new ResourceManager("Quest.Tuning.Oracle.SQLab.rcIntelligenceSettings", typeof(SQLabRM).Assembly);

    /// <summary>
    /// The optimizer module's own resources, which are not part of this program.
    /// </summary>
    public static readonly ResourceManager rcSQLab = new ResourceManager("Quest.Tuning.Oracle.SQLab.rcSQLab", typeof(SQLabRM).Assembly);

    internal static XmlElement Level(string aDocument, string aSetName, string aLevelName)
    {
      XmlDocument doc = new SecurityXmlDocument();
      doc.LoadXml(rcIntelligenceSettings.GetString(aDocument));
      return TParaHelper.GoToLevel(doc, aSetName, aLevelName);
    }
  }

  /// <summary>
  /// An intelligence page: the level, from 1 (fewest alternatives tried) to 5 (most), saved under
  /// the page's setting. Loading it, and choosing another level, tells the pages that follow it.
  /// </summary>
  public abstract class ucPrefIntLevel : ucPrefBase
  {
    private readonly string FSetting;
    private readonly ComboBox cboLevel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
    private string FLoaded;
    private bool FLoading;

    /// <summary>
    /// True once a changed level has been saved.
    /// </summary>
    public bool ILChanged { get; private set; }

    protected ucPrefIntLevel(string aSetting) : base(PreferencesXML.PrefNav_Caption_Intelligence)
    {
      FSetting = aSetting;
      AddLabel("Intelligence level (1 tries the fewest alternatives, 5 the most):");
      Add(cboLevel).Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
      cboLevel.SelectedIndexChanged += (s, e) => { if (!FLoading) OnLevel(cboLevel.Text); };
    }

    public override bool LoadSetting(out string aMsg)
    {
      FLoaded = GetSetting(FSetting, "3");
      FLoading = true;
      cboLevel.SelectedItem = FLoaded;
      FLoading = false;
      OnLevel(FLoaded);
      return base.LoadSetting(out aMsg);
    }

    public override bool SaveSetting(out string aMsg)
    {
      ILChanged = cboLevel.Text != FLoaded;
      SetSetting(FSetting, cboLevel.Text);
      return base.SaveSetting(out aMsg);
    }

    protected abstract void OnLevel(string aLevel);
  }

  public class ucPrefOptzInt : ucPrefIntLevel
  {
    public delegate void OptzIntChangeHandler(string aOptzInt);
    public delegate void LevelChangeHandler(string aSetName, string aLevelName);

    public OptzIntChangeHandler OptzIntChange;
    public LevelChangeHandler LevelChange;

    public ucPrefOptzInt() : base("OptimizationIntelligence")
    {
    }

    protected override void OnLevel(string aLevel)
    {
      LevelChange?.Invoke("Optimization", aLevel);
      OptzIntChange?.Invoke(aLevel);
    }
  }

  public class ucPrefIdexInt : ucPrefIntLevel
  {
    public delegate void IndexIntChangeHandler(string aIndexInt);
    public delegate void LevelChangeHandler(int aLevel);

    public IndexIntChangeHandler IndexIntChange;
    public LevelChangeHandler LevelChange;
    public bool FIsJustLoadSettings;

    public ucPrefIdexInt() : base("IndexIntelligence")
    {
    }

    protected override void OnLevel(string aLevel)
    {
      int level;
      if (int.TryParse(aLevel, out level))
        LevelChange?.Invoke(level);
      IndexIntChange?.Invoke(aLevel);
    }
  }

  public class ucPrefBaselineInt : ucPrefIntLevel
  {
    public delegate void OptzIntChangeHandler(string aOptzInt);
    public delegate void LevelChangeHandler(string aCustomIntelligence, string aSetName, string aLevelName, int aTotalQuota);

    public OptzIntChangeHandler OptzIntChange;
    public LevelChangeHandler LevelChange;

    public ucPrefBaselineInt() : base("BaselineIntelligence")
    {
    }

    protected override void OnLevel(string aLevel)
    {
      XmlElement level = SQLabRM.Level("BaselineIntelligence", "Baseline", aLevel);
      if (level != null)
        LevelChange?.Invoke(string.Empty, "Baseline", aLevel, int.Parse(level.GetAttribute("Quota")));
      OptzIntChange?.Invoke(aLevel);
    }
  }

  /// <summary>
  /// A page that shows what the intelligence level in force sets for it.
  /// </summary>
  public class ucPrefIntPage : ucPrefBase
  {
    private readonly string FCaption;

    public ucPrefIntPage(string aCaption) : base(aCaption)
    {
      FCaption = aCaption;
    }

    /// <summary>
    /// Names the level in force in the page's caption.
    /// </summary>
    public void UpdateControl(string aOptzInt)
    {
      grpContent.Text = FCaption + " (intelligence level " + aOptzInt + ")";
    }
  }

  /// <summary>
  /// Lists what a level tries for the page: the comma-separated value of the level's attribute
  /// named after the page.
  /// </summary>
  public class ucPrefIntList : ucPrefIntPage
  {
    private readonly string FAttribute;
    private readonly ListBox lstItems = new ListBox { Width = 300, Height = 150, SelectionMode = SelectionMode.None };

    public ucPrefIntList(string aCaption, string aAttribute) : base(aCaption)
    {
      FAttribute = aAttribute;
      AddLabel("Tried at this level:");
      Add(lstItems);
    }

    public void UpdateSetting(XmlElement aLevel)
    {
      lstItems.Items.Clear();
      lstItems.Items.AddRange(aLevel.GetAttribute(FAttribute).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
    }

    public int SelectedHints()
    {
      return lstItems.Items.Count;
    }
  }

  public class ucPrefOptzOpt : ucPrefIntList
  {
    public ucPrefOptzOpt() : base(PreferencesXML.PrefNav_Caption_Optimization, "OptzOpt") { }
  }

  public class ucPrefOptzApp : ucPrefIntList
  {
    public ucPrefOptzApp() : base(PreferencesXML.PrefNav_Caption_OptimizationApproaches, "OptzApp") { }
  }

  public class ucPrefOptzQry : ucPrefIntList
  {
    public ucPrefOptzQry() : base(PreferencesXML.PrefNav_Caption_QueryTransformations, "OptzQry") { }
  }

  public class ucPrefOptzJon : ucPrefIntList
  {
    public ucPrefOptzJon() : base(PreferencesXML.PrefNav_Caption_JoinOrdersOperations, "OptzJon") { }
  }

  public class ucPrefOptzAcc : ucPrefIntList
  {
    public ucPrefOptzAcc() : base(PreferencesXML.PrefNav_Caption_AccessPaths, "OptzAcc") { }
  }

  public class ucPrefOptzPll : ucPrefIntList
  {
    public ucPrefOptzPll() : base(PreferencesXML.PrefNav_Caption_ParallelExecution, "OptzPll") { }
  }

  public class ucPrefOptzOth : ucPrefIntList
  {
    public ucPrefOptzOth() : base(PreferencesXML.PrefNav_Caption_Other, "OptzOth") { }
  }

  /// <summary>
  /// The index options the index intelligence level tries (set Index of OptzIntelligence).
  /// </summary>
  public class ucPrefIdexOpt : ucPrefIntList
  {
    public ucPrefIdexOpt() : base(PreferencesXML.PrefNav_Caption_Options, "IndexOpt") { }

    /// <summary>
    /// The page holds no setting of its own, so a level read at loading shows as any other.
    /// </summary>
    public void UpdateSetting(bool aIsJustLoaded, int aLevel)
    {
      XmlElement level = SQLabRM.Level("OptzIntelligence", "Index", aLevel.ToString());
      if (level != null)
        UpdateSetting(level);
    }
  }

  /// <summary>
  /// The quota: how many alternatives a level generates at most, beside the number of hints the
  /// hint pages try.
  /// </summary>
  public class ucPrefOptzQta : ucPrefIntPage
  {
    public readonly TextBox edtSelectedHints;
    private readonly TextBox edtQuota;

    public ucPrefOptzQta() : base(PreferencesXML.PrefNav_Caption_Quota)
    {
      edtQuota = AddText("Alternatives generated at most:");
      edtSelectedHints = AddText("Hints tried:");
      edtQuota.ReadOnly = edtSelectedHints.ReadOnly = true;
    }

    public void UpdateSetting(XmlElement aLevel)
    {
      edtQuota.Text = aLevel.GetAttribute("Quota");
    }
  }

  public class ucPrefBaselineQta : ucPrefIntPage
  {
    private readonly TextBox edtQuota;

    public ucPrefBaselineQta() : base(PreferencesXML.PrefNav_Caption_Hints)
    {
      edtQuota = AddText("Plans tried at most:");
      edtQuota.ReadOnly = true;
    }

    public void UpdateSetting(string aCustomIntelligence, string aSetName, string aLevelName, int aTotalQuota)
    {
      edtQuota.Text = aTotalQuota.ToString();
    }
  }

  /// <summary>
  /// Best practices: whether the optimizer shows the best-practice findings.
  /// </summary>
  public class ucPrefPracShow : ucPrefBase
  {
    private readonly CheckBox chkShow;
    private bool FLoaded;

    /// <summary>
    /// True once a changed choice has been saved.
    /// </summary>
    public bool ShowBPChanged { get; private set; }

    public ucPrefPracShow() : base(PreferencesXML.PrefNav_Caption_BestPractices)
    {
      chkShow = AddCheck("Show best practice findings");
    }

    public override bool LoadSetting(out string aMsg)
    {
      chkShow.Checked = FLoaded = GetSetting("ShowBestPractices", "T") == "T";
      return base.LoadSetting(out aMsg);
    }

    public override bool SaveSetting(out string aMsg)
    {
      ShowBPChanged = chkShow.Checked != FLoaded;
      SetSetting("ShowBestPractices", chkShow.Checked ? "T" : "F");
      return base.SaveSetting(out aMsg);
    }
  }

  public class ucPrefPracTbl : ucPrefBase
  {
    public ucPrefPracTbl() : base(PreferencesXML.PrefNav_Caption_Table) { }
  }

  public class ucPrefPracIdx : ucPrefBase
  {
    public ucPrefPracIdx() : base(PreferencesXML.PrefNav_Caption_Index) { }
  }

  public class ucPrefPracSts : ucPrefBase
  {
    public ucPrefPracSts() : base(PreferencesXML.PrefNav_Caption_Statistics) { }
  }

  public class ucPrefPracPln : ucPrefBase
  {
    public ucPrefPracPln() : base(PreferencesXML.PrefNav_Caption_Plan) { }
  }

  public class ucPrefIdexTyp : ucPrefBase
  {
    public ucPrefIdexTyp() : base(PreferencesXML.PrefNav_Caption_IndexType) { }
  }

  public class ucPrefSQLLLabTestRunSettings : ucPrefBase
  {
    public ucPrefSQLLLabTestRunSettings() : base(PreferencesXML.PrefNav_Caption_TestRun) { }
  }
}
