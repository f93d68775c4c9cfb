/*
 * Tests the program's start path and main window by reaching private members through reflection.
 * Call runs a method by name on the program's entry type or any object, Field reads a private
 * instance field, and FirstStart wipes and reseeds the per-user registry parameters before
 * reloading them. Tests then drive code that reads those parameters, such as language choice,
 * logging and tab visibility, and use PumpUntil to run the Windows Forms message loop until a
 * later state appears. QueueController answers controller broadcasts and requests with values a
 * test sets on it. Dispose reseeds an empty first-start state after each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Main;
using Quest.Tuning.Preferences;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// Part 002's start, main window and controller jobs. They share the registry settings and the
    /// controllers' registration, so they stay in one class, which xunit runs one test at a time.
    /// </summary>
    [Collection("Part002")]
    public partial class StartTests : IDisposable
    {
        /// <summary>
        /// The entry type is found by its full name; if that name is not in the assembly, GetType
        /// returns null and the first Call on it throws a NullReferenceException.
        /// </summary>
        static readonly Type Program = typeof(frmMain).Assembly.GetType("Quest.Tuning.Oracle.Main.Program");

        static object Call(Type type, object target, string method, params object[] args)
        {
            // Public and non-public, static and instance flags are all given, so one helper
            // reaches any of them; pass null as target for static methods. If two overloads share
            // the name, GetMethod throws AmbiguousMatchException, and an exception thrown inside
            // the called method arrives wrapped in a TargetInvocationException.
            return type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            // GetField on the runtime type with these flags does not see private fields that a
            // base class declares. A T that does not match the field's type throws
            // InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static void FirstStart(params string[] nameValues)
        {
            // The false argument makes the delete a no-op when the key is absent, so a first run
            // does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(TParaBase.regHKCUParameter, false);
            // nameValues alternates name and value. ("LogFileMaxSize", "1") writes one value. An
            // odd count throws IndexOutOfRangeException at nameValues[i + 1].
            for (int i = 0; i < nameValues.Length; i += 2)
                TParaBase.SetKeyValue(TParaBase.regHKCUParameter, nameValues[i], nameValues[i + 1]);
            // The reload must follow the writes; otherwise TParaComm.Instance keeps the values it
            // read earlier.
            TParaComm.InitializeTParam();
        }

        /// <summary>
        /// Stands for the splash that the start shows before the main window, whose Shown handler
        /// ends it, without the splash's own thread: under Mono that thread's message loop and the
        /// test's race in the X11 driver (Hwnd.AddInvalidArea) and can end the run. The splash
        /// itself is shown by SplashShowsTheLicenceLine.
        /// </summary>
        internal static void SplashShown()
        {
            // The thread has an empty body, so the field holds a real thread that has already
            // finished or soon will.
            var splash = new Thread(() => { });
            splash.Start();
            // The thread is stored before splashLoaded is set, so anything released by the event
            // already sees it.
            typeof(SplashLib).GetField("threadSplash", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, splash);
            ((ManualResetEvent)typeof(SplashLib).GetField("splashLoaded", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Set();
        }

        /// <summary>
        /// Leaves the settings as on a first start, so no test's values stay for the program.
        /// </summary>
        public void Dispose()
        {
            // With no pairs, FirstStart leaves the parameter key empty and reloads defaults.
            FirstStart();
        }

        /// <summary>
        /// Leaves a request as a second start of process 1 hands it over; gives the launch file.
        /// </summary>
        static string HandOver(string request)
        {
            // The 1 in the file name is the same process number that
            // ControllerRoutesRepliesOfRegisteredControllers passes to ParseQAITXml. The caller
            // deletes the file afterwards.
            string launch = Path.Combine(Path.GetTempPath(), "QuestTuningOracle-" + Environment.UserName + ".instance.1.launch");
            File.WriteAllText(launch, request);
            return launch;
        }

        internal static void PumpUntil(Func<bool> done)
        {
            // Checks done before each round and allows at most 500 rounds of events plus a 10 ms
            // sleep, roughly five seconds.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // done is evaluated once more, so a timeout fails the test instead of passing
            // silently.
            Assert.True(done());
        }

        /// <summary>
        /// A module controller that answers the broadcasts as a test sets it.
        /// </summary>
        class QueueController : TWinBaseController
        {
            /// <summary>
            /// Reply answers every controller request whatever its command, and LastRequest keeps
            /// only the most recent command.
            /// </summary>
            public object ConnectionReply, Reply, LastRequest;
            public int SavedSettings;

            public QueueController() : base(TMessageLocation.Queue, null, 1) { }

            public override object ProcessBroadcastRequest(object aCommand, object aMessage)
            {
                // aCommand must be a boxed WorkflowControllerCommandType or the cast throws. Any
                // other broadcast command gets null.
                switch ((WorkflowControllerCommandType)aCommand)
                {
                    case WorkflowControllerCommandType.ReqAllProgram_DBConnInfo: return ConnectionReply;
                    // Counts save broadcasts so a test can tell whether closing went far enough to
                    // save.
                    case WorkflowControllerCommandType.ReqAllProgram_SaveCurrSettings: SavedSettings++; return null;
                }
                return null;
            }

            public override object ProcessControllerRequest(object aCommand, object aMessage)
            {
                LastRequest = aCommand;
                return Reply;
            }
            /// <summary>
            /// The remaining overrides do nothing and return null or 0, so only broadcasts and
            /// controller requests have effects a test can see.
            /// </summary>
            public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM() => null;
            public override object ProcessUIRequest(object aCommand, object aMessage) => null;
            public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage) => null;
            public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage) => null;
            public override void ProcessUpdateActiveTab(string aXML) { }
            public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType) => null;
            public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { }
            public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { }
            public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn) => null;
            public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage) { aPreCommand = aPreMessage = null; }
            public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn) { }
            public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList) { }
            public override void ProcessAbortHandle(object aDispatcherList) { }
            public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList) { }
            public override int ProcessGetDispatcherQueue(object aCommand, object aContext) => 0;
            public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList) => 0;
            public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage) { }
        }

        [Fact]
        public void FirstStartChoosesTheLanguageOnceAndKeepsIt()
        {
            FirstStart();
            // Language runs under a German culture. The asserts that follow expect en-US to be
            // stored and the question not asked again.
            CultureInfoScope(() => Call(Program, null, "Language"));
            TParaComm.InitializeTParam();
            Assert.False(TParaComm.Instance.AskLangauge);
            Assert.Equal("en-US", TParaComm.Instance.LanguageName);
        }

        /// <summary>
        /// Only CurrentCulture is changed, but both cultures are restored in case the action
        /// changes the UI culture too.
        /// </summary>
        static void CultureInfoScope(Action action)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; Thread.CurrentThread.CurrentUICulture = uiCulture; }
        }

        [Fact]
        public void LogFileRollsBySizeAndCount()
        {
            // A fresh directory per run, so files from earlier runs cannot count toward the three
            // expected.
            string dir = Path.Combine(Path.GetTempPath(), "part002-log-" + Guid.NewGuid().ToString("N"));
            FirstStart("LogFilePath", dir, "LogFileMaxSize", "1", "LogFileTotal", "3");
            // SetLogging must run after FirstStart so it picks up the new path, size and count.
            Call(Program, null, "SetLogging");
            var tabs = new ucMainTabs();
            // Forty entries roll the file several times. Only the current file and two numbered
            // ones should remain, which is the count of 3 set above.
            for (int i = 0; i < 40; i++)
                tabs.CurrentActivePageModule();   // logs an error while no page is selected

            Assert.Equal(new[] { "QuestTuningOracleMain.log", "QuestTuningOracleMain.log.1", "QuestTuningOracleMain.log.2" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            Assert.Contains(ConstMain.CurrentActivePag_UnhandlerCase, File.ReadAllText(Path.Combine(dir, "QuestTuningOracleMain.log")));
            Assert.All(Directory.GetFiles(dir), f => Assert.True(new FileInfo(f).Length < 1200));
            // Turns file logging off so later tests do not write into this directory.
            TLogMessage.WriteToLogFile = false;
        }

        [Fact]
        public void ControllerRoutesRepliesOfRegisteredControllers()
        {
            var modules = new ucMainAllModules();
            var queue = new QueueController { Reply = "connected", ConnectionReply = true };
            // With ConnectionReply true, closing is refused before the save broadcast, so
            // SavedSettings stays 0.
            Assert.False(modules.CloseAllModule());   // a busy connection keeps the program open
            Assert.Equal(0, queue.SavedSettings);

            queue.ConnectionReply = false;
            // With ConnectionReply false, closing goes ahead and saves once.
            Assert.True(modules.CloseAllModule());
            Assert.Equal(1, queue.SavedSettings);

            string launch = HandOver("<OT_CheckMDBConnection/>");
            // Reads the handed-over request and routes it to the controller; the assert checks
            // that LastRequest holds the feature value.
            TCmdLineProcessor.ParseQAITXml(1);
            File.Delete(launch);
            Assert.Equal(QAITFeature.OT_CheckMDBConnection, queue.LastRequest);
            // Clears the reply so a later broadcast gets null from this controller rather than
            // false.
            queue.ConnectionReply = null;
        }

        [Fact]
        public void SplashShowsTheLicenceLine()
        {
            using (var splash = new frmSplash())
            {
                splash.Show();
                Label line = Field<Label>(splash, "labExpDate");
                Assert.True(line.Visible);
                Assert.NotEqual(string.Empty, line.Text);
                Assert.Equal(System.Drawing.Color.Red, line.ForeColor);
            }
            // CheckCanRunBeta is expected to allow the run on this setup.
            Assert.True((bool)Call(Program, null, "CheckCanRunBeta"));
        }

        [Fact]
        public void MainWindowShowsItsTabsAndClosing()
        {
            // The tab asserts below expect Outlines and Support hidden and Impact shown with these
            // two settings off.
            FirstStart("ShowManagePlanTab", "F", "ShowNotifyOptInWindow", "F");
            // The collector gets placeholder names and is allowed to collect, so closing can
            // record the launch-origin event checked at the end.
            UserStatisticsCollector.Initialize("p", "s", "v", "t", new System.Collections.Generic.Dictionary<string, string>());
            UserStatisticsCollector.Instance.AllowCollectUserStatistics = true;
            // Must come before the main window is created, because its Shown handler ends the
            // splash.
            SplashShown();
            var form = new frmMain();
            form.Show();
            var tabs = Field<ucMainAllModules>(form, "ucMainAllModules1").ucMainTabs1;
            // The SQLTuning tab is selected only once messages are processed, so the test pumps
            // events until it is.
            PumpUntil(() => tabs.SelectedModule == ucMainTabs.LabModules.SQLTuning);

            Assert.False(tabs.GetPage(ucMainTabs.LabModules.Outlines).PageVisible);
            Assert.False(tabs.GetPage(ucMainTabs.LabModules.Support).PageVisible);
            Assert.True(tabs.GetPage(ucMainTabs.LabModules.Impact).PageVisible);

            form.Close();
            // Close is expected to dispose the main window, not just hide it.
            Assert.True(form.IsDisposed);
            Assert.Contains(UserStatisticsCollector.Instance.Events, e => e.StartsWith("Main/Custom Launch Origin"));
        }
    }
}
