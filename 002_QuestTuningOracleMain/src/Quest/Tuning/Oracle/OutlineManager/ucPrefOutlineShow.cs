using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.OutlineManager
{
  /// <summary>
  /// Manage plans: whether the Manage Plans tab shows.
  /// </summary>
  public class ucPrefOutlineShow : ucPrefBase
  {
    private readonly CheckBox chkShowTab;

    /// <summary>
    /// True once a changed choice has been saved.
    /// </summary>
    public bool ShowManagePlanChanged { get; private set; }

    public ucPrefOutlineShow() : base(PreferencesXML.PrefNav_Caption_ManagePlans)
    {
      chkShowTab = AddCheck("Show the Manage Plans tab");
    }

    public override bool LoadSetting(out string aMsg)
    {
      chkShowTab.Checked = TParaComm.Instance.ShowManagePlanTab.Value;
      return base.LoadSetting(out aMsg);
    }

    public override bool SaveSetting(out string aMsg)
    {
      ShowManagePlanChanged = chkShowTab.Checked != TParaComm.Instance.ShowManagePlanTab.Value;
      TParaComm.Instance.ShowManagePlanTab = chkShowTab.Checked;
      return base.SaveSetting(out aMsg);
    }
  }
}
