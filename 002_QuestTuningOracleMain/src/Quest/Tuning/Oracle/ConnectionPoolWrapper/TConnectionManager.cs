// Stand-in for the database connection layer: there is no Oracle client here, so no profile,
// session or database version is ever recorded.
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  public class ModuleVersionPair
  {
    public string Module = string.Empty;
    public string Version = string.Empty;
  }

  public static class TConnectionManager
  {
    public static IntPtr MainHandle;
    public static string LanguageName_ForApplication;

    /// <summary>
    /// Database versions met per module, with how often.
    /// </summary>
    public static Dictionary<ModuleVersionPair, int> ModuleDBVerUsage = new Dictionary<ModuleVersionPair, int>();

    private static LicenseInfo FLaunchAppLicenseInfo;

    public static LicenseInfo LaunchAppLicenseInfo
    {
      get { return FLaunchAppLicenseInfo ?? (FLaunchAppLicenseInfo = LicenseInfo.Find()); }
    }

    /// <summary>
    /// A dispatcher job may start only with a connection profile at hand.
    /// </summary>
    public static bool FormCheckProfile()
    {
      return false;
    }

    public static void ReloadConnectionProfile()
    {
    }

    public static void GetSupportBundleOracleHomeInfo()
    {
    }

    public static void AssignWindowHandle()
    {
    }

    /// <summary>
    /// Would ask for a licence key; the licence layer is not here, so it only tells the licence state.
    /// </summary>
    public static void PromptLicense()
    {
      System.Windows.Forms.MessageBox.Show(LaunchAppLicenseInfo.Description);
    }

    /// <summary>
    /// The connection manager needs an Oracle client: the user is told that there is none.
    /// </summary>
    public static void ShowConnectionManager()
    {
      Quest.Tuning.MessageBox.ShowMessage.Warning("No Oracle client is installed here: connection profiles cannot be managed.");
    }

    public static void FreeConnectionForApplicationExit()
    {
    }
  }
}
