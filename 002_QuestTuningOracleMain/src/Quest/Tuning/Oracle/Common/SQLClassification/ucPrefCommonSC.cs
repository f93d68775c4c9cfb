/*
 * Preferences page that passes only the SQL classification caption to ucPrefBase.
 */
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
  public class ucPrefCommonSC : ucPrefBase
  {
    public ucPrefCommonSC() : base(PreferencesXML.PrefNav_Caption_SQLClassification)
    {
    }
  }
}
