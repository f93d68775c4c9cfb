using System.Linq;
using LorleFen.Spotlight.Reporting;
using Xunit;

namespace Tests.Part001
{
    public class StartTests
    {
        [Fact]
        public void TheStartRunsEachConfiguredGeneratorOnceAndRoutesFiltersByReportMatch()
        {
            var config = ScrapeFiles.Configure(ScrapeFiles.Chart("EventWaitsChart", "Wait type", "w", 2) + ScrapeFiles.Chart("PhysicalIOChart", "Wait type", "p", 2)
                + ScrapeFiles.SqlGrid("tscReportingCPU", new[] { "a1" }, new[] { "5" }), "ActivityWaits", "IOSummary", "IOSegment", "SQLResults");
            var generators = Program.CreateGenerators(config);
            var master = new SpotlightMasterReport();
            Program.SetParameters(master, config);
            Program.FillReport(master, generators);

            Assert.Equal(new[] { typeof(EventWaitReporting), typeof(IOReporting), typeof(TopSQLReporting) }, generators.Select(g => g.GetType()));
            Assert.Equal(4, master.OpenSubreport("Spotlight Activity Waits").SelectedRows.Count());
            Assert.Equal(4, master.OpenSubreport("Spotlight IO Latency").SelectedRows.Count());
            Assert.Single(master.OpenSubreport("Spotlight Top SQL by CPU").SelectedRows);
            Assert.Equal(new object[] { false, true, "ORCL01", true }, new[] { master.Parameter_Show_Spotlight_Alarms, master.Parameter_Show_IO, master.Parameter_Connection_Name, master.Parameter_Show_Top_SQL }.Select(p => p.CurrentValue));
            Assert.Same(generators[1], Program.FindFilterProvider(generators, "SpotlightIOLatency"));
            Assert.Same(generators[0], Program.FindFilterProvider(generators, "SpotlightActivityWaits"));
            Assert.Null(Program.FindFilterProvider(generators, "SpotlightTopSQLbyCPU"));
        }
    }
}
