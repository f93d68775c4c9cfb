/*
 * Preferences page captioned Options for the scanner, holding no settings.
 */
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Scanner
{
  public class ucPrefScanOpt : ucPrefBase
  {
    public ucPrefScanOpt() : base(PreferencesXML.PrefNav_Caption_Options) { }
  }
}
