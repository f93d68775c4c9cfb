using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Quest.SoX.Reporting;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// Generates the specific and the all-alarms reports from the alarms file and supplies the alarm
    /// filter dialog for both. Each alarm entry sets its alarm (Metric) to a new severity until the
    /// next entry for that alarm; the log opened and closed entries mark the time monitoring ran.
    /// </summary>
    [ReportMatch(ReportingConstants.ReportObjName_SpotlightSpecificAlarms)]
    [ReportMatch(ReportingConstants.ReportObjName_SpotlightAllAlarms)]
    [Generator(ReportingConstants.Drilldown_Alarms)]
    class AlarmReporting : ReportGenerator, IFilterProvider
    {
        static readonly string[] reportNames = { ReportingConstants.SubReport_Specific_Alarms, ReportingConstants.SubReport_All_Alarms };
        static readonly string[] reportObjectNames = { ReportingConstants.ReportObjName_SpotlightSpecificAlarms, ReportingConstants.ReportObjName_SpotlightAllAlarms };

        /// <summary>
        /// The severities at which an alarm counts as raised, highest first; Normal, Disabled and
        /// any other value end a raise.
        /// </summary>
        static readonly string[] raisedSeverities = { ReportingConstants.sevHigh, ReportingConstants.sevMedium, ReportingConstants.sevLow, ReportingConstants.sevInformation };

        /// <summary>
        /// Static like the other generators' filters, one per report, in the order of reportNames.
        /// </summary>
        static FilterSettings[] currentFilters = { new FilterSettings(), new FilterSettings() };

        String langParam;

        List<AlarmEntry> alarmEntries = new List<AlarmEntry>();
        List<LogActiveEntry> logActiveEntries = new List<LogActiveEntry>();
        List<AlarmStats> alarmStatsList = new List<AlarmStats>();

        public AlarmReporting(ReportConfiguration config) : base(config)
        {
            traceFile = ReportingTraceManager.GetTraceFileByName(config.ReportTraceProperties.TraceFilename);
            this.langParam = config.LanguageParam;
        }

        protected override string GetInputFileName()
        {
            return config.AlarmsFileName;
        }

        public override void GenerateReports()
        {
            LoadAlarmsFromXml(GetInputFileName());
            CalculateAlarmStats();
        }

        public override int GetReportCount()
        {
            return 2;
        }

        public override string GetReportName(int i)
        {
            return reportNames[i];
        }

        public override void DoReport(ReportDocument reportToPopulate, int i)
        {
            traceFile.AddMessage("Alarms");
            traceFile.AddMessage("=======");
            foreach (var a in alarmStatsList)
            {
                traceFile.AddMessage("Alarm Name:" + a.AlarmName + " Severity:" + a.SeverityName + " Total Time:" + a.TotalCumulativeTime + " Working Time:" + a.WorkingCumulativeTime + " PCT:" + a.CumulativePCT);
            }

            reportToPopulate.SetDataSource(alarmStatsList);
            currentFilters[i].TopNCount = ReportingConstants.TOP_N_Filter_Alarms;
            currentFilters[i].Type = FilterStyle.TopNValues;
            ApplyFilterSettingsToReport(reportToPopulate, currentFilters[i]);

            if (this.langParam == ReportingConstants.SimpChinese)
                SubstituteObjectStringsWithChineseResource(reportToPopulate);
            else
                SubstituteObjectStringsWithResource(reportToPopulate);
        }

        public bool ApplyFilter(ReportDocument report, string reportName)
        {
            int i = Array.IndexOf(reportObjectNames, reportName);
            using (frmAlarmReportingFilter far = new frmAlarmReportingFilter(reportNames[i]))
            {
                far.FilterList = (from stats in alarmStatsList select stats.AlarmName).Distinct().ToList();
                far.CurrentFilterSettings = currentFilters[i];
                if (far.ShowDialog() != DialogResult.OK)
                    return false;
                currentFilters[i] = far.CurrentFilterSettings;
                currentFilters[i].Details = currentFilters[i].Details.ToList();
            }
            ApplyFilterSettingsToReport(report, currentFilters[i]);
            return true;
        }

        /// <summary>
        /// Turns the filter into a record selection formula on AlarmName: none selects every
        /// record; top N by highest severity ranks each alarm by its highest severity, then by the
        /// time at it; top N by longest duration ranks the alarms by their total time raised.
        /// </summary>
        private void ApplyFilterSettingsToReport(ReportDocument report, FilterSettings filter)
        {
            IEnumerable<string> alarmNames;
            switch (filter.Type)
            {
                case FilterStyle.None:
                    report.RecordSelectionFormula = "";
                    return;
                case FilterStyle.Selected:
                    alarmNames = filter.Details;
                    break;
                case FilterStyle.TopNValues:
                    alarmNames = (from stats in alarmStatsList
                                  orderby Array.IndexOf(raisedSeverities, stats.SeverityName), stats.TotalCumulativeTime descending
                                  select stats.AlarmName).Distinct().Take((int)filter.TopNCount);
                    break;
                default:
                    alarmNames = (from stats in alarmStatsList
                                  group stats by stats.AlarmName into alarm
                                  orderby alarm.Sum(stats => stats.TotalCumulativeTime) descending
                                  select alarm.Key).Take((int)filter.TopNCount);
                    break;
            }
            // Doubling quotes escapes them inside a Crystal string literal.
            report.RecordSelectionFormula = "{Quest_SoX_Reporting_AlarmStats.AlarmName} in ["
                + String.Join(",", alarmNames.Select(name => "\"" + (name ?? "").Replace("\"", "\"\"") + "\"")) + "]";
        }

        /// <summary>
        /// Reads every Alarm element, its fields as attributes, into AlarmEntry rows in time order.
        /// A log closed entry ends the period begun by the last log opened one (or by the report's
        /// start); a period still open at the end runs to the report's end.
        /// </summary>
        private void LoadAlarmsFromXml(string fileName)
        {
            XDocument xDoc = XDocument.Load(fileName ?? "");
            XNamespace alarmNS = ReportingConstants.NameSpace_AlarmEntries;

            var entries = from alarm in xDoc.Element(alarmNS + ReportingConstants.XMLNode_SpotlightAlarms).Descendants(alarmNS + ReportingConstants.XMLNode_Alarm)
                          select new AlarmEntry
                          {
                              EntryTime = double.Parse((string)alarm.Attribute(ReportingConstants.XMLAlarm_EntryTime), CultureInfo.InvariantCulture),
                              EntryType = (string)alarm.Attribute(ReportingConstants.XMLAlarm_EntryType),
                              Metric = (string)alarm.Attribute(ReportingConstants.XMLAlarm_Metric),
                              Severity = (string)alarm.Attribute(ReportingConstants.XMLAlarm_Severity),
                              PrevSeverity = (string)alarm.Attribute(ReportingConstants.XMLAlarm_PrevSeverity)
                          };

            this.alarmEntries.Clear();
            this.logActiveEntries.Clear();
            double? logOpenedAt = null;
            foreach (AlarmEntry entry in entries.OrderBy(e => e.EntryTime))
            {
                if (entry.EntryType == ReportingConstants.Entry_Type_Log_Opened)
                    logOpenedAt = logOpenedAt ?? entry.EntryTime;
                else if (entry.EntryType == ReportingConstants.Entry_Type_Log_Closed)
                {
                    // A close with no open before it ends a period that ran from the report's start;
                    // a second close in a row ends nothing.
                    if (logOpenedAt != null || logActiveEntries.Count == 0)
                        logActiveEntries.Add(new LogActiveEntry(logOpenedAt ?? config.ReportStartDate, entry.EntryTime));
                    logOpenedAt = null;
                }
                else
                    alarmEntries.Add(entry);
            }
            if (logOpenedAt != null)
                logActiveEntries.Add(new LogActiveEntry(logOpenedAt.Value, config.ReportEndDate));
        }

        /// <summary>
        /// One AlarmStats per alarm and raised severity: the time at that severity within the
        /// report's dates, the part of it within log-active time, and that part as a percentage of
        /// all log-active time within the dates.
        /// </summary>
        private void CalculateAlarmStats()
        {
            double start = config.ReportStartDate, end = config.ReportEndDate;
            double workingTime = logActiveEntries.Sum(log => Overlap(start, end, log.LogOpenTime, log.LogClosedTime));

            this.alarmStatsList.Clear();
            var alarms = alarmEntries.GroupBy(entry => entry.Metric).ToList();
            int alarmIndex = 0;
            foreach (var alarm in alarms)
            {
                UpdateProgress(alarmIndex++, alarms.Count);
                List<AlarmEntry> changes = alarm.ToList();
                for (int n = 0; n < changes.Count; n++)
                {
                    double raisedFrom = Math.Max(changes[n].EntryTime, start);
                    double raisedTo = Math.Min(n + 1 < changes.Count ? changes[n + 1].EntryTime : end, end);
                    if (!raisedSeverities.Contains(changes[n].Severity) || raisedTo <= raisedFrom)
                        continue;
                    AlarmStats stats = alarmStatsList.FirstOrDefault(s => s.AlarmName == alarm.Key && s.SeverityName == changes[n].Severity);
                    if (stats == null)
                    {
                        stats = new AlarmStats(alarm.Key, changes[n].Severity, changes[n].PrevSeverity, 0, 0);
                        alarmStatsList.Add(stats);
                    }
                    stats.TotalCumulativeTime += raisedTo - raisedFrom;
                    stats.WorkingCumulativeTime += logActiveEntries.Sum(log => Overlap(raisedFrom, raisedTo, log.LogOpenTime, log.LogClosedTime));
                }
            }
            foreach (AlarmStats stats in alarmStatsList)
                stats.CumulativePCT = workingTime > 0 ? Math.Round(stats.WorkingCumulativeTime * 100 / workingTime, 2) : 0;
        }

        static double Overlap(double from, double to, double otherFrom, double otherTo)
        {
            return Math.Max(0, Math.Min(to, otherTo) - Math.Max(from, otherFrom));
        }

        /// <summary>
        /// Each named text object must exist in the report layout, or setting its Text throws.
        /// </summary>
        void SubstituteObjectStringsWithResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            DateTime from = DateTime.FromOADate(config.ReportStartDate), to = DateTime.FromOADate(config.ReportEndDate);

            (reportObjects[ReportingConstants.AlarmObjAllChartTitle] as TextObject).Text = Properties.Resources.resAlarmsAllChartTitle;
            (reportObjects[ReportingConstants.AlarmObjYAxisTitle] as TextObject).Text = Properties.Resources.resAlarmChartPCTOfTime;
            (reportObjects[ReportingConstants.AlarmObjRaisedFromName] as TextObject).Text = String.Format(Properties.Resources.resAlarmsRaisedFrom, from, to);
            (reportObjects[ReportingConstants.AlarmObjRaisedToName] as TextObject).Text = String.Format(Properties.Resources.resAlarmsRaisedTo, to);
            (reportObjects[ReportingConstants.AlarmObjNoDataMessage] as TextObject).Text = Properties.Resources.resAlarmsNoDataMessage;
            (reportObjects[ReportingConstants.AlarmObjAlarmName] as TextObject).Text = Properties.Resources.resAlarmNameField;
            (reportObjects[ReportingConstants.AlarmObjAlarmSeverity] as TextObject).Text = Properties.Resources.resAlarmSeverityField;
            (reportObjects[ReportingConstants.AlarmObjAlarmPCTActive] as TextObject).Text = Properties.Resources.resAlarmPCTActiveField;
        }
        void SubstituteObjectStringsWithChineseResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            DateTime from = DateTime.FromOADate(config.ReportStartDate), to = DateTime.FromOADate(config.ReportEndDate);

            (reportObjects[ReportingConstants.AlarmObjAllChartTitle] as TextObject).Text = Properties.Resources.resAlarmsAllChartTitleZHCN;
            (reportObjects[ReportingConstants.AlarmObjYAxisTitle] as TextObject).Text = Properties.Resources.resAlarmChartPCTOfTimeZHCN;
            (reportObjects[ReportingConstants.AlarmObjRaisedFromName] as TextObject).Text = String.Format(Properties.Resources.resAlarmsRaisedFromZHCN, from, to);
            (reportObjects[ReportingConstants.AlarmObjRaisedToName] as TextObject).Text = String.Format(Properties.Resources.resAlarmsRaisedToZHCN, to);
            (reportObjects[ReportingConstants.AlarmObjNoDataMessage] as TextObject).Text = Properties.Resources.resAlarmsNoDataMessageZHCN;
            (reportObjects[ReportingConstants.AlarmObjAlarmName] as TextObject).Text = Properties.Resources.resAlarmNameFieldZHCN;
            (reportObjects[ReportingConstants.AlarmObjAlarmSeverity] as TextObject).Text = Properties.Resources.resAlarmSeverityFieldZHCN;
            (reportObjects[ReportingConstants.AlarmObjAlarmPCTActive] as TextObject).Text = Properties.Resources.resAlarmPCTActiveFieldZHCN;
        }
    }
}
