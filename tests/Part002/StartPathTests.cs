using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Quest.Tuning.Preferences;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// The side paths of part 002's start: language, migration, beta licence and opt-in.
    /// </summary>
    [Collection("Part002")]
    public class StartPathTests : IDisposable
    {
        static void Call(string method)
        {
            typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        static void FirstStart(params string[] nameValues)
        {
            Registry.CurrentUser.DeleteSubKeyTree(TParaBase.regHKCUParameter, false);
            for (int i = 0; i < nameValues.Length; i += 2)
                TParaBase.SetKeyValue(TParaBase.regHKCUParameter, nameValues[i], nameValues[i + 1]);
            TParaComm.InitializeTParam();
        }

        readonly System.Globalization.CultureInfo FUICulture = Thread.CurrentThread.CurrentUICulture;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = FUICulture;
            FirstStart();
        }

        /// <summary>
        /// Closes every window that opens while a modal loop runs; returns the first text each showed.
        /// </summary>
        static System.Collections.Generic.List<string> CloseWindowsWhile(Action action)
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        shown.Add(form.GetType().Name + ": " + form.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault());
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
            FirstStart("AskLangauge", "F", "LanguageName", "zh-CN");
            Call("Language");
            Assert.Equal("zh-CN", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("zh-CN", TConnectionManager.LanguageName_ForApplication);
        }

        [Fact]
        public void BetaLicenceStopsStartUpAfterItsMessage()
        {
            FirstStart();
            TConnectionManager.LaunchAppLicenseInfo.BetaMessage = "This beta ends soon.";
            try
            {
                Assert.Equal(new[] { "frmBetaMessage: This beta ends soon." }, CloseWindowsWhile(() => Call("Main")));
            }
            finally
            {
                TConnectionManager.LaunchAppLicenseInfo.BetaMessage = string.Empty;
            }
            TParaComm.InitializeTParam();
            Assert.True(TParaComm.Instance.AskMigrate);   // start-up stopped before the migration
        }
    }
}
