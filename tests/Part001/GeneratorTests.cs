/*
 * Checks the chart and grid generators other than alarms. Each test builds a configuration from
 * scraped charts or SQL grids with ScrapeFiles and runs GenerateReports. It then fills a subreport
 * opened by name from a fresh master report and checks which rows the report's selection keeps
 * and, in some tests, the title text.
 */
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using LorleFen.Spotlight.Reporting;
using LorleFen.Spotlight.Reporting.Properties;
using Quest.SoX.Reporting;
using Xunit;

namespace Tests.Part001
{
    public class GeneratorTests
    {
        static ReportDocument Run(ReportGenerator generator, int i)
        {
            ReportDocument report = new SpotlightMasterReport().OpenSubreport(generator.GetReportName(i));
            generator.DoReport(report, i);
            return report;
        }

        /// <summary>
        /// The generators fill reports with different record types, so SeriesName is read by
        /// reflection; the distinct, sorted names make the check independent of row order and of
        /// how many rows each series has.
        /// </summary>
        internal static string[] SeriesShown(ReportDocument report)
        {
            return report.SelectedRows.Select(r => (string)r.GetType().GetProperty("SeriesName").GetValue(r, null)).Distinct().OrderBy(s => s).ToArray();
        }

        [Fact]
        public void EventWaitsShowTheFiveLargestSeriesWithTheirLabels()
        {
            // Series w"7 has the largest sum: its quote must survive the selection formula.
            var generator = new EventWaitReporting(ScrapeFiles.Configure(ScrapeFiles.Chart("EventWaitsChart", "Wait type", null, 0, "w1", "w2", "w3", "w4", "w5", "w6", "w\"7")));
            generator.GenerateReports();
            ReportDocument report = Run(generator, 0);

            Assert.Equal(new[] { "w\"7", "w3", "w4", "w5", "w6" }, SeriesShown(report));
            Assert.Equal(Resources.resEventWaitsChartTitle, ((TextObject)report.ReportDefinition.ReportObjects["txtEventWaitsReportTitle"]).Text);
        }

        [Fact]
        public void IOFillsItsFourChartsWithTheTopFiveSeries()
        {
            var generator = new IOReporting(ScrapeFiles.Configure(ScrapeFiles.Chart("ServiceTimeChart", "Wait type", "s", 7)
                + ScrapeFiles.Chart("PhysicalIOChart", "Wait type", "p", 2)
                + ScrapeFiles.Chart("ServiceTimeTopDatafilesChart", "Function", "f", 1)
                + ScrapeFiles.Chart("PhysicalIOTopDatafilesChart", "Wait type", "d", 3)));
            generator.GenerateReports();

            // Each chart keeps its top five series, and the expected sets show the higher-numbered
            // series ranking first; a chart with fewer than five series, such as f with only one,
            // shows all of them.
            Assert.Equal(new[] { "s3", "s4", "s5", "s6", "s7" }, SeriesShown(Run(generator, 0)));
            Assert.Equal(new[] { "p1", "p2" }, SeriesShown(Run(generator, 1)));
            Assert.Equal(new[] { "f1" }, SeriesShown(Run(generator, 2)));
            // Report 3 is PhysicalIOTopDatafilesChart (series d), and it carries the IO service
            // title.
            ReportDocument serviceTimes = Run(generator, 3);
            Assert.Equal(new[] { "d1", "d2", "d3" }, SeriesShown(serviceTimes));
            Assert.Equal(Resources.resIOServiceReportTitle, ((TextObject)serviceTimes.ReportDefinition.ReportObjects["txtIOServiceReportTitle"]).Text);
        }

        [Fact]
        public void TopSQLDropsIncompleteRows()
        {
            var generator = new TopSQLReporting(ScrapeFiles.Configure(ScrapeFiles.SqlGrid("tscReportingCPU", new[] { "a1", "a2", "a3" }, new[] { "30", "", "20" })));
            generator.GenerateReports();
            ReportDocument byCpu = Run(generator, 0);

            // a2, whose second value is empty, is dropped, while a1 and a3 keep their order.
            Assert.Equal(new[] { "a1", "a3" }, byCpu.SelectedRows.Cast<TopSQLRecordCPU>().Select(r => r.ID));
            Assert.Equal(3.0, byCpu.SelectedRows.Cast<TopSQLRecordCPU>().First().CPUTimePerExec);
            Assert.Equal(Resources.resTopSQLByCPUReportTitle, ((TextObject)byCpu.ReportDefinition.ReportObjects["txtTopSQLByCPUReportTitle"]).Text);
            // Report 3 gets no rows, because the configuration holds only the tscReportingCPU
            // grid.
            Assert.Empty(Run(generator, 3).SelectedRows);
        }

        [Fact]
        public void LoadingAgainForAFilterDoesNotDoubleTheRows()
        {
            var config = ScrapeFiles.Configure(ScrapeFiles.Chart("EventWaitsChart", "Wait type", "w", 2) + ScrapeFiles.Chart("PhysicalIOChart", "Wait type", "p", 2));
            var waits = new EventWaitReporting(config);
            var io = new IOReporting(config);
            waits.GenerateReports();
            io.GenerateReports();
            ReportDocument waitsReport = Run(waits, 0);
            // The second GenerateReports on each generator reloads from the same configuration;
            // both the report filled before it and a report filled after it must still hold
            // exactly the 4 rows of the first load.
            waits.GenerateReports();
            io.GenerateReports();

            Assert.Equal(4, waitsReport.SelectedRows.Count());
            Assert.Equal(4, Run(io, 1).SelectedRows.Count());
        }
    }
}
