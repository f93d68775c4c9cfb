/*
 * Tests the main window as a whole. A first start points logs and application data at a per-run
 * temporary folder, then frmMain is shown and the tests wait until its SQL tuning tab is selected.
 * From there they drive controller and engine requests, refused and allowed closing, help and
 * search, update checks, a second process and layout kept across starts. Browser launches are seen
 * through a shell script named xdg-open put first on PATH, which appends its arguments to a file
 * that PumpUntilOpened polls. Message boxes and dialogs are answered by WhenShown timers armed
 * before the call that shows them, because such calls run their own modal loop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Main;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// The main window's jobs: tab routing, closing, help, updates, single instance, layout.
    /// </summary>
    public partial class StartTests
    {
        /// <summary>
        /// A GUID makes the folder unique per run, so logs, settings and opened.txt from other runs
        /// are never seen.
        /// </summary>
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "part002-main-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The file where a script of the tests' own, first on PATH as xdg-open, writes the
        /// addresses it is given.
        /// </summary>
        static readonly string Opened = InstallXdgOpen();

        /// <summary>
        /// Runs once, during static initialisation. It writes a sh script that appends its
        /// arguments as one line to opened.txt, makes the script executable and prepends its folder
        /// to this process's PATH. Child processes started afterwards then find this script before
        /// any other xdg-open.
        /// </summary>
        static string InstallXdgOpen()
        {
            string bin = Path.Combine(Temp, "bin"), script = Path.Combine(bin, "xdg-open");
            Directory.CreateDirectory(bin);
            // The single quotes keep the log path one shell word even if it holds spaces.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> '" + Path.Combine(Temp, "opened.txt") + "'\n");
            // Waits for chmod, so the script is executable before any test can trigger it.
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return Path.Combine(Temp, "opened.txt");
        }

        /// <summary>
        /// Uses Contains because the file keeps every address from every test in the run, not just
        /// the latest.
        /// </summary>
        static void PumpUntilOpened(string address) => PumpUntil(() => File.Exists(Opened) && File.ReadAllText(Opened).Contains(address));

        /// <summary>
        /// Looks the field up on the given type rather than on the target's runtime type, since a
        /// private field declared in a base class is not found through a derived type.
        /// </summary>
        static T BaseField<T>(Type type, object target, string name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Shows the main window as the program does, with the log written to Temp.
        /// </summary>
        internal static frmMain ShowMain(params string[] nameValues)
        {
            // The defaults turn the opt-in window off and put the log and application data under
            // Temp. The caller's name/value pairs are appended after them.
            FirstStart(new[] { "ShowNotifyOptInWindow", "F", "LogFilePath", Temp, "ApplicationDataDirectory", Temp }.Concat(nameValues).ToArray());
            // Runs the program's SetLogging step as the start does, after the settings above are
            // in place.
            Call(Program, null, "SetLogging");
            SplashShown();
            var form = new frmMain();
            form.Show();
            // Waits until the SQL tuning tab is selected, the state every test here starts from.
            PumpUntil(() => Modules(form).ucMainTabs1.SelectedModule == ucMainTabs.LabModules.SQLTuning);
            return form;
        }

        static ucMainAllModules Modules(frmMain form) => Field<ucMainAllModules>(form, "ucMainAllModules1");

        /// <summary>
        /// Handles the first open form that matches once it shows, also inside a modal loop.
        /// </summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> handle)
        {
            // A WinForms timer ticks on the UI thread, also while a modal dialog or message box
            // pumps messages. That lets the handler reach forms that block the code which showed
            // them.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, and the first match in OpenForms order wins.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => match(f) && f.Visible);
                if (form == null)
                    return;
                // Disposed before handle runs, so the handler fires once even if handle itself
                // pumps messages.
                timer.Dispose();
                handle(form);
            };
            timer.Start();
        }

        /// <summary>
        /// The text of the next message box, which is then closed.
        /// </summary>
        internal static Func<string> NextMessage()
        {
            string text = null;
            // The message box form is recognised by its type name alone.
            WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                // Joins every non-public string field of the box with newlines, so callers can
                // search the caption and text together with Contains or StartsWith.
                text = string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                box.Close();
            });
            // The returned function pumps until the box has been seen. Arm it before the action
            // that shows the box, and call it afterwards.
            return () => { PumpUntil(() => text != null); return text; };
        }

        /// <summary>
        /// Refuses the program-wide closing-permission broadcast, naming the inspector location,
        /// while Refuse is true. Every other command, and that one once Refuse is false, goes to
        /// the base controller.
        /// </summary>
        class RefusingController : QueueController
        {
            public bool Refuse = true;

            public override object ProcessBroadcastRequest(object aCommand, object aMessage)
            {
                if (Refuse && (WorkflowControllerCommandType)aCommand == WorkflowControllerCommandType.ReqAllProgram_ClosingPermission)
                    return new WFSProgramTerminate { AllowedToTerminate = false, MessageFrom = TMessageLocation.Inspector };
                return base.ProcessBroadcastRequest(aCommand, aMessage);
            }
        }

        [Fact]
        public void ControllerRequestsOpenTabsAndEveryTabShowsItsPage()
        {
            var form = ShowMain();
            var modules = Modules(form);
            var tabs = modules.ucMainTabs1;
            var page = Field<Label>(modules.ucMainModules1, "lblModule");
            TMainController controller = TMainController.getMainController(null);

            // A support request selects the Support tab and its page label.
            controller.ProcessControllerRequest(WorkflowControllerCommandType.PM_Support, null);
            Assert.Equal(ucMainTabs.LabModules.Support, tabs.SelectedModule);
            Assert.Equal("Support Bundle", page.Text);

            // An engine request to open the Analyzer is answered with Complete and lands on the
            // Impact tab.
            Assert.Equal("<OpenModule>Complete</OpenModule>", controller.ProcessEngineRequest(null, null, "<OpenModule>Analyzer</OpenModule>"));
            Assert.Equal(ucMainTabs.LabModules.Impact, tabs.SelectedModule);
            Assert.Equal("Analyze Impact", page.Text);

            controller.ProcessControllerRequest(WorkflowControllerCommandType.PM_Queue, null);
            Assert.False(tabs.GetPage(ucMainTabs.LabModules.BatchOptimizer).PageVisible);
            Assert.True(tabs.GetPage(ucMainTabs.LabModules.Outlines).PageVisible);
            form.Close();
        }

        [Fact]
        public void ClosingRefusedByAModuleKeepsTheWindowAndNamesIt()
        {
            var form = ShowMain();
            var inspector = new RefusingController();
            var message = NextMessage();
            // Reset first, so the reads below show whether each close changed it.
            TLogMessage.IgnoreExceptionHandle = false;
            form.Close();
            Assert.False(form.IsDisposed);
            // The refusal message names the refusing module's page, and that module's tab becomes
            // selected.
            Assert.Contains("Inspect SGA", message());
            Assert.Equal(ucMainTabs.LabModules.Inspector, Modules(form).ucMainTabs1.SelectedModule);
            // Captured between the refused close and the allowed one.
            bool errorsHidden = TLogMessage.IgnoreExceptionHandle;

            inspector.Refuse = false;
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.False(errorsHidden);   // only a close that goes ahead hides error messages
            Assert.True(TLogMessage.IgnoreExceptionHandle);
        }

        [Fact]
        public void HelpF1AndSearchOpenTheSelectedModulesAddresses()
        {
            var form = ShowMain();
            var modules = Modules(form);
            modules.SelectAndOpenTab(ucMainTabs.LabModules.Inspector);
            // frmMain_KeyUp is private, so F1 is delivered by invoking the handler directly.
            Call(typeof(frmMain), form, "frmMain_KeyUp", form, new KeyEventArgs(Keys.F1));
            PumpUntilOpened("help/?context=450564");

            modules.SelectAndOpenTab(ucMainTabs.LabModules.Scanner);
            // The help button opens a context menu, and its first item opens the selected module's
            // help.
            Call(typeof(ucMainTabs), modules.ucMainTabs1, "btnHelp_Click", null, EventArgs.Empty);
            BaseField<ContextMenuStrip>(typeof(ucMainAllModules), modules, "mnuHelp").Items[0].PerformClick();
            PumpUntilOpened("help/?context=450625");

            // edtSearch is declared on the base class ucCommonTabControl, hence BaseField with
            // that type.
            BaseField<TextBox>(typeof(ucCommonTabControl), modules.ucMainTabs1, "edtSearch").Text = "explain plan";
            Call(typeof(ucCommonTabControl), modules.ucMainTabs1, "DoSearch");
            // The space in the search text is sent as %20 in the query string.
            PumpUntilOpened("https://www.google.com/search?q=explain%20plan");
            form.Close();
            TLogMessage.WriteToLogFile = false;
        }

        [Fact]
        public void UpdateCheckComparesTheLatestVersionTextWithTheRunningVersion()
        {
            Directory.CreateDirectory(Temp);
            string latest = Path.Combine(Temp, "LatestVersion.txt");
            // The trailing newline is part of the file. The message must still read just the
            // version, followed by "(minor)".
            File.WriteAllText(latest, "8.1.0.0\n");
            // Armed before ShowMain, because the check at startup shows its box during the start.
            var message = NextMessage();
            var form = ShowMain("PerformCheckForUpdatesAtStartup", "T", "CheckForUpdatesAddress", latest);
            Assert.StartsWith("New update available: 8.1.0.0 (minor)", message());

            // Writing the running assembly's own version makes the latest equal to the current
            // one.
            File.WriteAllText(latest, typeof(frmMain).Assembly.GetName().Version.ToString());
            message = NextMessage();
            Modules(form).CreateCheckForUpdatesThread();
            Assert.Contains("No new update available", message());
            form.Close();
        }

        [Fact]
        public void SecondStartHandsItsRequestToTheFirstEvenBeforeItsWindowIsUp()
        {
            Assert.False(TSingleton.Instance.IsRunning());   // the first start claims the instance
            string exe = typeof(frmMain).Assembly.Location;
            // Starts a second copy under mono with an OpenModule request as its argument.
            // UseShellExecute is false so mono runs directly.
            using (var second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" <OpenModule>Inspector</OpenModule>") { UseShellExecute = false }))
            {
                // Allows up to 60 seconds and expects a normal exit code of 0.
                Assert.True(second.WaitForExit(60000));
                Assert.Equal(0, second.ExitCode);
            }
            var form = ShowMain();
            // The request from the second process takes effect once this window is up and selects
            // Inspector.
            PumpUntil(() => Modules(form).ucMainTabs1.SelectedModule == ucMainTabs.LabModules.Inspector);
            Assert.True(TCmdLineProcessor.QAITRequest);
            form.Close();
        }

        [Fact]
        public void WindowBoundsAndBrowserBarLastAcrossStarts()
        {
            var form = ShowMain();
            // Normal state first, since Bounds set on a maximised window would not be the ones
            // restored.
            form.WindowState = FormWindowState.Normal;
            form.Bounds = new Rectangle(40, 50, 800, 600);
            Modules(form).ucMainModules1.DisplayCommunity();
            Field<Panel>(Modules(form).ucMainModules1, "ucWebBrowser1").Width = 250;
            form.Close();

            // The stored bounds and state are read back and handed to the next first start, so the
            // second window starts from them.
            form = ShowMain("frmMain.Bounds", TParaBaseValue("frmMain.Bounds"), "frmMain.WindowState", TParaBaseValue("frmMain.WindowState"));
            Assert.Equal(new Rectangle(40, 50, 800, 600), form.Bounds);
            var bar = Field<Panel>(Modules(form).ucMainModules1, "ucWebBrowser1");
            Assert.True(bar.Visible);
            Assert.Equal(250, bar.Width);
            form.Close();
        }

        /// <summary>
        /// Reads a string from the current user's parameter key, giving "" when the value is
        /// absent.
        /// </summary>
        static string TParaBaseValue(string name) => Quest.Tuning.Preferences.TParaBase.GetKeyStringValue(Quest.Tuning.Preferences.TParaBase.regHKCUParameter, name, "");

        [Fact]
        public void IntegrationRequestAsksForTheModuleAndKeepsItAsDefault()
        {
            var form = ShowMain();
            var queue = new QueueController();
            // Answers the optimize option dialog by ticking "default" and pressing OK.
            WhenShown(f => f is frmQAITOptimizeSQLOption, dialog =>
            {
                Field<CheckBox>(dialog, "chkDefault").Checked = true;
                Field<Button>(dialog, "btnOK").PerformClick();
            });
            string launch = HandOver("<QAIT_TriggerQAITCHECKFY/>");
            // Waits until the hand-over file is gone before checking the request.
            PumpUntil(() => !File.Exists(launch));
            Assert.Equal(QAITFeature.OT_CheckMDBConnection, queue.LastRequest);
            // Reloads preferences from storage, so the asserts below see what was saved rather
            // than in-memory values.
            TParaComm.InitializeTParam();
            Assert.Equal("PM_BatchOptimizer", TParaComm.Instance.SelectedOptimizationModule);
            Assert.True(TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault);
            form.Close();
        }
    }
}
