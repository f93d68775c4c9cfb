/*
 * Two preference pages for UIA with no settings, captioned UIA Generation Quota and General.
 */
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
  public class ucPrefUIADevGenQuota : ucPrefBase
  {
    public ucPrefUIADevGenQuota() : base("UIA Generation Quota") { }
  }

  public class ucPrefUIAGeneral : ucPrefBase
  {
    public ucPrefUIAGeneral() : base(PreferencesXML.PrefNav_Caption_General) { }
  }
}
