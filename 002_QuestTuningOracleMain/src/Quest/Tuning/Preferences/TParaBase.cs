using System;
using Microsoft.Win32;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;

namespace Quest.Tuning.Preferences
{
  /// <summary>
  /// Registry access shared by the parameter classes. Every setting lives under HKCU; a value that
  /// was never written reads back as the default the caller passes.
  /// </summary>
  public static class TParaBase
  {
    public enum TUserExperienceFeedback
    {
      UN_INIT,
      YES,
      NO
    }

    /// <summary>
    /// The key of one version's records (major.minor.patch): its settings under "Parameter", its
    /// connection profiles under "ConnectionProfile".
    /// </summary>
    public static string VersionKey(string aVersion)
    {
      return @"Software\Quest\Tuning\Oracle\" + aVersion;
    }

    public static string regHKCUParameter = VersionKey(TBaseCommon.GetProductVersionWithoutBuildNumber()) + @"\Parameter";

    private static string FCollectUserExperience;

    public static string GetKeyStringValue(string aKey, string aValueName, string aDefault)
    {
      using (RegistryKey key = Registry.CurrentUser.OpenSubKey(aKey))
      {
        object value = key?.GetValue(aValueName);
        return value == null ? aDefault : value.ToString();
      }
    }

    public static void SetKeyValue(string aKey, string aValueName, object aValue)
    {
      using (RegistryKey key = Registry.CurrentUser.CreateSubKey(aKey))
        key.SetValue(aValueName, aValue == null ? string.Empty : aValue.ToString());
    }

    /// <summary>
    /// Copies a key's values and subkeys into another key, replacing values of the same name.
    /// </summary>
    public static void CopyKey(string aFrom, string aTo)
    {
      using (RegistryKey from = Registry.CurrentUser.OpenSubKey(aFrom))
      {
        if (from == null)
          return;
        foreach (string name in from.GetValueNames())
          SetKeyValue(aTo, name, from.GetValue(name));
        foreach (string subKey in from.GetSubKeyNames())
          CopyKey(aFrom + @"\" + subKey, aTo + @"\" + subKey);
      }
    }

    public static bool GetKeyBoolValue(string aKey, string aValueName, bool aDefault)
    {
      return GetKeyStringValue(aKey, aValueName, aDefault ? "T" : "F") == "T";
    }

    public static int GetKeyIntValue(string aKey, string aValueName, int aDefault)
    {
      int value;
      return int.TryParse(GetKeyStringValue(aKey, aValueName, null), out value) ? value : aDefault;
    }

    /// <summary>
    /// The user's answer to collecting usage statistics: "Y", "N", or nothing while never asked.
    /// </summary>
    public static TUserExperienceFeedback CollectUserExperienceCheck()
    {
      if (FCollectUserExperience == null)
        ReInitReg();
      return FCollectUserExperience == "Y" ? TUserExperienceFeedback.YES
        : FCollectUserExperience == "N" ? TUserExperienceFeedback.NO : TUserExperienceFeedback.UN_INIT;
    }

    public static bool ShowUserExperienceCheck()
    {
      return GetKeyBoolValue(regHKCUParameter, "ShowUserExperience", false);
    }

    public static bool DotCollectUserExperienceCheck()
    {
      return CollectUserExperienceCheck() == TUserExperienceFeedback.YES;
    }

    /// <summary>
    /// Reads the user's answer again from the registry.
    /// </summary>
    public static void ReInitReg()
    {
      FCollectUserExperience = GetKeyStringValue(regHKCUParameter, "CollectUserExperience", string.Empty);
    }

    public static void SaveCollectUserExperience(bool aCollect)
    {
      SetKeyValue(regHKCUParameter, "CollectUserExperience", aCollect ? "Y" : "N");
      ReInitReg();
    }

    public static bool ShowNotifyOptInWindowCheck()
    {
      return GetKeyBoolValue(regHKCUParameter, "ShowNotifyOptInWindow", true);
    }

    /// <summary>
    /// "T" once the user has given an answer; it is no consent by itself. Setting it re-reads the
    /// answer, which the usage-statistics collector follows from then on.
    /// </summary>
    public static string UserExperienceFeedback
    {
      set
      {
        SetKeyValue(regHKCUParameter, "UserExperienceFeedback", value);
        ReInitReg();
        UserStatisticsCollector.Instance.AllowCollectUserStatistics = DotCollectUserExperienceCheck();
      }
    }

    public static string ShowNotifyOptInWindow
    {
      set { SetKeyValue(regHKCUParameter, "ShowNotifyOptInWindow", value); }
    }
  }
}
