/*
 * Tests the report program's start path from configuration file to filled viewer. The first test
 * builds temporary scrape and configuration files through ScrapeFiles, then checks which
 * generators Program makes, the master report's parameters, each subreport's row count and which
 * generator answers a filter lookup. The viewer tests invoke the non-public Run method, which
 * blocks until its window closes. So every click and dialog answer is queued beforehand through
 * WhenShown timers that fire inside Run's message loop. WhenShown, NextMessage and Field come from
 * Part002's StartTests through the static import.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using LorleFen.Spotlight.Reporting;
using Quest.SoX.Reporting;
using Xunit;
using static Tests.Part002.StartTests;

namespace Tests.Part001
{
    public class StartTests
    {
        [Fact]
        public void TheStartRunsEachConfiguredGeneratorOnceAndRoutesFiltersByReportMatch()
        {
            // The chart helper names the series w1, w2 and p1, p2. With one SQL grid row, four
            // drilldown IDs are requested.
            var config = ScrapeFiles.Configure(ScrapeFiles.Chart("EventWaitsChart", "Wait type", "w", 2) + ScrapeFiles.Chart("PhysicalIOChart", "Wait type", "p", 2)
                + ScrapeFiles.SqlGrid("tscReportingCPU", new[] { "a1" }, new[] { "5" }), "ActivityWaits", "IOSummary", "IOSegment", "SQLResults");
            var generators = Program.CreateGenerators(config);
            var master = new SpotlightMasterReport();
            Program.SetParameters(master, config);
            Program.FillReport(master, generators);

            // Four drilldown IDs give exactly three generators in this order, so the list holds
            // one IOReporting for the two IO drilldowns.
            Assert.Equal(new[] { typeof(EventWaitReporting), typeof(IOReporting), typeof(TopSQLReporting) }, generators.Select(g => g.GetType()));
            // Two series with two values each make four rows.
            Assert.Equal(4, master.OpenSubreport("Spotlight Activity Waits").SelectedRows.Count());
            Assert.Equal(4, master.OpenSubreport("Spotlight IO Latency").SelectedRows.Count());
            Assert.Single(master.OpenSubreport("Spotlight Top SQL by CPU").SelectedRows);
            // Alarms is false because no Alarms drilldown was configured. The connection name is
            // the ConnectionName attribute that ScrapeFiles writes.
            Assert.Equal(new object[] { false, true, "ORCL01", true }, new[] { master.Parameter_Show_Spotlight_Alarms, master.Parameter_Show_IO, master.Parameter_Connection_Name, master.Parameter_Show_Top_SQL }.Select(p => p.CurrentValue));
            // Lookup is by the subreport name without spaces. Top SQL has no filter provider, so
            // it gives null.
            Assert.Same(generators[1], Program.FindFilterProvider(generators, "SpotlightIOLatency"));
            Assert.Same(generators[0], Program.FindFilterProvider(generators, "SpotlightActivityWaits"));
            Assert.Null(Program.FindFilterProvider(generators, "SpotlightTopSQLbyCPU"));
        }

        /// <summary>
        /// Starts the program on seven wait series, clicks the activity waits sub-report in its
        /// viewer and answers the filter dialog; gives the series shown afterwards.
        /// </summary>
        static string[] FilterWaitsInTheViewer(Action<frmStandardReportingFilter> answer)
        {
            // Set only inside the window callback, so it stays null if no viewer window ever
            // shows.
            string[] shown = null;
            // Armed before Run starts, so the 50 ms timer ticks inside Run's own message loop and
            // finds the first visible form holding a viewer.
            WhenShown(f => f.Controls.OfType<CrystalReportViewer>().Any(), window =>
            {
                var viewer = window.Controls.OfType<CrystalReportViewer>().Single();
                // Armed before the click, so the dialog handler is already polling if the click
                // does not return until the dialog is answered.
                WhenShown(f => f is frmStandardReportingFilter, dialog => answer((frmStandardReportingFilter)dialog));
                // The viewer's first child holds one control per subreport, whose Text is the
                // subreport name. Single throws unless exactly one matches.
                Control box = viewer.Controls[0].Controls.Cast<Control>().Single(c => c.Text == "Spotlight Activity Waits");
                // OnClick is protected, so reflection raises the click as a user's click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                // Read after the click has returned, so it reflects whatever the dialog applied.
                shown = GeneratorTests.SeriesShown(viewer.ReportSource.OpenSubreport("Spotlight Activity Waits"));
                // Closing the window ends Run, letting the Invoke below return.
                window.Close();
            });
            // Run is private and static. It takes the configuration path, and this call blocks
            // until the window above is closed.
            typeof(Program).GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { ScrapeFiles.ConfigFile(ScrapeFiles.Chart("EventWaitsChart", "Wait type", "w", 7), "", "ActivityWaits") });
            return shown;
        }

        [Fact]
        public void ClickingASubreportFiltersItToTheSeriesChosenInTheDialog()
        {
            // Of the seven series w1 to w7, only the two checked ones should remain.
            Assert.Equal(new[] { "w2", "w6" }, FilterWaitsInTheViewer(dialog =>
            {
                dialog.Filter = FilterStyle.Selected;
                dialog.CheckedItems = new[] { "w2", "w6" };
                Field<Button>(dialog, "btnOK").PerformClick();
            }));
        }

        [Fact]
        public void OkWithNothingSelectedWarnsAndKeepsTheDialogOpenAndTheReportAsItWas()
        {
            string warning = null;
            bool keptOpen = false;
            // The expected list is what the subreport shows when this dialog applies no filter.
            Assert.Equal(new[] { "w3", "w4", "w5", "w6", "w7" }, FilterWaitsInTheViewer(dialog =>
            {
                dialog.Filter = FilterStyle.Selected;
                Field<Button>(dialog, "btnSelectNone").PerformClick();
                // Armed before OK so the warning box is captured and closed while the OK click is
                // still running.
                var message = NextMessage();
                Field<Button>(dialog, "btnOK").PerformClick();
                warning = message();
                // A result of None after OK means the dialog stayed open.
                keptOpen = dialog.DialogResult == DialogResult.None;
                // Cancel closes the dialog without touching the report.
                Field<Button>(dialog, "btnCancel").PerformClick();
            }));
            Assert.Contains("Please select an item", warning);
            Assert.True(keptOpen);
        }
    }
}
