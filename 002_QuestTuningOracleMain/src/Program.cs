/*
 * Starts the Windows Forms desktop application for the dbOracle database type and runs its main
 * window. Main registers the global exception handlers and sets up skins, language and logging. It
 * then stops early if the framework check, the beta-license check or the side-by-side version file
 * check fails. Next it runs the one-time migration, either hands off to an already running
 * instance or starts usage statistics and shows the main form, and finally sends the stop events
 * once the form closes. The remaining methods are helpers that Main calls in that order, along
 * with the two exception handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;

using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using DevExpress.Skins;
using DevExpress.Utils;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Integration;

namespace Quest.Tuning.Oracle.Main
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Becomes true only after SetLogging has run. The catch block uses it to decide
            // whether it must show a generic start-up error, because log output may not be
            // configured yet.
            bool loggingConfigured = false;
            // Stays null until the main form is created. The catch block uses it to tell a failure
            // inside the running UI from a start-up failure.
            Form mainForm = null;
            // Called before the try block, so a failure here is not caught or logged by the
            // handler below.
            UnmanagedCode.disableSound();
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Exceptions thrown on the UI thread are routed to Application_ThreadException.
                // This is registered first so that every later start-up step is covered.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                // Exceptions not handled on any thread go to AppDomain_UnHandledException.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomain_UnHandledException);
                
                AppearanceObject.DefaultFont = TCommon.DefaultFont;

                // Bonus skins and the skins assembly are registered before any form is built, so
                // forms can resolve their skin names.
                DevExpress.UserSkins.BonusSkins.Register();
                SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.SQLOptimizerSkins).Assembly); // SQLOptimizerSkins

                // The database type is set before Language and the migration steps run, since the
                // later calls are made under this setting.
                TCommon.DatabaseType = TDatabaseType.dbOracle;

                // Language runs before logging is configured. A failure here leaves
                // loggingConfigured false, so the catch block shows the generic start-up error.
                Language();

                SetLogging();
                loggingConfigured = true;
                if (!TCommon.NetFrameworkVersionIsQualified())
                    return;

                // CheckCanRunBeta returns false whenever the license carries a beta message, so a
                // beta license always ends start-up here after its dialog.
                if (!CheckCanRunBeta())
                    return;

                string sideBySideVersion = TCommon.GetSideBySideVersionFilename();
                // Start-up needs the side-by-side version file. If it is missing, the path is
                // shown in a message and Main returns without running the UI.
                if (!File.Exists(sideBySideVersion))
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(rcMain.NotFound, sideBySideVersion), TCommon.SQLOPTIMIZER);
                    return;
                }
                // Migration may import connection profiles and reload parameters, so it runs
                // before the default classification and data-directory checks read those settings.
                Migration();
                TParaComm.Instance.DefaultClassification();
                // An empty application data directory is filled with the default location once,
                // and later launches keep the saved value.
                if (String.IsNullOrEmpty(TParaComm.Instance.ApplicationDataDirectory))
                    TParaComm.Instance.ApplicationDataDirectory = TCommon.GetApplicationData();

                // When IsRunning reports another instance, this launch only calls NotifyTarget and
                // exits without creating a form or any statistics events.
                if (TSingleton.Instance.IsRunning())
                    TSingleton.Instance.NotifyTarget();
                else
                {
                    string productID = TUsageStatisticsCommon.GetProductGuid();
                    string subProductID = TUsageStatisticsCommon.GetSubProductGuid(TBaseCommon.GetTinyProductVersion());
                    string version = TBaseCommon.GetProductVersionWithoutBuildNumber();
                    string licenseTier = TUsageStatisticsCommon.GetLicenseTypeForTier();
                    // The product IDs, version, license tier and the DetailedVersion map are all
                    // passed in here. These calls use the UserStatisticsCollector singleton, and
                    // the calls below need it.
                    UserStatisticsCollector.Initialize(productID, subProductID, version, licenseTier, DetailedVersion);
                    RefreshUserExperience();   // Must do this after UserStatisticsCollector.Initialize(...)
                    // The collection opt-in is read only after the registry has been re-read on
                    // the line above.
                    UserStatisticsCollector.Instance.AllowCollectUserStatistics = DotCollectUserExperienceCheck();
                    UserStatisticsCollector.Instance.TurnOnReactiveTelemetry();
                    UserStatisticsCollector.Instance.SendAppStartEvent();
                    UserStatisticsCollector.Instance.SendSystemProfileEvent();
                    SplashLib.CreateSplash();
                    // Waits one second after the splash is created, before the main form is built.
                    Thread.Sleep(1000);

                    mainForm = new Quest.Tuning.Oracle.Main.frmMain();
                    // Blocks until the main form closes, so the stop events below are only sent
                    // after a normal exit from the message loop.
                    Application.Run(mainForm);

                    UserStatisticsCollector.Instance.SendAppStopEvent();
                    UserStatisticsCollector.Instance.TurnOffReactiveTelemetry();      // On AppStop event, we need to turn off Reactive Telemetry.
                }
            }
            catch (Exception ex)
            {
                // The message combines the exception text with its inner exception.
                string strMsg = string.Format(rcMain.FormatStr_NewlineComment, ex.Message, ex.InnerException);
                // When the main form is live with a handle and not disposed, the error is shown to
                // the user and not written to the log here.
                if (mainForm != null && mainForm.IsHandleCreated && !mainForm.IsDisposed)
                {
                    ShowMessage.Error(strMsg, MessageBoxButtons.OK);
                }
                else
                {
                    // Before logging is set up, the user sees the generic reinstall message. The
                    // log calls below still run in either case.
                    if (!loggingConfigured)
                        ShowMessage.Error(rcMain.Error_TheApplicationWasUnableToStartCorrectlyPleaseReinstallAgainIfTheProblemPersists, MessageBoxButtons.OK);
                    TLogMessage.SendError(LogCategory.OptimizerUI, strMsg);
                    TLogMessage.SendException(LogCategory.OptimizerUI, ex);
                    // The inner exception is logged separately so its own stack is kept.
                    if (ex.InnerException != null)
                        TLogMessage.SendException(LogCategory.OptimizerUI, ex.InnerException);
                }
            }
        }

        /// <summary>
        /// Runs only while the AskMigrate flag is set. It clears that flag at the end, so the
        /// migration path runs once per saved setting.
        /// </summary>
        private static void Migration()
        {
            if (TParaComm.Instance.AskMigrate)
            {
                ProductVersionsInfo productVersions = new ProductVersionsInfo();
                // numLatestPV is the count returned by the registry read. A value above zero lets
                // the selector dialog path run when there is no upgraded-from version.
                int numLatestPV = productVersions.ReadOldProductRegistry(true, true);
                using (frmMigrationVersionSelector frmMigration = new frmMigrationVersionSelector())
                {
                    if (productVersions.CurrentProductInfo.strUpgradedFromVersion != null
                        && !productVersions.CurrentProductInfo.strUpgradedFromVersion.Trim().Equals(string.Empty)
                        )
                    {
                        string sUpgradedFromVersion = productVersions.CurrentProductInfo.strUpgradedFromVersion.Substring(0, productVersions.CurrentProductInfo.strUpgradedFromVersion.LastIndexOf('.'));
                        // Profiles are imported and auto-migration runs only when the trimmed
                        // current version differs from the trimmed upgraded-from version.
                        if (productVersions.CurrentProductInfo.strVersion.Trim() != sUpgradedFromVersion.Trim())
                        {
                            ProductInfoRec productInfo = new ProductInfoRec();
                            productInfo.strVersion = sUpgradedFromVersion;
                            productInfo.peEdition = productVersions.CurrentProductInfo.peEdition;
                            TParaComm.Instance.ImportConnectionProfile(productInfo);
                            frmMigration.AutoMigrateFromUpgradedVersion(sUpgradedFromVersion, TParaComm.GetProductEditionEnum(TCommon.GetApplicationType()));
                        }
                    }
                    else if (numLatestPV > 0)
                    {
                        frmMigration.AddProductToList(productVersions.ProductVersionInfo);
                        // The connection profile of the latest listed version is imported before
                        // the dialog is shown, so the import happens even if the dialog is
                        // cancelled.
                        TParaComm.Instance.ImportConnectionProfile(frmMigration.LastLatestProductVersionInfo);
                        frmMigration.ShowDialog();
                    }
                }
                // The flag is cleared before parameters and connection profiles are reloaded, so
                // the reloaded settings no longer ask to migrate.
                TParaComm.Instance.AskMigrate = false;
                TParaComm.InitializeTParam();
                TConnectionManager.ReloadConnectionProfile();

                //must be after TParaComm.Instance.AskMigrate = false;
                HandleBatchOptimizeOneTimeSetting(productVersions);
            }
        }

        /// <summary>
        /// If current tier has no qualified SQL Optimizer previous version
        /// installed, by default, auto capture setting shall be auto-capture
        /// with binding.
        /// </summary>
        /// <param name="info"></param>
        private static void HandleBatchOptimizeOneTimeSetting(ProductVersionsInfo info)
        {
            // When there is neither an upgraded-from version nor any earlier installed version,
            // nothing is changed.
            if (string.IsNullOrWhiteSpace(info.CurrentProductInfo.strUpgradedFromVersion)
                && info.ProductVersionInfo.Count <= 0)
            {
                return;
            }

            // Versions at or above mspv111 count as qualified. Both the upgraded-from version and
            // the listed versions are compared against this threshold.
            TMigrationSupportedVersion qualifiedVersion = TMigrationSupportedVersion.mspv111;
            bool found = false;
            if (!string.IsNullOrWhiteSpace(info.CurrentProductInfo.strUpgradedFromVersion))
            {
                // The version is trimmed to drop its last dotted part, as in Migration, before it
                // is converted and compared.
                found = ProductVersionsInfo.ConvertVersionStringToTMigrationSupportedVersion(info.CurrentProductInfo.strUpgradedFromVersion.Substring(0, info.CurrentProductInfo.strUpgradedFromVersion.LastIndexOf('.'))) >= qualifiedVersion;
            }

            if (!found)
            {
                // The loop stops at the first listed version that meets the threshold.
                foreach (var item in info.ProductVersionInfo)
                {
                    found = ProductVersionsInfo.ConvertVersionStringToTMigrationSupportedVersion(item.strVersion) >= qualifiedVersion;
                    if (found)
                    {
                        break;
                    }
                }

            }

            if (!found)
            {
                // The intro flag is set only when no version qualified.
                TParaQueue.Instance.ShowBindAutoCaptureIntro = true;
            }
        }

        private static void Language()
        {
            // The culture mapping runs only while AskLangauge is set, and the flag is then
            // cleared, so a saved LanguageName is not overwritten on later launches.
            if (TParaComm.Instance.AskLangauge)
            {
                // zh-CN and zh-CHS both map to zh-CN, and ko-KR maps to ko-KR. Any other culture,
                // such as de-DE, falls back to en-US.
                if (Thread.CurrentThread.CurrentCulture.ToString() == "zh-CN" || Thread.CurrentThread.CurrentCulture.ToString() == "zh-CHS")
                {
                    TParaComm.Instance.LanguageName = "zh-CN";
                }
                else if (Thread.CurrentThread.CurrentCulture.ToString() == "ko-KR")
                {
                    TParaComm.Instance.LanguageName = "ko-KR";
                }
                else
                {
                    TParaComm.Instance.LanguageName = "en-US";
                }
                TParaComm.Instance.AskLangauge = false;
            }

            TConnectionManager.LanguageName_ForApplication = TParaComm.Instance.LanguageName_ForApplication;
            // Component localization is initialized in two phases around the UI-culture change, so
            // the order of these three steps must be kept.
            Quest.Tuning.Common.ComponentLocalization.InitBeforeSetUICulture();
            // An empty application language leaves the thread's current UI culture unchanged.
            if (!String.IsNullOrEmpty(TParaComm.Instance.LanguageName_ForApplication))
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(TParaComm.Instance.LanguageName_ForApplication);
            Quest.Tuning.Common.ComponentLocalization.InitAfterSetUICulture();

            TConnectionManager.GetSupportBundleOracleHomeInfo();
        }

        /// <summary>
        /// Show the product selector dialog.
        /// </summary>
        /// <returns>
        /// DialogResult.OK if has app relaunched to the specified local edition of this app.
        /// Otherwise DialogResult.Cancel.
        /// </returns>
        private static DialogResult ShowProductSelector()
        {
            // Stays Cancel unless the selector dialog returns OK.
            DialogResult fnReturn = DialogResult.Cancel;
            ProductVersionsInfo productVersions = new ProductVersionsInfo();
            productVersions.ReadOldProductRegistry(true, false);

            // "-1" is the default when the LaunchEdition value is missing. It is also the value
            // CheckCanRunBeta treats as "no edition chosen".
            string strRegValue = TParaBase.GetKeyStringValue(TParaComm.Instance.RegHKCUQuestShared, "LaunchEdition", "-1");

            using (frmProductSelector productSelector = new frmProductSelector())
            {
                // The saved edition is passed to the selector only when it matches a listed
                // product ID. Otherwise no preselection is set.
                foreach (ProductInfoRec productInfo in productVersions.ProductVersionInfo)
                {
                    if (productInfo.strProductID.Equals(strRegValue))
                    {
                        productSelector.strRegValue = strRegValue;
                    }
                }

                productSelector.AddProductToList(productVersions.ProductVersionInfo, false);

                
                productSelector.StartPosition = FormStartPosition.CenterScreen;
                if (productSelector.ShowDialog() == DialogResult.OK)
                {
                    // An OK result with index -1 still returns OK, but nothing is saved or
                    // launched.
                    if (productSelector.intSelectedIndex != -1)
                    {
                        // The chosen product ID is saved to the registry. Then the executable with
                        // this process's friendly name under that product's install path is
                        // started with the current arguments.
                        strRegValue = productVersions.ProductVersionInfo[productSelector.intSelectedIndex].strProductID;
                        TParaComm.Instance.LaunchEdition = strRegValue;
                        TParaComm.Instance.SaveLaunchEditionOptionToReg();

                        // relaunch application
                        Process.Start((productVersions.ProductVersionInfo[productSelector.intSelectedIndex].strInstallPath + AppDomain.CurrentDomain.FriendlyName),
                                       TSingleton.Instance.Arguments);
                    }
                    fnReturn = DialogResult.OK;
                }
            }
            return fnReturn;
        }

        /// <summary>
        /// Here we just check the beta message comes from license key only because currently there is no good way to obtain from real connection.
        /// </summary>
        private static bool CheckCanRunBeta()
        {
            // The default of true holds only when there is no beta message. The method otherwise
            // always returns false after its dialog closes.
            bool fnReturn = true;
            bool bEnableLaunchApp = false;
            LicenseInfo objLicenseInfo = TConnectionManager.LaunchAppLicenseInfo;
            if (!String.IsNullOrEmpty(objLicenseInfo.BetaMessage))
            {
                string strRegValue = TParaBase.GetKeyStringValue(TParaComm.Instance.RegHKCUQuestShared, "LaunchEdition", "-1");
                // Relaunching into another edition is offered only for a QAIT request or a
                // non-standalone launch, and only when a LaunchEdition value other than "-1" is
                // stored.
                if (TCmdLineProcessor.QAITRequest || !TSingleton.Instance.IsStandaloneLaunch())
                {
                    if (strRegValue != "-1")
                        bEnableLaunchApp = true;
                }

                using (frmBetaMessage frm = new frmBetaMessage(objLicenseInfo.BetaMessage, ProductName, bEnableLaunchApp))
                {
                    // ShowProductSelector is hooked up only when relaunch is enabled.
                    if (bEnableLaunchApp)
                        frm.FProductSelector += new frmBetaMessage.delegate_ProductSelector(ShowProductSelector);

                    frm.ShowDialog();
                }
                fnReturn = false;
            }
            return fnReturn;
        }

        private static string ProductName = "SQL Optimizer for Oracle";

        /// <summary>
        /// These version fields are passed to UserStatisticsCollector.Initialize in Main.
        /// </summary>
        private static Dictionary<string, string> DetailedVersion = new Dictionary<string, string>
        {
            {"version", TBaseCommon.GetProductVersion()},
            {"majorversion", TBaseCommon.GetProductMajorVersion()},
            {"minorversion", TBaseCommon.GetProductMinorVersion()},
            {"patchversion", TBaseCommon.GetProductMinor2Version()},
            {"versionbuild", TBaseCommon.GetProductBuildVersion()}
        };

        /// <summary>
        /// Copies the log path, name, file count, maximum size and write flag from saved parameters
        /// into the logger. Main calls it before any start-up check that can return early.
        /// </summary>
        public static void SetLogging()
        {
            TLogMessage.LogFilePath = TParaComm.Instance.LogFilePath;
            TLogMessage.LogFileName = TParaComm.Instance.LogFileName;
            TLogMessage.LogFileTotal = TParaComm.Instance.LogFileTotal;
            TLogMessage.LogFileMaxSize = TParaComm.Instance.LogFileMaxSize;
            TLogMessage.WriteToLogFile = TParaComm.Instance.WriteToLogFile;
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is sent to statistics before the logger handles it.
            UserStatisticsCollector.Instance.SendExceptionEvent(e.Exception);
            TLogMessage.HandleException(e.Exception);
        }

        public static void AppDomain_UnHandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so only values that are Exception instances are
            // reported, and anything else is ignored.
            if (e.ExceptionObject is Exception ex)
            {
                UserStatisticsCollector.Instance.SendExceptionEvent(ex);
                TLogMessage.HandleException(ex);
            }
        }

        /// <summary>
        /// if the collecting checkbox not checked BUT saveSetting(checkbox) set to YES.
        /// popup the control to allow user to change it manually.
        /// </summary>
        public static void ShowUserExperience()
        {

            // The dialog is shown when the feedback setting is still UN_INIT, or when
            // ShowUserExperienceCheck asks for it.
            if (TParaBase.CollectUserExperienceCheck() == TParaBase.TUserExperienceFeedback.UN_INIT || TParaBase.ShowUserExperienceCheck())
            {
                Form frmExp = new frmUserExperience();
                frmExp.ShowInTaskbar = true;
                frmExp.ShowDialog();
                frmExp.Dispose();
            }

        }
        public static bool DotCollectUserExperienceCheck()
        {
            // Sets the database type to dbOracle again before reading the opt-in.
            TCommon.DatabaseType = TDatabaseType.dbOracle;

            return TParaBase.DotCollectUserExperienceCheck();
        }

        /// <summary>
        /// refresh the value in registry
        /// </summary>
        private static void RefreshUserExperience()
        {
            // Main calls this right after Initialize, so the collection opt-in read next comes
            // from a fresh registry read.
            TParaBase.ReInitReg();
        }
    }
}
