/*
 * Checks the alarm reports end to end. Each test turns a list of scraped log entries into a
 * configuration with ConfigureAlarms and Alarm, and lets AlarmReporting generate its data. It then
 * fills a subreport opened from a fresh master report and reads the AlarmStats rows that the
 * report's selection keeps. The first test builds the generators and fills the master report
 * through Program; the others call the generator directly. The filter test drives the filter
 * dialog through the helpers imported from StartTests, registering its actions before the call
 * that opens the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using LorleFen.Spotlight.Reporting;
using LorleFen.Spotlight.Reporting.Properties;
using Quest.SoX.Reporting;
using Xunit;
using static Tests.Part001.ScrapeFiles;
using static Tests.Part002.StartTests;

namespace Tests.Part001
{
    /// <summary>
    /// The report dates are 41030.0 to 41037.5; entry type 5 opens the log, 6 closes it.
    /// </summary>
    public class AlarmTests
    {
        static AlarmReporting Generate(params string[] alarms)
        {
            var generator = new AlarmReporting(ConfigureAlarms(alarms));
            generator.GenerateReports();
            return generator;
        }

        static ReportDocument Run(AlarmReporting generator, int i)
        {
            ReportDocument report = new SpotlightMasterReport().OpenSubreport(generator.GetReportName(i));
            generator.DoReport(report, i);
            return report;
        }

        static AlarmStats[] Shown(ReportDocument report)
        {
            return report.SelectedRows.Cast<AlarmStats>().ToArray();
        }

        static string[] NamesShown(ReportDocument report)
        {
            // An alarm can give one row per severity it held (B has a Medium and a High row in the
            // first test), so names are made distinct and sorted before they are compared.
            return Shown(report).Select(s => s.AlarmName).Distinct().OrderBy(s => s).ToArray();
        }

        [Fact]
        public void BothAlarmReportsShowTheFiveHighestSeverityAlarmsWithTheirShareOfWorkingTime()
        {
            // The log is open for the whole report (7.5 days); A's raise is clipped at the start. E is
            // raised longest but only at Information, so it falls outside the top five; G is raised
            // after the end.
            var config = ConfigureAlarms(Alarm(41029, "5"), Alarm(41029.5, "1", "A", "High"), Alarm(41031, "1", "A", "Normal", "High"),
                Alarm(41031.5, "1", "B", "Medium"), Alarm(41032.5, "1", "B", "High", "Medium"),
                Alarm(41034, "1", "C", "Low"), Alarm(41035, "1", "C", "Normal", "Low"), Alarm(41034, "1", "D", "Low"), Alarm(41034.5, "1", "D", "Normal", "Low"),
                Alarm(41036, "1", "F", "Low"), Alarm(41036.25, "1", "F", "Normal", "Low"), Alarm(41030, "1", "E", "Information"), Alarm(41036, "1", "E", "Normal", "Information"),
                Alarm(41038, "1", "G", "High"));
            var generators = Program.CreateGenerators(config);
            var master = new SpotlightMasterReport();
            Program.FillReport(master, generators);
            ReportDocument specific = master.OpenSubreport("Spotlight Specific Alarms"), all = master.OpenSubreport("Spotlight All Alarms");

            // A single AlarmReporting generator is made, and it serves as the filter provider for
            // both alarm subreports.
            Assert.IsType<AlarmReporting>(Assert.Single(generators));
            Assert.Same(generators[0], Program.FindFilterProvider(generators, "SpotlightSpecificAlarms"));
            Assert.Same(generators[0], Program.FindFilterProvider(generators, "SpotlightAllAlarms"));
            Assert.Equal(new[] { "A", "B", "C", "D", "F" }, NamesShown(specific));
            Assert.Equal(NamesShown(specific), NamesShown(all));
            AlarmStats a = Shown(specific).Single(s => s.AlarmName == "A"), bHigh = Shown(specific).Single(s => s.AlarmName == "B" && s.SeverityName == "High");
            // A is raised from 41029.5 but counted from the start at 41030 until its Normal entry
            // at 41031, which gives 1 day; the log is open throughout, so working time is also 1
            // day, and 1 / 7.5 = 13.33 percent.
            Assert.Equal(new[] { 1.0, 1.0, 13.33 }, new[] { a.TotalCumulativeTime, a.WorkingCumulativeTime, a.CumulativePCT });
            // B's High stretch runs from 41032.5 to the end at 41037.5, which gives 5 days, and 5
            // / 7.5 = 66.67 percent; its earlier Medium stretch is a row of its own.
            Assert.Equal(new[] { 5.0, 5.0, 66.67 }, new[] { bHigh.TotalCumulativeTime, bHigh.WorkingCumulativeTime, bHigh.CumulativePCT });
            Assert.Equal("Medium", bHigh.PreviousSeverityName);
            // The caption gives the report dates, turned from OLE Automation dates into DateTime
            // and formatted through the resource string.
            Assert.Equal(string.Format(Resources.resAlarmsRaisedFrom, DateTime.FromOADate(41030), DateTime.FromOADate(41037.5)),
                ((TextObject)all.ReportDefinition.ReportObjects["txtAlarmsRaisedFrom"]).Text);
        }

        [Fact]
        public void WorkingTimeIsTheTimeTheLogWasOpenWithinTheReportDates()
        {
            // The log closes at 41031 without an open entry (open since the start; a second close in
            // a row changes nothing), reopens from 41032 to 41033 (a second open changes nothing) and from 41035 to the end: 1 + 1 + 2.5
            // days. H is raised from 41030.5 to the end, across both gaps; K only while closed.
            var generator = Generate(Alarm(41031, "6"), Alarm(41031.5, "6"), Alarm(41032, "5"), Alarm(41032.5, "5"), Alarm(41033, "6"), Alarm(41035, "5"),
                Alarm(41030.5, "1", "H", "Medium"), Alarm(41033.5, "1", "K", "High"), Alarm(41034.5, "1", "K", "Normal", "High"));
            ReportDocument report = Run(generator, 0);
            AlarmStats h = Shown(report).Single(s => s.AlarmName == "H"), k = Shown(report).Single(s => s.AlarmName == "K");

            // H is raised 7 days (41030.5 to 41037.5); of that, 0.5 + 1 + 2.5 = 4 days fall while
            // the log is open, and 4 of the 4.5 working days is 88.89 percent.
            Assert.Equal(new[] { 7.0, 4.0, 88.89 }, new[] { h.TotalCumulativeTime, h.WorkingCumulativeTime, h.CumulativePCT });
            // K's day from 41033.5 to 41034.5 falls wholly in the gap between 41033 and 41035, so
            // none of it counts as working time.
            Assert.Equal(new[] { 1.0, 0.0, 0.0 }, new[] { k.TotalCumulativeTime, k.WorkingCumulativeTime, k.CumulativePCT });
        }

        [Fact]
        public void EachFilterChoiceSelectsItsAlarms()
        {
            // By severity: Q"1 (High) and M (Medium) lead; by total duration: L (Low, 6 days) and M.
            var generator = Generate(Alarm(41030, "5"), Alarm(41030, "1", "L", "Low"), Alarm(41036, "1", "L", "Normal", "Low"),
                Alarm(41030, "1", "M", "Medium"), Alarm(41033, "1", "M", "Normal", "Medium"),
                Alarm(41030, "1", "Q\"1", "High"), Alarm(41031, "1", "Q\"1", "Normal", "High"), Alarm(41030, "1", "S", "Information"), Alarm(41030.5, "1", "S", "Normal", "Information"));
            // Report 1 is the one filtered below through ReportObjName_SpotlightAllAlarms; the
            // raised totals are L 6 days, M 3, Q"1 1 and S 0.5.
            ReportDocument report = Run(generator, 1);
            bool keptOpen = false;
            // Registers the dialog actions before ApplyFilter, the call that opens the filter
            // dialog, so they are in place when the dialog appears; ApplyFilter's result is true
            // when the choice was applied and false when the dialog was cancelled.
            Func<FilterStyle, string[], bool> choose = (style, selected) =>
            {
                WhenShown(f => f is frmAlarmReportingFilter, dialog =>
                {
                    ((frmAlarmReportingFilter)dialog).CurrentFilterSettings = new FilterSettings { Type = style, TopNCount = 2, Details = selected };
                    // The warning appears only when OK is pressed with an empty selection, so the
                    // message is awaited only in that case, and it is set up before the click.
                    var message = selected?.Length == 0 ? NextMessage() : null;
                    Field<Button>(dialog, "btnOK").PerformClick();
                    if (message == null)
                        return;
                    Assert.Contains("Please select an item", message());
                    // A DialogResult still at None after OK means the dialog did not close.
                    keptOpen = dialog.DialogResult == DialogResult.None;
                    Field<Button>(dialog, "btnCancel").PerformClick();
                });
                return generator.ApplyFilter(report, ReportingConstants.ReportObjName_SpotlightAllAlarms);
            };

            Assert.True(choose(FilterStyle.None, null));
            Assert.Equal(new[] { "L", "M", "Q\"1", "S" }, NamesShown(report));
            // With TopNCount = 2, TopNValues keeps the two alarms of highest severity and
            // TopNCustom keeps the two raised longest.
            Assert.True(choose(FilterStyle.TopNValues, null));
            Assert.Equal(new[] { "M", "Q\"1" }, NamesShown(report));
            Assert.True(choose(FilterStyle.TopNCustom, null));
            Assert.Equal(new[] { "L", "M" }, NamesShown(report));
            // Selected keeps just the ticked names, and Q"1 comes through with its quote.
            Assert.True(choose(FilterStyle.Selected, new[] { "S", "Q\"1" }));
            Assert.Equal(new[] { "Q\"1", "S" }, NamesShown(report));
            // Selected with nothing ticked: OK warns and keeps the dialog open; Cancel keeps the rows.
            Assert.False(choose(FilterStyle.Selected, new string[0]));
            Assert.True(keptOpen);
            Assert.Equal(new[] { "Q\"1", "S" }, NamesShown(report));
        }
    }
}
