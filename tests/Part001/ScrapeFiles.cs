using System;
using System.IO;
using System.Linq;
using Quest.SoX.Reporting;

namespace Tests.Part001
{
    /// <summary>
    /// Writes small configuration and scrape files, and loads the configuration as the start does.
    /// </summary>
    static class ScrapeFiles
    {
        public static ReportConfiguration Configure(string scrapeBody, params string[] drilldownIds)
        {
            return Configure(scrapeBody, "", drilldownIds);
        }

        /// <summary>
        /// A configuration with the Alarms drilldown for the report dates 41030.0 to 41037.5 whose
        /// alarms file holds the Alarm elements given (see Alarm).
        /// </summary>
        public static ReportConfiguration ConfigureAlarms(params string[] alarms)
        {
            return Configure("", string.Concat(alarms), new[] { ReportingConstants.Drilldown_Alarms });
        }

        public static string Alarm(double time, string type, string metric = "", string severity = "", string prevSeverity = "Normal")
        {
            return "<Alarm EntryTime=\"" + time.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" EntryType=\"" + type + "\" Metric=\"" + metric.Replace("\"", "&quot;")
                + "\" Severity=\"" + severity + "\" PrevSeverity=\"" + prevSeverity + "\"/>";
        }

        static ReportConfiguration Configure(string scrapeBody, string alarmsBody, string[] drilldownIds)
        {
            ReportConfiguration configuration = new ReportConfiguration();
            configuration.Load(ConfigFile(scrapeBody, alarmsBody, drilldownIds));
            return configuration;
        }

        /// <summary>
        /// Writes the configuration, scrape and alarms files and gives the configuration's path.
        /// </summary>
        public static string ConfigFile(string scrapeBody, string alarmsBody, params string[] drilldownIds)
        {
            string dir = Path.Combine(Path.GetTempPath(), "part001-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string scrape = Path.Combine(dir, "scrape.xml"), alarms = Path.Combine(dir, "alarms.xml"), config = Path.Combine(dir, "config.xml");
            File.WriteAllText(scrape, "<SpotlightResultSet xmlns=\"http://quest.com/SpotlightScrapeData.xsd\">" + scrapeBody + "</SpotlightResultSet>");
            File.WriteAllText(alarms, "<SpotlightAlarms xmlns=\"http://quest.com/SpotlightAlarmEntries.xsd\">" + alarmsBody + "</SpotlightAlarms>");
            File.WriteAllText(config, "<ReportSettings><Drilldowns ReportTitle=\"Test\" ConnectionName=\"ORCL01\" ReportStartDate=\"41030.0\" ReportEndDate=\"41037.5\""
                + " LogoLocation=\"\" AlarmsFileName=\"" + alarms + "\" ScrapeFileName=\"" + scrape + "\" ReportTraceEnabled=\"False\" ReportTraceLocation=\"" + dir + "/\">"
                + string.Concat(drilldownIds.Select(id => "<Drilldown DrilldownID=\"" + id + "\"/>")) + "</Drilldowns></ReportSettings>");
            return config;
        }

        /// <summary>
        /// A chart control whose series i (1-based) is named prefix + i, or by the names given, and
        /// holds two values summing to i.
        /// </summary>
        public static string Chart(string control, string metric, string prefix, int seriesCount, params string[] names)
        {
            if (names.Length == 0)
                names = Enumerable.Range(1, seriesCount).Select(i => prefix + i).ToArray();
            return "<VirtualControl Name=\"" + control + "\"><Metric Name=\"" + metric + "\"><Series>"
                + string.Concat(Enumerable.Range(1, names.Length).Select(i => "<Serie Name=\"" + names[i - 1].Replace("\"", "&quot;") + "\">"
                    + "<Value Date=\"2012-05-01T10:00:00\">" + (i - 0.5) + "</Value><Value Date=\"2012-05-01T10:05:00\">0.5</Value></Serie>"))
                + "</Series></Metric></VirtualControl>";
        }

        /// <summary>
        /// An SQLGrid with one row per ID; a row's values are all 10 except where cpuTime gives "".
        /// </summary>
        public static string SqlGrid(string reportName, string[] ids, string[] cpuTimes)
        {
            string[] columns = typeof(TopSQLRecord).GetFields().Select(f => (string)f.GetValue(null)).ToArray();
            return "<VirtualControl Name=\"SQLGrid\" ReportName=\"" + reportName + "\">"
                + string.Concat(columns.Select(c => "<Metric Name=\"" + c + "\"><Data>"
                    + string.Concat(ids.Select((id, row) => "<Value>" + (c == TopSQLRecord.ColumnID ? id : c == TopSQLRecord.ColumnCPUTime ? cpuTimes[row] : "10") + "</Value>"))
                    + "</Data></Metric>"))
                + "</VirtualControl>";
        }
    }
}
