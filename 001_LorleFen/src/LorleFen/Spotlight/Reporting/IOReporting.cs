/*
 * Builds four chart reports from one XML input file by turning each value under a named chart into
 * a record holding a series name, a timestamp and a number. GenerateReports fills the four lists,
 * and DoReport reads whatever they hold, so they stay empty unless loading has run first. DoReport
 * then writes the chosen list to the trace file, sets a top-N filter on the shared static
 * settings, writes a selection formula over the series ranked by summed value, binds the list and
 * swaps the report's text objects for English or Chinese resource strings. ApplyFilter reloads the
 * data, shows a filter dialog and, on OK, stores the chosen settings and rewrites the formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quest.SoX.Reporting;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using LorleFen.Spotlight.Reporting.Properties;
using System.Globalization;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// The four names here are the same strings used as keys in currentFilters and compared against
    /// reportName in ApplyFilter.
    /// </summary>
    [ReportMatch("SpotlightIOThroughputRequests")]
    [ReportMatch("SpotlightIOLatency")]
    [ReportMatch("SpotlightIOTotalServiceTimes")]
    [ReportMatch("SpotlightIOThroughputTransferRates")]
    [Generator("IOSummary,IOTablespace,IODatafile,IOSegment")]
    class IOReporting : ReportGenerator, IFilterProvider
    {
        /// <summary>
        /// Each of these four lists is filled only by its own loader, which clears it first, so a
        /// reload replaces its contents instead of adding duplicate records.
        /// </summary>
        private List<IOServiceTimes> IOServiceTimesDataList = new List<IOServiceTimes>();
        private List<IOLatencyTimes> IOLatencyTimesDataList = new List<IOLatencyTimes>();
        private List<IOThroughputTransferRates> IOThroughputTransferRatesDataList = new List<IOThroughputTransferRates>();
        private List<IOTotalServiceTimes> IOTotalServiceTimesDataList = new List<IOTotalServiceTimes>();
        /// <summary>
        /// Only the exact, case-sensitive value "zh-CN" selects the Chinese strings in DoReport;
        /// any other value, null included, gets the default resources.
        /// </summary>
        string langParam;
        /// <summary>
        /// Static, so one entry per report is shared by every instance of this class. DoReport
        /// changes the stored object's count and type in place, and ApplyFilter replaces the whole
        /// object with the dialog's settings.
        /// </summary>
        static Dictionary<string, FilterSettings> currentFilters =
            new Dictionary<string, FilterSettings>()
        {
            { "SpotlightIOThroughputRequests", new FilterSettings() },
            { "SpotlightIOLatency", new FilterSettings() },
            { "SpotlightIOTotalServiceTimes", new FilterSettings() },
            { "SpotlightIOThroughputTransferRates", new FilterSettings() }
        };

        /// <summary>
        /// The trace file is looked up once by the name in the configuration, and DoReport writes
        /// its per-record lines to it.
        /// </summary>
        public IOReporting(ReportConfiguration config)
            : base(config)
        {
            traceFile = ReportingTraceManager.GetTraceFileByName(config.ReportTraceProperties.TraceFilename);
            langParam = config.LanguageParam;
        }

        /// <summary>
        /// The count of four matches the cases 0 to 3 handled in DoReport and GetReportName.
        /// </summary>
        public override int GetReportCount()
        {
            return 4;
        }

        public override void DoReport(ReportDocument reportToPopulate, int i)
        {
            // An index outside 0 to 3 matches no case, so no data source or formula is set, but
            // the string substitution after the switch still runs based on the report's Name.
            switch (i)
            {
                case 0:
                    traceFile.AddMessage("IOServiceTime");
                    traceFile.AddMessage("=======");
                    // One trace line per record, for example "Series Name:db1 DateTime:...
                    // Value:2.5", written in list order before any filter applies.
                    foreach (IOServiceTimes IOServiceTimeData in IOServiceTimesDataList)
                        traceFile.AddMessage("Series Name:" + IOServiceTimeData.SeriesName + " DateTime:" + IOServiceTimeData.DateTimeValue.ToString() + " Value:" + IOServiceTimeData.IOValue.ToString());
                    // Each call resets the shared entry to top-N with the constant count, so a
                    // "Selected" choice stored by ApplyFilter holds only until the next DoReport
                    // for this report.
                    currentFilters["SpotlightIOThroughputRequests"].TopNCount = ReportingConstants.TOP_N_Filter_IOThroughputRequests;
                    currentFilters["SpotlightIOThroughputRequests"].Type = FilterStyle.TopNValues;
                    // The field string must name the series-name field as the report knows it; the
                    // ranked names come from the list's current contents.
                    ApplyCurrentFilterSettingsToReport(reportToPopulate, "Quest_SoX_Reporting_IOServiceTimes.SeriesName", GetOrderedListOfServiceTimes(), currentFilters["SpotlightIOThroughputRequests"]);
                    reportToPopulate.SetDataSource(IOServiceTimesDataList);
                    break;
                case 1:
                    // Same steps as case 0, here for the latency list and its own filter entry and
                    // field name.
                    traceFile.AddMessage("IOLatencyTimes");
                    traceFile.AddMessage("=======");
                    foreach (IOLatencyTimes IOLatencyTimeData in IOLatencyTimesDataList)
                        traceFile.AddMessage("Series Name:" + IOLatencyTimeData.SeriesName + " DateTime:" + IOLatencyTimeData.DateTimeValue.ToString() + " Value:" + IOLatencyTimeData.IOLatencyValue.ToString());
                    currentFilters["SpotlightIOLatency"].TopNCount = ReportingConstants.TOP_N_Filter_IOLatency;
                    currentFilters["SpotlightIOLatency"].Type = FilterStyle.TopNValues;
                    ApplyCurrentFilterSettingsToReport(reportToPopulate, "Quest_SoX_Reporting_IOLatencyTimes.SeriesName", GetOrderedListOfLatencyTimes(), currentFilters["SpotlightIOLatency"]);
                    reportToPopulate.SetDataSource(IOLatencyTimesDataList);
                    break;
                case 2:
                    // Same steps as case 0, here for the transfer-rate list and its own filter
                    // entry and field name.
                    traceFile.AddMessage("IOThroughputTransferRates");
                    traceFile.AddMessage("=======");
                    foreach (IOThroughputTransferRates IOThroughputTransferRatesData in IOThroughputTransferRatesDataList)
                        traceFile.AddMessage("Series Name:" + IOThroughputTransferRatesData.SeriesName + " DateTime:" + IOThroughputTransferRatesData.DateTimeValue.ToString() + " Value:" + IOThroughputTransferRatesData.IOThroughputTransferValue.ToString());
                    currentFilters["SpotlightIOThroughputTransferRates"].TopNCount = ReportingConstants.TOP_N_Filter_IOThroughputTransferRates;
                    currentFilters["SpotlightIOThroughputTransferRates"].Type = FilterStyle.TopNValues;
                    ApplyCurrentFilterSettingsToReport(reportToPopulate, "Quest_SoX_Reporting_IOThroughputTransferRates.SeriesName", GetOrderedListOfIOThroughputTransferRates(), currentFilters["SpotlightIOThroughputTransferRates"]);
                    reportToPopulate.SetDataSource(IOThroughputTransferRatesDataList);
                    break;
                case 3:
                    // Same steps as case 0, here for the total service time list and its own
                    // filter entry and field name.
                    traceFile.AddMessage("IOTotalServiceTimes");
                    traceFile.AddMessage("=======");
                    foreach (IOTotalServiceTimes IOTotalServiceTimesData in IOTotalServiceTimesDataList)
                        traceFile.AddMessage("Series Name:" + IOTotalServiceTimesData.SeriesName + " DateTime:" + IOTotalServiceTimesData.DateTimeValue.ToString() + " Value:" + IOTotalServiceTimesData.IOTotalServiceValue.ToString());
                    currentFilters["SpotlightIOTotalServiceTimes"].TopNCount = ReportingConstants.TOP_N_Filter_IOTotalServiceTimes;
                    currentFilters["SpotlightIOTotalServiceTimes"].Type = FilterStyle.TopNValues;
                    ApplyCurrentFilterSettingsToReport(reportToPopulate, "Quest_SoX_Reporting_IOTotalServiceTimes.SeriesName", GetOrderedListOfIOTotalServiceTimes(), currentFilters["SpotlightIOTotalServiceTimes"]);
                    reportToPopulate.SetDataSource(IOTotalServiceTimesDataList);
                    break;
            }
            // Substitution runs after the data source is set and picks its set of text objects by
            // the report's Name, not by the index i.
            if (langParam == "zh-CN")
            {
                SubstituteObjectStringsWithChineseResource(reportToPopulate);
            }
            else
            {
                SubstituteObjectStringsWithResource(reportToPopulate);
            }
        }

        /// <summary>
        /// These display names are the same four strings the two substitution methods compare
        /// against a report's Name; any other index gives null.
        /// </summary>
        public override string GetReportName(int i)
        {
            switch (i)
            {
                case 0:
                    return "Spotlight IO Throughput Requests";
                case 1:
                    return "Spotlight IO Latency";
                case 2:
                    return "Spotlight IO Throughput Transfer Rates";
                case 3:
                    return "Spotlight IO Total Service Times";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each loader re-reads and re-parses the input file on its own and refills its list.
        /// </summary>
        public override void GenerateReports()
        {
            // The four loaders are independent of one another, so their order changes only the
            // order of progress updates, not the data.
            LoadIOServiceTimeDataFromXML();
            LoadIOLatencyDataFromXML();
            LoadIOThroughputTransferRateDataFromXML();
            LoadIOTotalServiceTimesRateDataFromXML();
        }

        private XDocument LoadInputDocument()
        {
            // A null resolver means no external resources are fetched while parsing, DTD content
            // is processed instead of making the reader throw, and whitespace-only text nodes are
            // dropped.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true };
            // XDocument.Load reads the whole input before the using block disposes the reader, so
            // the returned document stays usable afterwards.
            using (XmlReader reader = XmlReader.Create(GetInputFileName(), settings))
            {
                return XDocument.Load(reader);
            }
        }

        private void LoadIOServiceTimeDataFromXML()
        {
            // Walks SpotlightResultSet, then any VirtualControl named "ServiceTimeChart", then
            // Metric elements named "Wait type", then Series, Serie and finally Value elements,
            // all matched at any depth.
            XDocument document = LoadInputDocument();
            XNamespace ns = "http://quest.com/SpotlightScrapeData.xsd";
            // If the root element is missing, rootElement is null and the Descendants call on the
            // next line throws a NullReferenceException.
            XElement rootElement = document.Element(ns + "SpotlightResultSet");
            // A VirtualControl without a Name attribute makes Attribute return null, so reading
            // Value throws while the query runs.
            var parent = from control in rootElement.Descendants(ns + "VirtualControl") where control.Attribute("Name").Value == "ServiceTimeChart" select control;
            var metric = from metrics in parent.Descendants(ns + "Metric") where metrics.Attribute("Name").Value == "Wait type" select metrics;
            var Series = from series in metric.Descendants(ns + "Series") select series;
            var Serie = from s in Series.Descendants(ns + "Serie") select s;
            // Cleared before filling, so repeated calls, such as those from ApplyFilter, do not
            // duplicate records.
            IOServiceTimesDataList.Clear();
            int completed = 0;
            // The query is lazy, so Count walks the document once and the foreach walks it again.
            int total = Serie.Count();

            foreach (var serie in Serie)
            {
                // The post-increment passes the old value, so with three series the progress calls
                // get 0, 1 and 2, each out of 3, before that series is read.
                UpdateProgress(completed++, total);
                // Each Value becomes one record; a missing Date attribute casts to null and makes
                // DateTime.Parse throw, and the date is read with the current culture.
                var result = from values in serie.Descendants(ns + "Value")
                    select new IOServiceTimes
                    {
                        // Every record takes its name from the enclosing Serie, not from the Value
                        // element itself.
                        SeriesName = serie.Attribute("Name").Value,
                        DateTimeValue = DateTime.Parse((string)values.Attribute("Date")),
                        IOValue = SafeDoubleConvert(values.Value, 0.0)};

                // ToList runs the per-series query at once, so any parse error surfaces here and
                // stops the load part-way.
                IOServiceTimesDataList.AddRange(result.ToList());
            }
        }

        private void LoadIOLatencyDataFromXML()
        {
            // Same walk as the service time loader, but under the control named "PhysicalIOChart"
            // with the "Wait type" metric.
            XDocument document = LoadInputDocument();
            XNamespace ns = "http://quest.com/SpotlightScrapeData.xsd";
            XElement rootElement = document.Element(ns + "SpotlightResultSet");
            var parent = from control in rootElement.Descendants(ns + "VirtualControl") where control.Attribute("Name").Value == "PhysicalIOChart" select control;
            var metric = from metrics in parent.Descendants(ns + "Metric") where metrics.Attribute("Name").Value == "Wait type" select metrics;
            var Series = from series in metric.Descendants(ns + "Series") select series;
            var Serie = from s in Series.Descendants(ns + "Serie") select s;
            // Clearing first keeps reloads from stacking duplicate latency records.
            IOLatencyTimesDataList.Clear();
            int completed = 0;
            int total = Serie.Count();

            foreach (var serie in Serie)
            {
                UpdateProgress(completed++, total);
                var result = from values in serie.Descendants(ns + "Value")
                             select new IOLatencyTimes
                             {
                                 SeriesName = serie.Attribute("Name").Value,
                                 DateTimeValue = DateTime.Parse((string)values.Attribute("Date")),
                                 IOLatencyValue = SafeDoubleConvert(values.Value, 0.0)
                             };

                IOLatencyTimesDataList.AddRange(result.ToList());
            }
        }

        private void LoadIOThroughputTransferRateDataFromXML()
        {
            // Same walk as the other loaders, but under "ServiceTimeTopDatafilesChart" and a
            // metric named "Function" instead of "Wait type".
            XDocument document = LoadInputDocument();
            XNamespace ns = "http://quest.com/SpotlightScrapeData.xsd";
            XElement rootElement = document.Element(ns + "SpotlightResultSet");
            var parent = from control in rootElement.Descendants(ns + "VirtualControl") where control.Attribute("Name").Value == "ServiceTimeTopDatafilesChart" select control;
            var metric = from metrics in parent.Descendants(ns + "Metric") where metrics.Attribute("Name").Value == "Function" select metrics;
            var Series = from series in metric.Descendants(ns + "Series") select series;
            var Serie = from s in Series.Descendants(ns + "Serie") select s;
            // Clearing first keeps reloads from stacking duplicate transfer-rate records.
            IOThroughputTransferRatesDataList.Clear();
            int completed = 0;
            int total = Serie.Count();

            foreach (var serie in Serie)
            {
                UpdateProgress(completed++, total);
                var result = from values in serie.Descendants(ns + "Value")
                             select new IOThroughputTransferRates
                             {
                                 SeriesName = serie.Attribute("Name").Value,
                                 DateTimeValue = DateTime.Parse((string)values.Attribute("Date")),
                                 IOThroughputTransferValue = SafeDoubleConvert(values.Value, 0.0)
                             };

                IOThroughputTransferRatesDataList.AddRange(result.ToList());
            }
        }

        private void LoadIOTotalServiceTimesRateDataFromXML()
        {
            // Same walk as the other loaders, under "PhysicalIOTopDatafilesChart" with the "Wait
            // type" metric.
            XDocument document = LoadInputDocument();
            XNamespace ns = "http://quest.com/SpotlightScrapeData.xsd";
            XElement rootElement = document.Element(ns + "SpotlightResultSet");
            var parent = from control in rootElement.Descendants(ns + "VirtualControl") where control.Attribute("Name").Value == "PhysicalIOTopDatafilesChart" select control;
            var metric = from metrics in parent.Descendants(ns + "Metric") where metrics.Attribute("Name").Value == "Wait type" select metrics;
            var Series = from series in metric.Descendants(ns + "Series") select series;
            var Serie = from s in Series.Descendants(ns + "Serie") select s;
            // Clearing first keeps reloads from stacking duplicate total service time records.
            IOTotalServiceTimesDataList.Clear();
            int completed = 0;
            int total = Serie.Count();

            foreach (var serie in Serie)
            {
                UpdateProgress(completed++, total);
                var result = from values in serie.Descendants(ns + "Value")
                             select new IOTotalServiceTimes
                             {
                                 SeriesName = serie.Attribute("Name").Value,
                                 DateTimeValue = DateTime.Parse((string)values.Attribute("Date")),
                                 IOTotalServiceValue = SafeDoubleConvert(values.Value, 0.0)
                             };

                IOTotalServiceTimesDataList.AddRange(result.ToList());
            }
        }

        /// <summary>
        /// Null, empty or the literal text "xsi:nil" gives the default, so "" turns into 0.0. Other
        /// text is parsed with the invariant culture, so "12.5" gives 12.5 on any machine, and
        /// non-numeric text throws a FormatException.
        /// </summary>
        double SafeDoubleConvert(string s, double defaultValue)
        {
            if (String.IsNullOrEmpty(s) || s.Equals("xsi:nil"))
                return defaultValue;
            return Double.Parse(s, CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Sets the report's record selection formula so that only the named series are shown; an
        /// empty formula selects all records.
        /// </summary>
        private void ApplyCurrentFilterSettingsToReport(ReportDocument report, string seriesNameField, IEnumerable<string> orderedlist, FilterSettings currentFilter)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;

            // "None" clears the formula, "Selected" lists the names the user picked, and every
            // other style, top-N included, takes the leading names of the ranked list.
            switch (currentFilter.Type)
            {
                case FilterStyle.None:
                    report.RecordSelectionFormula = "";
                    break;
                case FilterStyle.Selected:
                    sb.Append("{" + seriesNameField + "} in [");
                    // Counting Details first lets the loop know which name is last, so it can
                    // leave out the comma after it.
                    int num = currentFilter.Details.Count();
                    i = 0;
                    foreach (string s in currentFilter.Details)
                    {
                        sb.AppendFormat("\"{0}\"", s);
                        // A comma goes after every name but the last, and the closing bracket
                        // after the loop. For Details holding "a" and "b", this gives {F} in
                        // ["a","b"], and for no names {F} in [].
                        sb.Append(i++ < num - 1 ? "," : "");
                    }
                    sb.Append("]");
                    report.RecordSelectionFormula = sb.ToString();
                    break;
                default:
                    // The list is a lazy query that groups and sorts again each time it is
                    // enumerated, here and in each loop check.
                    if (orderedlist.Count() > 0)
                    {
                        // Together with i, count decides when the list is closed with "]" and the
                        // loop stops.
                        decimal count = currentFilter.TopNCount;
                        sb.Append("{" + seriesNameField + "} in [");
                        i = 0;
                        foreach (string s in orderedlist)
                        {
                            sb.AppendFormat("\"{0}\"", s);
                            i++;
                            // With ranked names A to F and a count of 5, this yields {F} in
                            // ["A","B","C","D","E"]; with only two names it closes after the
                            // second. A count of 0 or less still keeps the first name, since the
                            // check fails only after one name is written.
                            if (i < orderedlist.Count() && i < count)
                                sb.Append(",");
                            else
                            {
                                sb.Append("]");
                                break;
                            }
                        }
                        report.RecordSelectionFormula = sb.ToString();
                    }
                    else
                    {
                        // With no data there is nothing to rank, so the formula is cleared and all
                        // records show.
                        report.RecordSelectionFormula = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// Sums each series' values and orders the names by that sum, largest first: A with 1 and 2
        /// sums to 3 and B with 5 sums to 5, giving B then A. Ties keep the order in which the
        /// series first appear, and the lazy query reflects the list as it is when enumerated.
        /// </summary>
        private IEnumerable<string> GetOrderedListOfServiceTimes()
        {
            var groupedData = from IOServiceTimeData in IOServiceTimesDataList group IOServiceTimeData by IOServiceTimeData.SeriesName into grp select new { SeriesName = grp.Key, SeriesSum = grp.Sum(IOServiceTimeData => IOServiceTimeData.IOValue) };
            var list = from summedItem in groupedData orderby summedItem.SeriesSum descending select summedItem.SeriesName;
            return list;
        }

        /// <summary>
        /// Same ranking as for service times, summing the latency values.
        /// </summary>
        private IEnumerable<string> GetOrderedListOfLatencyTimes()
        {
            var groupedData = from IOLatencyTimeData in IOLatencyTimesDataList group IOLatencyTimeData by IOLatencyTimeData.SeriesName into grp select new { SeriesName = grp.Key, SeriesSum = grp.Sum(IOLatencyTimeData => IOLatencyTimeData.IOLatencyValue) };
            var list = from summedItem in groupedData orderby summedItem.SeriesSum descending select summedItem.SeriesName;
            return list;
        }

        /// <summary>
        /// Same ranking as for service times, summing the transfer values.
        /// </summary>
        private IEnumerable<string> GetOrderedListOfIOThroughputTransferRates()
        {
            var groupedData = from IOThroughputTransferRatesData in IOThroughputTransferRatesDataList group IOThroughputTransferRatesData by IOThroughputTransferRatesData.SeriesName into grp select new { SeriesName = grp.Key, SeriesSum = grp.Sum(IOThroughputTransferRatesData => IOThroughputTransferRatesData.IOThroughputTransferValue) };
            var list = from summedItem in groupedData orderby summedItem.SeriesSum descending select summedItem.SeriesName;
            return list;
        }

        /// <summary>
        /// Same ranking as for service times, summing the total service values.
        /// </summary>
        private IEnumerable<string> GetOrderedListOfIOTotalServiceTimes()
        {
            var groupedData = from IOTotalServiceTimesData in IOTotalServiceTimesDataList group IOTotalServiceTimesData by IOTotalServiceTimesData.SeriesName into grp select new { SeriesName = grp.Key, SeriesSum = grp.Sum(IOTotalServiceTimesData => IOTotalServiceTimesData.IOTotalServiceValue) };
            var list = from summedItem in groupedData orderby summedItem.SeriesSum descending select summedItem.SeriesName;
            return list;
        }


        /// <summary>
        /// Returns true only when the user confirms the dialog; an unknown reportName shows no
        /// dialog and returns false.
        /// </summary>
        public bool ApplyFilter(ReportDocument report, string reportName)
        {
            bool applied = false;

            if (reportName == "SpotlightIOThroughputRequests")
            {
                frmStandardReportingFilter filter = new frmStandardReportingFilter("Spotlight IO Throughput Requests");
                // Reloads all four lists, reading the input file four times, so the dialog offers
                // the names as they are in the file now.
                GenerateReports();
                // Distinct keeps each series name once, in the order it first appears in the list.
                filter.FilterList = (from IOServiceTimeItem in IOServiceTimesDataList select IOServiceTimeItem.SeriesName).Distinct<string>();
                // The dialog receives the same settings object that is stored in the shared
                // dictionary.
                filter.CurrentFilterSettings = currentFilters["SpotlightIOThroughputRequests"];
                if (filter.ShowDialog() == DialogResult.OK)
                {
                    // Storing the returned settings in the static dictionary makes them visible to
                    // every instance and to later calls.
                    currentFilters["SpotlightIOThroughputRequests"] = filter.CurrentFilterSettings;
                    ApplyCurrentFilterSettingsToReport(report, "Quest_SoX_Reporting_IOServiceTimes.SeriesName", GetOrderedListOfServiceTimes(), currentFilters["SpotlightIOThroughputRequests"]);
                    applied = true;
                }
                // The form is disposed whether or not OK was chosen.
                filter.Dispose();
            }
            else if (reportName == "SpotlightIOThroughputTransferRates")
            {
                // Same steps as the first branch, for the transfer-rate list and its own filter
                // entry and field name.
                frmStandardReportingFilter filter = new frmStandardReportingFilter("Spotlight IO Throughput Transfer Rates");
                GenerateReports();
                filter.FilterList = (from IOThroughputTransferRatesData in IOThroughputTransferRatesDataList select IOThroughputTransferRatesData.SeriesName).Distinct<string>();
                filter.CurrentFilterSettings = currentFilters["SpotlightIOThroughputTransferRates"];
                if (filter.ShowDialog() == DialogResult.OK)
                {
                    currentFilters["SpotlightIOThroughputTransferRates"] = filter.CurrentFilterSettings;
                    ApplyCurrentFilterSettingsToReport(report, "Quest_SoX_Reporting_IOThroughputTransferRates.SeriesName", GetOrderedListOfIOThroughputTransferRates(), currentFilters["SpotlightIOThroughputTransferRates"]);
                    applied = true;
                }
                filter.Dispose();
            }
            else if (reportName == "SpotlightIOLatency")
            {
                // Same steps as the first branch, for the latency list and its own filter entry
                // and field name.
                frmStandardReportingFilter filter = new frmStandardReportingFilter("Spotlight IO Latency");
                GenerateReports();
                filter.FilterList = (from IOLatencyData in IOLatencyTimesDataList select IOLatencyData.SeriesName).Distinct<string>();
                filter.CurrentFilterSettings = currentFilters["SpotlightIOLatency"];
                if (filter.ShowDialog() == DialogResult.OK)
                {
                    currentFilters["SpotlightIOLatency"] = filter.CurrentFilterSettings;
                    ApplyCurrentFilterSettingsToReport(report, "Quest_SoX_Reporting_IOLatencyTimes.SeriesName", GetOrderedListOfLatencyTimes(), currentFilters["SpotlightIOLatency"]);
                    applied = true;
                }
                filter.Dispose();
            }
            else if (reportName == "SpotlightIOTotalServiceTimes")
            {
                // Same steps as the first branch, for the total service time list and its own
                // filter entry and field name.
                frmStandardReportingFilter filter = new frmStandardReportingFilter("Spotlight IO Total Service Times");
                GenerateReports();
                filter.FilterList = (from IOTotalServiceTimesData in IOTotalServiceTimesDataList select IOTotalServiceTimesData.SeriesName).Distinct<string>();
                filter.CurrentFilterSettings = currentFilters["SpotlightIOTotalServiceTimes"];
                if (filter.ShowDialog() == DialogResult.OK)
                {
                    currentFilters["SpotlightIOTotalServiceTimes"] = filter.CurrentFilterSettings;
                    ApplyCurrentFilterSettingsToReport(report, "Quest_SoX_Reporting_IOTotalServiceTimes.SeriesName", GetOrderedListOfIOTotalServiceTimes(), currentFilters["SpotlightIOTotalServiceTimes"]);
                    applied = true;
                }
                filter.Dispose();
            }
            return applied;
        }
        /// <summary>
        /// Each object name must exist in the report and be a text object; otherwise the "as" cast
        /// yields null and setting Text throws a NullReferenceException.
        /// </summary>
        private void SubstituteObjectStringsWithResource(ReportDocument reportToPopulate)
        {
            //Determine which report we are populating
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            // Report names are compared exactly; a name that matches none of the four branches
            // leaves the report's strings unchanged.
            if (reportToPopulate.Name == "Spotlight IO Latency")
            {
                (reportObjects["txtIOLatencyReportTitle"] as TextObject).Text = Resources.resIOLatencyReportTitle;
                (reportObjects["txtIOLatencyNoDataMessage"] as TextObject).Text = Resources.resIOLatencyNoDataMessage;
                (reportObjects["txtIOLatencyTop5LatencyColHeader"] as TextObject).Text = Resources.resIOLatencyTop5LatencyColHeader;
                (reportObjects["txtIOLatencyMedianColHeader"] as TextObject).Text = Resources.resIOLatencyMedianColHeader;
                (reportObjects["txtIOLatencyMinColHeader"] as TextObject).Text = Resources.resIOLatencyMinColHeader;
                (reportObjects["txtIOLatencyMaxColHeader"] as TextObject).Text = Resources.resIOLatencyMaxColHeader;
            }
            else if (reportToPopulate.Name == "Spotlight IO Throughput Requests")
            {
                (reportObjects["txtIOThroughputReqReportTitle"] as TextObject).Text = Resources.resIOThroughputReqReportTitle;
                (reportObjects["txtIOThroughputReqNoDataMessage"] as TextObject).Text = Resources.resIOThroughputReqNoDataMessage;
                (reportObjects["txtIOThroughputReqTop5ThroughputColHeader"] as TextObject).Text = Resources.resIOThroughputReqTop5ThroughputColHeader;
                (reportObjects["txtIOThroughputReqMedianColHeader"] as TextObject).Text = Resources.resIOThroughputReqMedianThroughputColHeader;
                (reportObjects["txtIOThroughputReqMinColHeader"] as TextObject).Text = Resources.resIOThroughputReqMinColHeader;
                (reportObjects["txtIOThroughputReqMaxColHeader"] as TextObject).Text = Resources.resIOThroughputReqMaxColHeader;
            }
            else if (reportToPopulate.Name == "Spotlight IO Throughput Transfer Rates")
            {
                (reportObjects["txtIOThroughputReportTitle"] as TextObject).Text = Resources.resIOThroughputReportTitle;
                (reportObjects["txtIOThroughputNoDataMessage"] as TextObject).Text = Resources.resIOThroughputNoDataMessage;
                (reportObjects["txtIOThroughputTop5ThroughputColHeader"] as TextObject).Text = Resources.resIOThroughputTop5ThroughputColHeader;
                (reportObjects["txtIOThroughputMedianColHeader"] as TextObject).Text = Resources.resIOThroughputMedianColHeader;
                (reportObjects["txtIOThroughputMinColHeader"] as TextObject).Text = Resources.resIOThroughputMinColHeader;
                (reportObjects["txtIOThroughputMaxColHeader"] as TextObject).Text = Resources.resIOThroughputMaxColHeader;
            }
            else if (reportToPopulate.Name == "Spotlight IO Total Service Times")
            {
                (reportObjects["txtIOServiceReportTitle"] as TextObject).Text = Resources.resIOServiceReportTitle;
                (reportObjects["txtIOServiceNoDataMessage"] as TextObject).Text = Resources.resIOServiceNoDataMessage;
                (reportObjects["txtIOServiceColHeader"] as TextObject).Text = Resources.resIOServiceColHeader;
                (reportObjects["txtIOServiceMedianColHeader"] as TextObject).Text = Resources.resIOServiceMedianColHeader;
                (reportObjects["txtIOServiceMinColHeader"] as TextObject).Text = Resources.resIOServiceMinColHeader;
                (reportObjects["txtIOServiceMaxColHeader"] as TextObject).Text = Resources.resIOServiceMaxColHeader;
            }
        }

        /// <summary>
        /// Same object names and branch tests as the default version, filled from the ZHCN resource
        /// strings.
        /// </summary>
        private void SubstituteObjectStringsWithChineseResource(ReportDocument reportToPopulate)
        {
            //Determine which report we are populating
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            if (reportToPopulate.Name == "Spotlight IO Latency")
            {
                (reportObjects["txtIOLatencyReportTitle"] as TextObject).Text = Resources.resIOLatencyReportTitleZHCN;
                (reportObjects["txtIOLatencyNoDataMessage"] as TextObject).Text = Resources.resIOLatencyNoDataMessageZHCN;
                (reportObjects["txtIOLatencyTop5LatencyColHeader"] as TextObject).Text = Resources.resIOLatencyTop5LatencyColHeaderZHCN;
                (reportObjects["txtIOLatencyMedianColHeader"] as TextObject).Text = Resources.resIOLatencyMedianColHeaderZHCN;
                (reportObjects["txtIOLatencyMinColHeader"] as TextObject).Text = Resources.resIOLatencyMinColHeaderZHCN;
                (reportObjects["txtIOLatencyMaxColHeader"] as TextObject).Text = Resources.resIOLatencyMaxColHeaderZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight IO Throughput Requests")
            {
                (reportObjects["txtIOThroughputReqReportTitle"] as TextObject).Text = Resources.resIOThroughputReqReportTitleZHCN;
                (reportObjects["txtIOThroughputReqNoDataMessage"] as TextObject).Text = Resources.resIOThroughputReqNoDataMessageZHCN;
                (reportObjects["txtIOThroughputReqTop5ThroughputColHeader"] as TextObject).Text = Resources.resIOThroughputReqTop5ThroughputColHeaderZHCN;
                (reportObjects["txtIOThroughputReqMedianColHeader"] as TextObject).Text = Resources.resIOThroughputReqMedianThroughputColHeaderZHCN;
                (reportObjects["txtIOThroughputReqMinColHeader"] as TextObject).Text = Resources.resIOThroughputReqMinColHeaderZHCN;
                (reportObjects["txtIOThroughputReqMaxColHeader"] as TextObject).Text = Resources.resIOThroughputReqMaxColHeaderZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight IO Throughput Transfer Rates")
            {
                (reportObjects["txtIOThroughputReportTitle"] as TextObject).Text = Resources.resIOThroughputReportTitleZHCN;
                (reportObjects["txtIOThroughputNoDataMessage"] as TextObject).Text = Resources.resIOThroughputNoDataMessageZHCN;
                (reportObjects["txtIOThroughputTop5ThroughputColHeader"] as TextObject).Text = Resources.resIOThroughputTop5ThroughputColHeaderZHCN;
                (reportObjects["txtIOThroughputMedianColHeader"] as TextObject).Text = Resources.resIOThroughputMedianColHeaderZHCN;
                (reportObjects["txtIOThroughputMinColHeader"] as TextObject).Text = Resources.resIOThroughputMinColHeaderZHCN;
                (reportObjects["txtIOThroughputMaxColHeader"] as TextObject).Text = Resources.resIOThroughputMaxColHeaderZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight IO Total Service Times")
            {
                (reportObjects["txtIOServiceReportTitle"] as TextObject).Text = Resources.resIOServiceReportTitleZHCN;
                (reportObjects["txtIOServiceNoDataMessage"] as TextObject).Text = Resources.resIOServiceNoDataMessageZHCN;
                (reportObjects["txtIOServiceColHeader"] as TextObject).Text = Resources.resIOServiceColHeaderZHCN;
                (reportObjects["txtIOServiceMedianColHeader"] as TextObject).Text = Resources.resIOServiceMedianColHeaderZHCN;
                (reportObjects["txtIOServiceMinColHeader"] as TextObject).Text = Resources.resIOServiceMinColHeaderZHCN;
                (reportObjects["txtIOServiceMaxColHeader"] as TextObject).Text = Resources.resIOServiceMaxColHeaderZHCN;
            }
        }     
    }
}
