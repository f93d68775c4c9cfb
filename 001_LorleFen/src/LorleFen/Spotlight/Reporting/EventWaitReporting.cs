/*
 * Builds the single Spotlight Activity Waits report from an XML scrape file. GenerateReports reads
 * the values of the EventWaitsChart virtual control into waitsDataList. DoReport writes those rows
 * to the trace file, binds the list as the report's data source, sets the filter and swaps the
 * report's labels for resource strings picked by language. ApplyFilter reloads the data and shows
 * frmStandardReportingFilter, seeded with the distinct series names and the stored settings; on OK
 * it keeps the new settings and rewrites the report's record selection formula. The filter
 * settings live in a static field, so every instance of this class shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quest.SoX.Reporting;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using System.Xml.Linq;

namespace LorleFen.Spotlight.Reporting
{
    [ReportMatch("SpotlightActivityWaits")]
    [Generator("ActivityWaits")]
    class EventWaitReporting : ReportGenerator, IFilterProvider
    {
        /// <summary>
        /// Language tag from the configuration; only the exact, case-sensitive text zh-CN selects
        /// the Chinese strings, and any other value, null included, gives the default ones.
        /// </summary>
        String langParam;

        /// <summary>
        /// Rows from the most recent LoadWaitsFromXml; the list is bound directly as the report's
        /// data source and feeds the top-N ranking.
        /// </summary>
        List<Waits> waitsDataList = new List<Waits>();

        public EventWaitReporting(ReportConfiguration config) : base(config)
        {
            // traceFile is not declared in this class; DoReport writes every loaded row to it.
            traceFile = ReportingTraceManager.GetTraceFileByName(config.ReportTraceProperties.TraceFilename);
            this.langParam = config.LanguageParam;
        }

        public override void GenerateReports()
        {
            LoadWaitsFromXml(GetInputFileName());
        }

        public override int GetReportCount()
        {
            // There is always one report, so DoReport and GetReportName ignore their index
            // argument.
            return 1;
        }

        public override void DoReport(CrystalDecisions.CrystalReports.Engine.ReportDocument reportToPopulate, int i)
        {
            traceFile.AddMessage("Waits");
            traceFile.AddMessage("=======");
            foreach (var w in waitsDataList)
            {
                traceFile.AddMessage("Wait Name:" + w.SeriesName + " Wait DateTime:" + w.DateTimeValue + " Wait Value:" + w.WaitValue);
            }

            reportToPopulate.SetDataSource(waitsDataList);
            // Every call resets the shared filter to Top N with the constant count, so settings
            // chosen earlier in ApplyFilter last only until the next DoReport.
            currentFilter.TopNCount = ReportingConstants.TOP_N_Filter_EventWaits;
            currentFilter.Type = FilterStyle.TopNValues;
            ApplyCurrentFilterSettingsToReport(reportToPopulate);
            
            if (this.langParam == "zh-CN")

                SubstituteObjectStringsWithChineseResource(reportToPopulate);
            else
                SubstituteObjectStringsWithResource(reportToPopulate);
        }

        public override string GetReportName(int i)
        {
            return "Spotlight Activity Waits";
        }

        /// <summary>
        /// Static, so one filter state is shared by all instances and outlives any single dialog.
        /// </summary>
        static FilterSettings currentFilter = new FilterSettings();

        public bool ApplyFilter(ReportDocument report, string reportName)
        {
            bool retValue = false;

            frmStandardReportingFilter fsr = new frmStandardReportingFilter("Event Waits");
            // Reloads the input file so the dialog lists the series now present; this replaces
            // waitsDataList.
            this.GenerateReports();
            // Distinct keeps each series name once, in the order it first appears in the file.
            fsr.FilterList = (from waitsItem in this.waitsDataList select waitsItem.SeriesName).Distinct();
            // Must come after FilterList: that setter fixes the spinner's maximum and checks every
            // name, and this call then narrows the checks to the stored names and sets a count,
            // which is accepted only within that maximum.
            fsr.CurrentFilterSettings = currentFilter;
            if (fsr.ShowDialog() == DialogResult.OK)
            {
                currentFilter = fsr.CurrentFilterSettings;
                this.ApplyCurrentFilterSettingsToReport(report);
                retValue = true;
            }
            // Under Mono a dialog left to the finalizer (and the warning box it owns) lays out its
            // owner while the program exits, which then fails.
            fsr.Dispose();
            // True only when the user confirmed with OK; on Cancel the report and stored filter
            // are unchanged.
            return retValue;
        }

        private void ApplyCurrentFilterSettingsToReport(ReportDocument report)
        {
            StringBuilder sb = new StringBuilder();
            int cnt = 0;
            switch (currentFilter.Type)
            {
                // An empty formula selects every record.
                case FilterStyle.None:
                    report.RecordSelectionFormula = "";
                    break;
                case FilterStyle.Selected:
                    sb.Append("{Quest_SoX_Reporting_Waits.SeriesName} in [");
                    int filterCount = currentFilter.Details.Count();
                    cnt = 0;
                    foreach (string filterItem in currentFilter.Details)
                    {
                        // Null names become empty strings, and embedded double quotes are doubled
                        // so the name stays one string literal, e.g. a"b becomes "a""b".
                        sb.AppendFormat("\"{0}\"", (filterItem ?? "").Replace("\"", "\"\""));
                        // A comma follows every item except the last, and the bracket closes the
                        // list after the loop, so items A and B give in ["A","B"] and no items in [].
                        sb.Append((cnt++ < filterCount - 1) ? "," : "");
                    }
                    sb.Append("]");
                    report.RecordSelectionFormula = sb.ToString();
                    break;
                // Handles TopNValues and any other style that is not None or Selected.
                default:
                    // Sums WaitValue per series name, e.g. rows A=3, B=5, A=4 give A=7 and B=5,
                    // and the next query lists names by that sum, largest first.
                    var waitsGrouped = from waitData in this.waitsDataList
                                       group waitData by waitData.SeriesName into grp
                                       select new SummedSeries<string, double>(grp.Key, grp.Sum(waitData => waitData.WaitValue));
                    var topWaits = (from summedItem in waitsGrouped orderby summedItem.SeriesSum descending select summedItem.SeriesName);
                    if (topWaits.Count() != 0)
                    {
                        decimal topNWaitCount = currentFilter.TopNCount;
                        sb.Append("{Quest_SoX_Reporting_Waits.SeriesName} in [");
                        cnt = 0;
                        foreach (string topWaitItem in topWaits)
                        {
                            sb.AppendFormat("\"{0}\"", (topWaitItem ?? "").Replace("\"", "\"\""));
                            cnt++;
                            // The list closes at whichever limit comes first. With names A, B, C
                            // and a count of 2: after A, 1<3 and 1<=1 add a comma; after B, 2<=1
                            // fails, so it closes as ["A","B"]. A count of zero or less still
                            // lists the first name.
                            if (cnt < topWaits.Count() && cnt <= topNWaitCount - 1)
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
                        // No loaded rows means nothing to rank, so all records are shown.
                        report.RecordSelectionFormula = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// Refills the list with one Waits row for each Value element of each Serie under the
        /// VirtualControl named EventWaitsChart, and takes the series name from the Name attribute
        /// of the Serie.
        /// </summary>
        private void LoadWaitsFromXml(string fileName)
        {
            String vcName = "EventWaitsChart";

            // Load the XML input file...
            XDocument xDoc = XDocument.Load(fileName ?? "");
            XNamespace dataNS = "http://quest.com/SpotlightScrapeData.xsd";

            XElement xRoot = xDoc.Element(dataNS + "SpotlightResultSet");

            // Select the Virtual Control that we want
            var vcNode = from vc in xRoot.Descendants(dataNS + "VirtualControl") where vc.Attribute("Name").Value == vcName select vc;

            // Select all the graphs in the desired virtual control element
            var xmlGraphs = from series in vcNode.Descendants(dataNS + "Series") select series;
            // Collects Serie elements at any depth under every VirtualControl with the wanted
            // name, so several matching controls are merged.
            var xmlSerie = from s in vcNode.Descendants(dataNS + "Serie") select s;

            this.waitsDataList.Clear();
            int graphIndex = 0;
            // Progress runs from 0 to GraphCount-1 out of GraphCount, since the index is passed
            // before it is incremented.
            int GraphCount = xmlSerie.Count();

            foreach (var Series in xmlSerie)
            {
                UpdateProgress(graphIndex++, GraphCount);
                var waits = from values in Series.Descendants(dataNS + "Value")
                                 select new Waits
                                 {
                                     // Each row repeats its Serie's Name attribute, which the
                                     // grouping and the filter formulas match on.
                                     SeriesName = Series.Attribute("Name").Value,
                                     DateTimeValue = DateTime.Parse((string)values.Attribute("Date")),
                                     WaitValue = SafeDoubleConvert(values.Value, 0)
                                 };
                // ToList runs the query now, adding this series' rows before moving to the next.
                this.waitsDataList.AddRange(waits.ToList());

            } // end of each Series to process the data
        }

        double SafeDoubleConvert(string s, double defaultValue)
        {
            // Null, empty or the literal text xsi:nil yield the default, which is 0 at the only
            // call; other non-numeric text makes double.Parse throw, and the invariant culture
            // always reads a dot as the decimal mark.
            if (String.IsNullOrEmpty(s) || s.Equals("xsi:nil"))
                return defaultValue;
            else
                return double.Parse(s,System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Looks up six text objects by name in the report definition and sets each to its
        /// default-language resource string.
        /// </summary>
        void SubstituteObjectStringsWithResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;

            (reportObjects["txtEventWaitsReportTitle"] as TextObject).Text = Properties.Resources.resEventWaitsChartTitle;
            (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resEventWaitsNoDataMsg;
            (reportObjects["txtTopEventWaitsColumnHeader"] as TextObject).Text = Properties.Resources.resEventWaitsTopWaitsColHeader;
            (reportObjects["txtEventWaitMedianColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMedianColHeader;
            (reportObjects["txtEventWaitMinColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMinColHeader;
            (reportObjects["txtEventWaitMaxColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMaxColHeader;
        }
        /// <summary>
        /// Sets the same six text objects as the default version, but from the ZHCN resource
        /// strings.
        /// </summary>
        void SubstituteObjectStringsWithChineseResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            (reportObjects["txtEventWaitsReportTitle"] as TextObject).Text = Properties.Resources.resEventWaitsChartTitleZHCN;
            (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resEventWaitsNoDataMsgZHCN;
            (reportObjects["txtTopEventWaitsColumnHeader"] as TextObject).Text = Properties.Resources.resEventWaitsTopWaitsColHeaderZHCN;
            (reportObjects["txtEventWaitMedianColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMedianColHeaderZHCN;
            (reportObjects["txtEventWaitMinColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMinColHeaderZHCN;
            (reportObjects["txtEventWaitMaxColumnName"] as TextObject).Text = Properties.Resources.resEventWaitsMaxColHeaderZHCN;
        }
    }
}
