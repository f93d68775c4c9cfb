/*
 * Tests the side paths of part 002's start: UI language, importing an older version's settings,
 * the beta message and the usage opt-in. Each test seeds the registry through FirstStart and
 * Installed, then invokes a non-public static Program step by name. Windows shown meanwhile are
 * answered and closed by a timer that ticks inside that step's modal loops. Dispose restores the
 * UI culture, deletes the shared install records and version keys these tests write, and reruns
 * FirstStart and ReInitReg so the next test starts from the first-start state.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Quest.Tuning.Preferences;
using Xunit;
using static Tests.Part002.StartTests;

namespace Tests.Part002
{
    /// <summary>
    /// The side paths of part 002's start: language, migration, beta licence and opt-in.
    /// </summary>
    [Collection("Part002")]
    public class StartPathTests : IDisposable
    {
        /// <summary>
        /// Invokes a non-public, static, parameterless Program method by name.
        /// </summary>
        static void Call(string method)
        {
            typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// Captured when xUnit builds the instance for each test, and restored in Dispose because
        /// the Language step changes it.
        /// </summary>
        readonly System.Globalization.CultureInfo FUICulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// The running version without its build number, which names the key that migration writes
        /// into.
        /// </summary>
        static readonly string Current = TBaseCommon.GetProductVersionWithoutBuildNumber();

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = FUICulture;
            // With false as its second argument, DeleteSubKeyTree does not throw when a key is
            // absent, so one list covers every test.
            foreach (string key in new[] { TParaComm.Instance.RegHKCUQuestShared + @"\Old", TParaComm.Instance.RegHKCUQuestShared + @"\Older",
                TParaComm.Instance.RegHKCUQuestShared + @"\This",
                TParaBase.VersionKey("7.5.0"), TParaBase.VersionKey("7.6.0"), TParaBase.VersionKey(Current) + @"\ConnectionProfile" })
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            FirstStart();
            TParaBase.ReInitReg();
        }

        /// <summary>
        /// An install recorded under the shared key, and a setting of its version.
        /// </summary>
        static void Installed(string productID, string version, string languageName)
        {
            // Writes an install record named by productID under the shared key. It also sets
            // LanguageName under that version's parameter key, so a test can see which version's
            // settings were imported.
            string record = TParaComm.Instance.RegHKCUQuestShared + @"\" + productID;
            TParaBase.SetKeyValue(record, "InstallPath", "/opt/" + productID + "/");
            TParaBase.SetKeyValue(record, "Version", version);
            TParaBase.SetKeyValue(record, "Edition", "Standard");
            TParaBase.SetKeyValue(TParaBase.VersionKey(version) + @"\Parameter", "LanguageName", languageName);
        }

        /// <summary>
        /// Answers and closes the newest window while a modal loop runs; returns the first text each showed.
        /// </summary>
        static System.Collections.Generic.List<string> CloseWindowsWhile(Action action, Action<Form> answer = null)
        {
            var shown = new System.Collections.Generic.List<string>();
            // A 200 ms WinForms timer, so ticks run inside the action's modal loops. It is
            // disposed when the action returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Takes only the newest open form per tick. ToList copies it first, so closing
                    // does not change OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().Take(1).ToList())
                    {
                        // Records the form's type name and its first label's text, or nothing
                        // after the colon if it has no label.
                        shown.Add(form.GetType().Name + ": " + form.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault());
                        if (answer != null)
                            answer(form);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void SavedLanguageIsTheRunsUICulture()
        {
            // With the language prompt off, the saved LanguageName should become both the thread's
            // UI culture and the connection manager's language.
            FirstStart("AskLangauge", "F", "LanguageName", "zh-CN");
            Call("Language");
            Assert.Equal("zh-CN", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("zh-CN", TConnectionManager.LanguageName_ForApplication);
        }

        [Fact]
        public void BetaLicenceStopsStartUpAfterItsMessage()
        {
            FirstStart();
            // A non-empty beta message makes the start show it. The finally block clears it so
            // later tests start without it.
            TConnectionManager.LaunchAppLicenseInfo.BetaMessage = "This beta ends soon.";
            try
            {
                // Main ends after the beta window, so that window is the only one seen.
                Assert.Equal(new[] { "frmBetaMessage: This beta ends soon." }, CloseWindowsWhile(() => Call("Main")));
            }
            finally
            {
                TConnectionManager.LaunchAppLicenseInfo.BetaMessage = string.Empty;
            }
            TParaComm.InitializeTParam();
            Assert.True(TParaComm.Instance.AskMigrate);   // start-up stopped before the migration
        }

        [Fact]
        public void MigrationImportsTheChosenOlderVersionOnce()
        {
            FirstStart();
            Installed("Older", "7.5.0", "ko-KR");
            Installed("Old", "7.6.0", "zh-CN");
            // This connection profile is stored only under 7.6.0. The assertion below expects it
            // under the current version after 7.5.0 is chosen.
            TParaBase.SetKeyValue(TParaBase.VersionKey("7.6.0") + @"\ConnectionProfile", "ORCL", "scott@orcl");

            var shown = CloseWindowsWhile(() => Call("Migration"), form =>
            {
                // The selector lists each install as its version and edition. 7.5.0 is picked, and
                // the form's accept button is pressed.
                form.Controls.OfType<ListBox>().Single().SelectedItem = "7.5.0 Standard";
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.Equal(new[] { "frmMigrationVersionSelector: Import the settings of an older version:" }, shown);
            // The language comes from the chosen 7.5.0 install, not from the newer 7.6.0.
            Assert.Equal("ko-KR", TParaComm.Instance.LanguageName);
            Assert.False(TParaComm.Instance.AskMigrate);
            Assert.Equal("scott@orcl", TParaBase.GetKeyStringValue(TParaBase.VersionKey(Current) + @"\ConnectionProfile", "ORCL", null));
            Assert.Empty(CloseWindowsWhile(() => Call("Migration")));   // the next start does not ask
        }

        [Fact]
        public void InPlaceUpgradeImportsTheReplacedVersionWithoutAsking()
        {
            FirstStart();
            Installed("Old", "7.6.0", "zh-CN");
            Installed("This", Current, "en-US");
            // UpgradedFromVersion on the current install's record, including a build number, marks
            // an in-place upgrade from 7.6.0. No selector should appear, and 7.6.0's language is
            // imported.
            TParaBase.SetKeyValue(TParaComm.Instance.RegHKCUQuestShared + @"\This", "UpgradedFromVersion", "7.6.0.42");

            Assert.Empty(CloseWindowsWhile(() => Call("Migration")));
            Assert.Equal("zh-CN", TParaComm.Instance.LanguageName);
        }

        [Fact]
        public void OptInAnswerIsHonouredByTheStatisticsCollector()
        {
            FirstStart();
            Call("RefreshUserExperience");
            // Placeholder arguments. The collector's permission comes from the program's own
            // opt-in check.
            UserStatisticsCollector.Initialize("p", "s", "v", "t", new System.Collections.Generic.Dictionary<string, string>());
            UserStatisticsCollector.Instance.AllowCollectUserStatistics = Program.DotCollectUserExperienceCheck();
            SplashShown();

            var main = new frmMain();
            var shown = CloseWindowsWhile(() =>
            {
                main.Show();
                // The timer closes the newest window each round, the main window included. The
                // loop therefore ends when main is disposed, or after 500 rounds of about 10 ms.
                for (int i = 0; i < 500 && !main.IsDisposed; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }, form =>
            {
                // Only the opt-in window gets an answer, Yes from its button panel. Other windows
                // are just closed.
                if (form is frmNotifyOptIn)
                    form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
            });

            Assert.StartsWith("frmNotifyOptIn", shown[0]);
            // After Yes, the collector holds a launch-origin event from the main window.
            Assert.Contains(UserStatisticsCollector.Instance.Events, e => e.StartsWith("Main/Custom Launch Origin"));
        }
    }
}
