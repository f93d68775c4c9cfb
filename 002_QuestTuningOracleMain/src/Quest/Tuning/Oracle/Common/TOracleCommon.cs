using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
  public static class TOracleCommon
  {
    /// <summary>
    /// The saved layouts a user can reset to their defaults.
    /// </summary>
    public enum Layouts
    {
      frmPreference,
      MainBrowserBar
    }

    /// <summary>
    /// The help file beside the program (none ships with this build, so help shows nothing).
    /// </summary>
    public static string GetOracleHelpFile()
    {
      return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(TOracleCommon).Assembly.Location), "SQLOptimizerForOracle.chm");
    }

    /// <summary>
    /// The product name from the program's assembly, followed by its version when asked.
    /// </summary>
    public static string GetApplicationNameForDisplay(bool aWithVersion)
    {
      string name = typeof(TOracleCommon).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
      return aWithVersion ? name + " " + TBaseCommon.GetProductVersionWithoutBuildNumber() : name;
    }

    /// <summary>
    /// The licence line, its colour and the version for the splash and About windows. aIsExpiry
    /// tells whether the line is to be shown.
    /// </summary>
    public static void OracleLicenseInfo(bool aSplash, ref string aLicenseText, ref Color aColor, ref string aVersion, ref bool aIsExpiry)
    {
      LicenseInfo license = TConnectionManager.LaunchAppLicenseInfo;
      aVersion = "Version " + TBaseCommon.GetProductVersion();
      aLicenseText = license.Description;
      aColor = license.IsValid ? Color.Black : Color.Red;
      aIsExpiry = !license.IsValid;
    }

    /// <summary>
    /// The help file is not shipped here: the online help opens at the topic, or at its contents
    /// for -1.
    /// </summary>
    public static void ShowOracleHelpTopic(IWin32Window aOwner, int aHelpId)
    {
      ShowWebPage("https://support.vendor.example/sql-optimizer-for-oracle/help/" + (aHelpId < 0 ? string.Empty : "?context=" + aHelpId));
    }

    /// <summary>
    /// Opens a web address in the user's browser through xdg-open (under Mono, Process.Start of
    /// an address finds no handler); a failure is logged.
    /// </summary>
    public static void ShowWebPage(string aAddress)
    {
      TLogMessage.SendLog(LogCategory.Appl, "Opening {0}", aAddress);
      try
      {
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", aAddress) { UseShellExecute = false });
      }
      catch (System.Exception e)
      {
        TLogMessage.SendLog(LogCategory.Appl, "{0} not opened: {1}", aAddress, e.Message);
      }
    }

    public static bool IsStandaloneLaunch()
    {
      return TSingleton.Instance.IsStandaloneLaunch();
    }
  }

  /// <summary>
  /// Identifiers the usage statistics are reported under.
  /// </summary>
  public class TUsageStatisticsCommon
  {
    private static string NameGuid(string aName)
    {
      using (var md5 = System.Security.Cryptography.MD5.Create())
        return new System.Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(aName))).ToString();
    }

    public static string GetProductGuid()
    {
      return NameGuid(TOracleCommon.GetApplicationNameForDisplay(false));
    }

    public static string GetSubProductGuid(string aTinyVersion)
    {
      return NameGuid(TOracleCommon.GetApplicationNameForDisplay(false) + " " + aTinyVersion);
    }

    public static string GetLicenseTypeForTier()
    {
      return TConnectionManager.LaunchAppLicenseInfo.LicenseType;
    }
  }
}
