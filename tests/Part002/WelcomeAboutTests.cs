/*
 * Tests the welcome window and the About box against the same registry parameters as StartTests.
 * Sharing its collection keeps the two classes from running at the same time. The helpers come in
 * through the static import of StartTests. MainWindow hosts the module control in a plain Form,
 * and OpenWelcomeWindow finds the welcome form among the open forms. Dispose resets the parameters
 * after each test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Main;
using Xunit;
using static Tests.Part002.StartTests;

namespace Tests.Part002
{
    /// <summary>
    /// The welcome window and the About box, on the settings the start tests also use.
    /// </summary>
    [Collection("Part002")]
    public class WelcomeAboutTests : IDisposable
    {
        public void Dispose()
        {
            FirstStart();
        }

        static frmWelcomeWindow OpenWelcomeWindow()
        {
            // Returns null when no welcome form is open and throws when more than one is.
            return Application.OpenForms.OfType<frmWelcomeWindow>().SingleOrDefault();
        }

        static ucMainAllModules MainWindow()
        {
            // A plain Form hosts the module control without frmMain's start logic. The caller
            // disposes it through ParentForm.
            var main = new Form();
            var modules = new ucMainAllModules { Dock = DockStyle.Fill };
            main.Controls.Add(modules);
            main.Show();
            return modules;
        }

        [Fact]
        public void WelcomeWindowKeepsItsChoicesWhenTheMainWindowClosesFirst()
        {
            var form = ShowMain();
            Field<ucMainAllModules>(form, "ucMainAllModules1").ShowWelcomeWindow();   // returns at once: the window is not modal
            var welcome = OpenWelcomeWindow();
            Assert.True(welcome.Visible);
            // Unticking the box and focusing row 6 are the choices that should be saved when the
            // main window closes.
            Field<CheckEdit>(welcome, "chkShowWelcome").Checked = false;
            Field<DevExpressGridView>(welcome, "grdViewTaskList").FocusedRowHandle = 6;
            form.Close();

            // Closing the owner disposes the welcome window, and that is when its choices are
            // written.
            Assert.True(welcome.IsDisposed);
            TParaComm.InitializeTParam();   // what the next start reads
            Assert.False(TParaComm.Instance.ShowWelcomeWindow || TParaComm.Instance.ShowWelcomeWindowForFirstLaunch);
            Assert.Equal(6, TParaComm.Instance.LastShowWelcomeWindowTask);
        }

        [Fact]
        public void WelcomeTaskHighlightsItsWorkflowAndALinkOpensTheModule()
        {
            // Task 3 is focused when the window opens.
            FirstStart("LastShowWelcomeWindowTask", "3");   // a group of SQL: indexes, then impact
            var modules = MainWindow();
            using (modules.ParentForm)
            {
                modules.ShowWelcomeWindow();
                var welcome = OpenWelcomeWindow();
                // Twenty rounds of events let the window apply the highlight for the focused task.
                for (int i = 0; i < 20; i++)
                    Application.DoEvents();
                // Mid grey marks the panels of the focused task's workflow, and the pale green in
                // the asserts below is the colour of the other panels.
                var highlighted = Color.FromArgb(160, 160, 160);
                Assert.Equal(highlighted, Field<PanelControl>(welcome, "pnlUIA").BackColor);
                Assert.Equal(highlighted, Field<PanelControl>(welcome, "pnlAIM").BackColor);
                Assert.Equal(Color.FromArgb(242, 253, 249), Field<PanelControl>(welcome, "pnlInspect").BackColor);

                // Changing the focused row moves the highlight at once, without pumping events.
                Field<DevExpressGridView>(welcome, "grdViewTaskList").FocusedRowHandle = 6;   // SQL from the SGA: inspect, then optimize
                Assert.Equal(highlighted, Field<PanelControl>(welcome, "pnlInspect").BackColor);
                Assert.Equal(Color.FromArgb(242, 253, 249), Field<PanelControl>(welcome, "pnlAIM").BackColor);

                // Control.OnClick is protected, so reflection raises Click on the link without a
                // mouse. The link is expected to select the Impact tab, close the welcome window
                // and save task 6.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Field<DevExpressHyperLinkEdit>(welcome, "lnkImpactAnalyzer"), new object[] { EventArgs.Empty });
                Assert.Equal(ucMainTabs.LabModules.Impact, modules.ucMainTabs1.SelectedModule);
                Assert.True(welcome.IsDisposed);
                TParaComm.InitializeTParam();
                Assert.Equal(6, TParaComm.Instance.LastShowWelcomeWindowTask);
            }
        }

        [Fact]
        public void HelpOffersAboutWithTheVersionAndTheLicenceState()
        {
            FirstStart();
            var modules = MainWindow();
            using (modules.ParentForm)
            {
                string version = null;
                Label licence = null;
                bool licenceShown = false;
                WhenShown(f => f is frmAbout, about =>
                {
                    version = Field<Label>(about, "labVersion").Text;
                    licence = Field<Label>(about, "labExpDate");
                    licenceShown = licence.Visible;
                    about.Close();
                });
                Field<ContextMenuStrip>(modules, "mnuHelp").Items.Cast<ToolStripItem>().Last().PerformClick();   // About ...

                // The version label is "Version " followed by the product version string.
                Assert.Equal("Version " + Quest.Tuning.Common.Business.TBaseCommon.GetProductVersion(), version);
                Assert.True(licenceShown);
                // A test setup with no licence key shows this text in red.
                Assert.Equal("No licence key found", licence.Text);
                Assert.Equal(Color.Red, licence.ForeColor);
            }
        }
    }
}
