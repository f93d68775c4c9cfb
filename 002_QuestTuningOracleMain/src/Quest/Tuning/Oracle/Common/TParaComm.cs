using System.IO;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The common settings, kept in the registry under TParaBase.regHKCUParameter. A setting that was
  /// never saved reads as its default. Properties with a Save...ToReg method are kept in memory
  /// until it is called; the others are saved as they are set.
  /// </summary>
  public class TParaComm
  {
    private static TParaComm FInstance;
    private string FLanguageName_ForApplication;

    public static TParaComm Instance
    {
      get { return FInstance ?? (FInstance = new TParaComm()); }
    }

    /// <summary>
    /// Reads every setting again from the registry.
    /// </summary>
    public static void InitializeTParam()
    {
      FInstance = new TParaComm();
    }

    private TParaComm()
    {
      LaunchEdition = TParaBase.GetKeyStringValue(RegHKCUQuestShared, "LaunchEdition", "-1");
      ShowWelcomeWindow = Get("ShowWelcomeWindow", true);
      LastShowWelcomeWindowTask = TParaBase.GetKeyIntValue(Key, "LastShowWelcomeWindowTask", 0);
      LastSearchBarEngine = TParaBase.GetKeyStringValue(Key, "LastSearchBarEngine", string.Empty);
    }

    public static TProductEdition GetProductEditionEnum(TApplicationType aApplicationType)
    {
      return TProductEdition.Standard;
    }

    private static string Key
    {
      get { return TParaBase.regHKCUParameter; }
    }

    private static bool Get(string aName, bool aDefault)
    {
      return TParaBase.GetKeyBoolValue(Key, aName, aDefault);
    }

    private static void Set(string aName, bool aValue)
    {
      TParaBase.SetKeyValue(Key, aName, aValue ? "T" : "F");
    }

    public string RegHKCUQuestShared
    {
      get { return @"Software\Quest\Tuning\Shared"; }
    }

    public bool AskLangauge
    {
      get { return Get("AskLangauge", true); }
      set { Set("AskLangauge", value); }
    }

    /// <summary>
    /// The language chosen for the next start.
    /// </summary>
    public string LanguageName
    {
      get { return TParaBase.GetKeyStringValue(Key, "LanguageName", string.Empty); }
      set { TParaBase.SetKeyValue(Key, "LanguageName", value); }
    }

    /// <summary>
    /// The language of this run: LanguageName as first read, kept while the program runs.
    /// </summary>
    public string LanguageName_ForApplication
    {
      get { return FLanguageName_ForApplication ?? (FLanguageName_ForApplication = LanguageName); }
    }

    public bool AskMigrate
    {
      get { return Get("AskMigrate", true); }
      set { Set("AskMigrate", value); }
    }

    public string ApplicationDataDirectory
    {
      get { return TParaBase.GetKeyStringValue(Key, "ApplicationDataDirectory", string.Empty); }
      set { TParaBase.SetKeyValue(Key, "ApplicationDataDirectory", value); }
    }

    /// <summary>
    /// Without a saved classification the built-in default applies; nothing needs seeding.
    /// </summary>
    public void DefaultClassification()
    {
    }

    /// <summary>
    /// Brings an older version's connection profiles over to this one.
    /// </summary>
    public void ImportConnectionProfile(ProductInfoRec aProductInfo)
    {
      TParaBase.CopyKey(TParaBase.VersionKey(aProductInfo.strVersion) + @"\ConnectionProfile",
        TParaBase.VersionKey(TBaseCommon.GetProductVersionWithoutBuildNumber()) + @"\ConnectionProfile");
    }

    public string LaunchEdition;

    public void SaveLaunchEditionOptionToReg()
    {
      TParaBase.SetKeyValue(RegHKCUQuestShared, "LaunchEdition", LaunchEdition);
    }

    public string LogFilePath
    {
      get { return TParaBase.GetKeyStringValue(Key, "LogFilePath", Path.Combine(TCommon.GetApplicationData(), "Log")); }
    }

    public string LogFileName
    {
      get { return TParaBase.GetKeyStringValue(Key, "LogFileName", "QuestTuningOracleMain.log"); }
    }

    /// <summary>
    /// Log files kept, the current one included.
    /// </summary>
    public int LogFileTotal
    {
      get { return TParaBase.GetKeyIntValue(Key, "LogFileTotal", 5); }
    }

    /// <summary>
    /// KB a log file reaches before a new one is started.
    /// </summary>
    public int LogFileMaxSize
    {
      get { return TParaBase.GetKeyIntValue(Key, "LogFileMaxSize", 1024); }
    }

    public bool WriteToLogFile
    {
      get { return Get("WriteToLogFile", true); }
    }

    public bool? ShowManagePlanTab
    {
      get { return Get("ShowManagePlanTab", true); }
      set { Set("ShowManagePlanTab", value.Value); }
    }

    public bool ShowWelcomeWindow;

    /// <summary>
    /// True until the welcome window has saved the user's choice once.
    /// </summary>
    public bool ShowWelcomeWindowForFirstLaunch
    {
      get { return Get("ShowWelcomeWindowForFirstLaunch", true); }
    }

    public void SaveShowWelcomeWindowValuesToReg()
    {
      Set("ShowWelcomeWindow", ShowWelcomeWindow);
      Set("ShowWelcomeWindowForFirstLaunch", false);
    }

    public int LastShowWelcomeWindowTask;

    public void SaveLastShowWelcomeWindowTaskValuesToReg()
    {
      TParaBase.SetKeyValue(Key, "LastShowWelcomeWindowTask", LastShowWelcomeWindowTask);
    }

    public bool PerformCheckForUpdatesAtStartup
    {
      get { return Get("PerformCheckForUpdatesAtStartup", false); }
      set { Set("PerformCheckForUpdatesAtStartup", value); }
    }

    public string LastSearchBarEngine;

    public void SaveLastSearchBarEngineValuesToReg()
    {
      TParaBase.SetKeyValue(Key, "LastSearchBarEngine", LastSearchBarEngine);
    }

    public bool IsSetSelectedOptimizationModuleAsDefault
    {
      get { return Get("IsSetSelectedOptimizationModuleAsDefault", false); }
      set { Set("IsSetSelectedOptimizationModuleAsDefault", value); }
    }

    /// <summary>
    /// "PM_BatchOptimizer", "PM_SQLab" or "LabBaseline".
    /// </summary>
    public string SelectedOptimizationModule
    {
      get { return TParaBase.GetKeyStringValue(Key, "SelectedOptimizationModule", null); }
      set { TParaBase.SetKeyValue(Key, "SelectedOptimizationModule", value); }
    }

    /// <summary>
    /// Where the latest version of this edition is read from: an address or a file.
    /// </summary>
    public string CheckForUpdatesAddress
    {
      get
      {
        LicenseInfo license = TConnectionManager.LaunchAppLicenseInfo;
        return TParaBase.GetKeyStringValue(Key, "CheckForUpdatesAddress", license.BetaMessage != string.Empty
          ? ConstMainAllModules.HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_BetaTxt
          : license.LicenseType == "Trial" ? ConstMainAllModules.HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_TrialTxt
          : ConstMainAllModules.HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_ProductionTxt);
      }
    }
  }
}
