/*
 * Tests the preferences dialog hosted as the main window hosts it. Each test puts a
 * ucMainAllModules in a shown Form, opens frmPreference through the Options button handler or
 * ExecuteInUI, and acts inside the dialog from a timer while the dialog's modal loop runs. Open
 * records the dialog it saw in Dialog and any message box caption in MessageShown. Tests then
 * reload TParaComm to check what was stored. FirstStart runs in the constructor and in Dispose,
 * and the shared Part002 collection keeps xUnit from running these tests in parallel with the
 * other classes that change the same settings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Main;
using Quest.Tuning.Preferences;
using Xunit;
using static Tests.Part002.StartTests;

namespace Tests.Part002
{
    /// <summary>
    /// The preferences dialog, opened as the main window opens it.
    /// </summary>
    [Collection("Part002")]
    public class PreferenceTests : IDisposable
    {
        /// <summary>
        /// Docked in Host, a real shown form, so the tab handlers run on live controls.
        /// </summary>
        readonly ucMainAllModules Modules = new ucMainAllModules { Dock = DockStyle.Fill };
        readonly Form Host = new Form();
        /// <summary>
        /// Null until Open sees a dialog, and it stays null when an action only remembers a node.
        /// </summary>
        frmPreference Dialog;
        string MessageShown;

        public PreferenceTests()
        {
            FirstStart();
            Host.Controls.Add(Modules);
            Host.Show();
        }

        public void Dispose()
        {
            FirstStart();
            Host.Dispose();
        }

        /// <summary>
        /// Opens the dialog as the Options header button or a controller action does, and runs
        /// inDialog once it shows; message boxes are closed and their caption kept.
        /// </summary>
        void Open(Action<frmPreference> inDialog, TMainControllerActions? action = null, ucMainTabs.Actions message = ucMainTabs.Actions.ShowPrefernces)
        {
            // Polls every 50 ms. It is started before the call that shows the dialog, so it ticks
            // inside that call's modal loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Any message box is closed first, keeping its caption, which lets a test continue
                // after a validation warning.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    MessageShown = box.Text;
                    box.Close();
                }
                var form = Application.OpenForms.OfType<frmPreference>().FirstOrDefault();
                // Comparing with Dialog stops inDialog from being posted again on later ticks for
                // the same dialog.
                if (form != null && form.Visible && Dialog != form)
                {
                    Dialog = form;
                    // BeginInvoke queues inDialog to run after this Tick handler returns, rather
                    // than inside it.
                    form.BeginInvoke(inDialog, form);
                }
            };
            timer.Start();
            // Reset before opening, so a null Dialog afterwards means no dialog appeared.
            Dialog = null;
            // Without an action, the Options header button is clicked. With one, ExecuteInUI gets
            // the action and message pair a controller would send.
            if (action == null)
                typeof(ucMainTabs).GetMethod("btnOptions_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Modules.ucMainTabs1, new object[] { null, EventArgs.Empty });
            else
                typeof(ucMainAllModules).GetMethod("ExecuteInUI", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Modules, new object[] { action.Value, message });
            // Reached only after the opening call returns, that is, once any dialog has closed.
            timer.Dispose();
        }

        /// <summary>
        /// The focused node of the navigation tree is the page on show.
        /// </summary>
        static TreeListNode Node(frmPreference dialog) => Field<DevExpressTreeList>(dialog, "trvNav").FocusedNode;

        static string Content(frmPreference dialog) => (string)Node(dialog).GetValue("Content");

        /// <summary>
        /// Focuses the node with that Content and returns the page it shows.
        /// </summary>
        static ucPrefBase GoTo(frmPreference dialog, string content)
        {
            var tree = Field<DevExpressTreeList>(dialog, "trvNav");
            // Focusing a node switches the page. The node's Tag holds that page control.
            tree.FocusedNode = tree.FindNodeByFieldValue("Content", content);
            return (ucPrefBase)tree.FocusedNode.Tag;
        }

        /// <summary>
        /// Depth-first search: each child is tested before its own descendants. It gives the first
        /// control of type T whose Text equals text, or any text when text is null, and null if
        /// none is found.
        /// </summary>
        static T Control<T>(Control parent, string text) where T : Control =>
            parent.Controls.Cast<Control>().Select(c => c is T t && (text == null || c.Text == text) ? t : Control<T>(c, text)).FirstOrDefault(c => c != null);

        static void Click(frmPreference dialog, string button) => Field<Button>(dialog, button).PerformClick();

        [Fact]
        public void OpensOnTheNodeTheActionOrTheModuleNames()
        {
            string shown = null;
            // With the batch optimizer tab on show, the dialog should open on its queue options.
            Modules.ucMainTabs1.ShowPage(ucMainTabs.LabModules.BatchOptimizer);
            Open(d => { shown = Content(d); Click(d, "btnCancel"); });
            Assert.Equal("QueueOptions", shown);

            Open(d => { shown = Content(d) + "/" + Node(d).Tag.GetType().Name; Click(d, "btnCancel"); },
                 TMainControllerActions.Main_ShowPreference_OptimizeIndexIL, ucMainTabs.Actions.ShowPrefernces_OptimizeIndexIL);
            Assert.Equal("IndexIntelligence/ucPrefIdexInt", shown);

            // This action only remembers a default node and shows nothing, so inDialog is never
            // needed.
            Open(null, TMainControllerActions.Main_SetPreferenceDefaultNode_OptimizeBaselineIL, ucMainTabs.Actions.SetPreferenceDefaultNode_OptimizeBaselineIL);
            Assert.Null(Dialog);   // only remembered
            // The next plain open lands on the remembered node instead of the current module's
            // node.
            Open(d => { shown = Content(d); Click(d, "btnCancel"); });
            Assert.Equal("PlanDeploymentIntelligence", shown);
        }

        [Fact]
        public void RestoringLayoutsResetsTheBrowserBarAtOnce()
        {
            var bar = Field<Panel>(Modules.ucMainModules1, "ucWebBrowser1");
            // Non-default values, so the reset to hidden and 300 wide can be seen without closing
            // the dialog.
            bar.Width = 250;
            bar.Visible = true;
            Open(d =>
            {
                Control<Button>(GoTo(d, "GeneralOptions"), "Restore default layouts").PerformClick();
                Click(d, "btnCancel");
            });
            Assert.False(bar.Visible);
            Assert.Equal(300, bar.Width);
        }

        [Fact]
        public void ALevelFillsThePagesBelowIt()
        {
            string[] quota = null;
            Open(d =>
            {
                Control<ComboBox>(GoTo(d, "OptIntelligence"), null).SelectedItem = "1";
                var page = GoTo(d, "OptQuota");
                // The page's first content child holds the quota text boxes, read in control
                // order.
                quota = page.grpContent.Controls[0].Controls.OfType<TextBox>().Select(t => t.Text).ToArray();
                Click(d, "btnCancel");
            });
            Assert.Equal(new[] { "10", "4" }, quota);   // level 1: ALL_ROWS; ORDERED; FULL, INDEX
        }

        [Fact]
        public void ADialogShownAgainRebuildsItsTreeAndALevelSetFromOutsideReachesTheIndexPages()
        {
            // Built directly for the SQL tuning module rather than through Open.
            using (var dialog = new frmPreference(ucMainTabs.LabModules.SQLTuning, null))
            {
                var shown = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    // A copy of i, so each closure writes its own slot.
                    int show = i;
                    WhenShown(f => f == dialog, f => { shown[show] = Content(dialog); dialog.Close(); });
                    // The same instance is shown twice, and each showing should open on the
                    // intelligence node.
                    dialog.ShowDialog();
                }
                Assert.Equal(new[] { "OptIntelligence", "OptIntelligence" }, shown);

                string options = null;
                WhenShown(f => f == dialog, f =>
                {
                    // The level is set from outside while the dialog is shown. The index options
                    // heading should then report level 2.
                    dialog.UpdateIntelligenceLevel("2", "3");
                    options = GoTo(dialog, "IndexOptions").grpContent.Text;
                    dialog.Close();
                });
                dialog.ShowDialog();
                Assert.EndsWith("(intelligence level 2)", options);
            }
        }

        [Fact]
        public void CancelKeepsTheOldValues()
        {
            Open(d =>
            {
                Control<CheckBox>(GoTo(d, "GeneralOptions"), "Show the welcome window at start-up").Checked = false;
                Control<ComboBox>(GoTo(d, "OptIntelligence"), null).SelectedItem = "5";
                Click(d, "btnCancel");
            });
            // Stored values are reloaded. After Cancel, the welcome window setting is still true
            // and no intelligence level was written.
            TParaComm.InitializeTParam();
            Assert.True(TParaComm.Instance.ShowWelcomeWindow);
            Assert.Null(TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, "OptimizationIntelligence", null));
        }

        [Fact]
        public void UntickingManagePlansHidesItsTabAfterOk()
        {
            var tab = Modules.ucMainTabs1.GetPage(ucMainTabs.LabModules.Outlines);
            Modules.ucMainTabs1.ShowPage(ucMainTabs.LabModules.Outlines);
            Open(d =>
            {
                Assert.Equal("OutlinesGeneral", Content(d));
                // The manage-plans page's first check box is the one that controls the tab.
                Control<CheckBox>((Control)Node(d).Tag, null).Checked = false;
                Click(d, "btnOk");
            });
            // The tab hides right after OK, and the stored setting is false.
            Assert.False(tab.PageVisible);
            TParaComm.InitializeTParam();
            Assert.False(TParaComm.Instance.ShowManagePlanTab.Value);
        }

        [Fact]
        public void AFailedCheckKeepsTheDialogOnTheFailingPage()
        {
            bool open = false;
            string shown = null;
            Open(d =>
            {
                // A change on another page, which must not be saved when a later check fails.
                Control<CheckBox>(GoTo(d, "GeneralOptions"), "Check for updates at start-up").Checked = true;
                // A directory that does not exist, which fails the check when OK is pressed.
                Control<TextBox>(GoTo(d, "Directory Setup"), null).Text = "/no/such/directory";
                // Focus is moved away first, to show that OK brings the dialog back to the failing
                // page.
                GoTo(d, "TraceSetup");
                Click(d, "btnOk");
                open = d.Visible;
                shown = Content(d);
                Click(d, "btnCancel");
            });
            Assert.True(open);
            Assert.Equal("Directory Setup", shown);
            Assert.NotNull(MessageShown);
            TParaComm.InitializeTParam();
            // Nothing was saved, so the update-at-startup setting keeps its first-start value.
            Assert.False(TParaComm.Instance.PerformCheckForUpdatesAtStartup);
        }
    }
}
