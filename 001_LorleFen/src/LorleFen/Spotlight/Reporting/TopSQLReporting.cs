/*
 * Builds four Crystal Reports data sets of top SQL statements, ranked by CPU, buffer gets, disk
 * reads and elapsed time, from a scraped XML result file. GenerateReports must run before
 * DoReport. It parses the input file once per report and reads the matching SQLGrid control's
 * metrics as columns of strings. It then pivots those columns into rows of nullable values and
 * wraps each row in a report-specific record type through reflection. DoReport binds the list
 * chosen by index and replaces the report's text objects with English or Chinese resource strings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Collections;
using System.Globalization;
using Quest.SoX.Reporting;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Reflection;
namespace LorleFen.Spotlight.Reporting
{
    [Generator("SQLResults")]
    internal class TopSQLReporting : ReportGenerator
    {
        /// <summary>
        /// Value the Name attribute of a VirtualControl element must have to be read;
        /// CreateColumnListForReport pairs it with a per-report ReportName.
        /// </summary>
        private static string VirtualControlName = "SQLGrid";

        /// <summary>
        /// One list per report, each refilled by BuildDataset and handed to the report engine as a
        /// data source; each holds the record type that matches its index in DoReport.
        /// </summary>
        private List<TopSQLRecordDiskReads> topSQLByDiskReads = new List<TopSQLRecordDiskReads>();

        private List<TopSQLRecordCPU> topSQLByCPU = new List<TopSQLRecordCPU>();

        private List<TopSQLRecordBufferGets> topSQLByBufferGets = new List<TopSQLRecordBufferGets>();

        private List<TopSQLRecordElapsedTime> topSQLByElapsedTime = new List<TopSQLRecordElapsedTime>();

        /// <summary>
        /// Columns of the report currently being pivoted. CreateDataListFromColumns sets it and
        /// GetColumnData reads it, so the value getters only see the columns of the most recent
        /// non-null load.
        /// </summary>
        private List<SingleColumn> allColumns;

        private string langParam;
        public TopSQLReporting(ReportConfiguration config)
            : base(config)
        {
            // Later compared exactly and case-sensitively with zh-CN in DoReport; any other value,
            // including null, selects the English resources.
            langParam = config.LanguageParam;
        }

        public override int GetReportCount()
        {
            // Must equal the number of distinct cases in DoReport and GetReportName; indices 0 to
            // 3 map to CPU, buffer gets, disk reads and elapsed time.
            return 4;
        }

        /// <summary>
        /// Binds the list for report i as the data source and then localises the report's fixed
        /// text.
        /// </summary>
        public override void DoReport(ReportDocument reportToPopulate, int i)
        {
            // Index order must agree with GetReportName. Any index other than 0, 1 or 2 falls to
            // the elapsed-time list, so 3 and also an out-of-range value such as 7 bind that data.
            switch (i)
            {
                case 0:
                    reportToPopulate.SetDataSource(topSQLByCPU);
                    break;
                case 1:
                    reportToPopulate.SetDataSource(topSQLByBufferGets);
                    break;
                case 2:
                    reportToPopulate.SetDataSource(topSQLByDiskReads);
                    break;
                default:
                    reportToPopulate.SetDataSource(topSQLByElapsedTime);
                    break;
            }

            // Text replacement runs after binding and keys off reportToPopulate.Name, not the
            // index, so a report whose name matches none of the four titles keeps its designer
            // text.
            if (langParam == "zh-CN")
                this.SubstituteObjectStringsWithChineseResource(reportToPopulate);
            else
                this.SubstituteObjectStringsWithResource(reportToPopulate);
        }

        public override string GetReportName(int i)
        {
            // These titles are the same strings that both substitution methods compare against the
            // report's Name, so renaming one requires renaming the others.
            switch (i)
            {
                case 0:
                    return "Spotlight Top SQL by CPU";
                case 1:
                    return "Spotlight Top SQL by Buffer Gets";
                case 2:
                    return "Spotlight Top SQL by Disk Reads";
                default:
                    return "Spotlight Top SQL by Elapsed Time";
            }
        }

        public override void GenerateReports()
        {
            // Until this runs, all four lists are empty and DoReport binds empty data.
            LoadSQLFromXML();
        }

        private void LoadSQLFromXML()
        {
            // Each report name selects a different VirtualControl in the same file, and
            // CreateColumnListForReport reopens and reparses the file on every call.
            // CreateDataListFromColumns must follow it directly because it sets allColumns for the
            // value getters.
            List<SingleColumn> columns = CreateColumnListForReport("tscReportingCPU");
            var topSQLList = CreateDataListFromColumns(columns);
            // The type passed here must have a public constructor taking a NullableTopSQLRecord,
            // and its instances must fit the list they are added to.
            BuildDataset(topSQLList, typeof(TopSQLRecordCPU), topSQLByCPU);

            columns = CreateColumnListForReport("tscReportingLogicalReads");
            topSQLList = CreateDataListFromColumns(columns);
            BuildDataset(topSQLList, typeof(TopSQLRecordBufferGets), topSQLByBufferGets);

            columns = CreateColumnListForReport("tscReportingDiskReads");
            topSQLList = CreateDataListFromColumns(columns);
            BuildDataset(topSQLList, typeof(TopSQLRecordDiskReads), topSQLByDiskReads);

            columns = CreateColumnListForReport("tscReportingElapsedTime");
            topSQLList = CreateDataListFromColumns(columns);
            BuildDataset(topSQLList, typeof(TopSQLRecordElapsedTime), topSQLByElapsedTime);
        }

        /// <summary>
        /// Fills targetList with one targetListType object per input row, built by reflection from
        /// that row. Rows whose constructor throws InvalidOperationException are dropped; every
        /// other failure propagates.
        /// </summary>
        private void BuildDataset(List<NullableTopSQLRecord> inputRows, Type targetListType, System.Collections.IList targetList)
        {
            // Cleared first so a repeated GenerateReports replaces rather than appends; with null
            // input the list ends up empty.
            targetList.Clear();
            if (inputRows != null)
            {
                foreach (NullableTopSQLRecord singleRecord in inputRows)
                {
                    try
                    {
                        Type[] constructorArgumentTypes = new Type[] { typeof(NullableTopSQLRecord) };
                        // Looks up the public instance constructor whose single parameter is
                        // exactly NullableTopSQLRecord; the lookup repeats for every row and finds
                        // the same constructor each time.
                        ConstructorInfo targetConstructorInfo = targetListType.GetConstructor(constructorArgumentTypes);
                        object[] constructorParamValues = new object[] { singleRecord };
                        // Exceptions thrown inside the constructor arrive wrapped in
                        // TargetInvocationException, which is why the catch below inspects
                        // InnerException.
                        object newObject = targetConstructorInfo.Invoke(constructorParamValues);
                        targetList.Add(newObject);
                    }
                    // InvalidOperationExceptions can be thrown when some data are missing.  We don't want to fail if one 
                    // record is missing information, so the exception is consumed.  The whole record is guaranteed to be missing
                    // due to mandatory fields being null.  This means an incomplete row will not exist in the final dataset.
                    catch (TargetInvocationException tie)
                    {
                        if (!(tie.InnerException is InvalidOperationException))
                        {
                            // A bare throw rethrows the TargetInvocationException with its stack
                            // intact, so any failure other than missing data stops the whole load.
                            throw;
                        }
                    }
                }
            }

        }
        
        /// <summary>
        /// Returns the metrics of the first SQLGrid VirtualControl whose ReportName equals
        /// reportName as name and value-list columns, or null when the file has no such control.
        /// </summary>
        private List<SingleColumn> CreateColumnListForReport(string reportName)
        {
            //load the column related information from the xml
            XDocument xmlDoc;
            // DTDs are parsed, but with a null resolver no external DTD or entity is fetched.
            XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            // The reader is disposed once the document is loaded; the XDocument stays in memory
            // for the deferred queries built below.
            using (XmlReader reader = XmlReader.Create(GetInputFileName(), readerSettings))
            {
                xmlDoc = XDocument.Load(reader);
            }
            XNamespace ns = "http://quest.com/SpotlightScrapeData.xsd";
            // The root is expected to be SpotlightResultSet in this namespace, and every element
            // name below uses the same namespace or it will not match.
            XElement root = xmlDoc.Element(ns + "SpotlightResultSet");
            // Every VirtualControl at any depth under the root is checked. Each one is expected to
            // carry both Name and ReportName attributes, and the comparisons are exact and
            // case-sensitive.
            var query = from virtualControl in root.Descendants(ns + "VirtualControl")
                        where (virtualControl.Attribute("Name").Value == VirtualControlName &&
                            virtualControl.Attribute("ReportName").Value == reportName)
                        select virtualControl;

            // The query is deferred, so Count and ElementAt each enumerate it again; if several
            // controls share the report name, only the first is used.
            if (query.Count() > 0)
            {
                XElement topSQLControl = query.ElementAt(0);
                // Metric elements are taken at any depth under the control, in document order, so
                // column order follows the file.
                var metrics = from metric in topSQLControl.Descendants(ns + "Metric")
                              select metric;
                List <SingleColumn> columns = new List<SingleColumn>();
                foreach (var single in metrics)
                {
                    var data = single.Descendants(ns + "Data");
                    // singledata is a deferred query, so ColumnData is evaluated again against the
                    // loaded document each time it is enumerated. Values come from every Value
                    // under every Data element of the metric, in document order.
                    var singledata = from value in data.Descendants(ns + "Value")
                                     select value.Value;
                    // Each metric is expected to have a Name attribute; it becomes the key
                    // GetColumnData searches by.
                    columns.Add(new SingleColumn {ColumnName = single.Attribute("Name").Value, ColumnData = singledata });
                }
                return columns;
            }
            //no data found
            return null;
        }

        /// <summary>
        /// Pivots column-oriented strings into row records. The row count comes from the first
        /// column, so a first column with 10 values yields 10 rows, and row x reads the x-th value
        /// of each named column.
        /// </summary>
        private List<NullableTopSQLRecord> CreateDataListFromColumns(List<SingleColumn> columns)
        {
            // convert from a list of columns to a collection of rows.  The column data must be the same length for this
            // to make sense, anything missing is left null.
            if (columns != null)
            {
                // Stored in the field because the getters look columns up there rather than taking
                // them as a parameter.
                allColumns = columns;
                int numRows = allColumns[0].ColumnData.Count();
                List<NullableTopSQLRecord> returnInfo = new List<NullableTopSQLRecord>();
                for (int x = 0; x < numRows; x++)
                {
                    // Progress is reported before each row with a zero-based index, so the last
                    // call for 10 rows is (9, 10).
                    UpdateProgress(x, numRows);

                    // ID, User and SQLStatement stay as raw strings. The remaining fields go
                    // through GetIntValue or GetValue and become null when their text fails to
                    // parse.
                    NullableTopSQLRecord newRow = new NullableTopSQLRecord
                    {
                        ID = GetColumnData(TopSQLRecord.ColumnID).ElementAt(x),
                        User = GetColumnData(TopSQLRecord.ColumnUser).ElementAt(x),
                        SQLStatement = GetColumnData(TopSQLRecord.ColumnSQLStatement).ElementAt(x),
                        Execs = GetIntValue(TopSQLRecord.ColumnExecs, x),
                        Rows = GetIntValue(TopSQLRecord.ColumnRows, x),
                        BufferGets = GetIntValue(TopSQLRecord.ColumnBufferGets, x),
                        PctOfTime = GetValue(TopSQLRecord.ColumnPctOfTime, x),
                        DiskReads = GetIntValue(TopSQLRecord.ColumnDiskReads, x),
                        FlashCacheReads = GetIntValue(TopSQLRecord.ColumnFlashCacheReads, x),
                        DirectWrites = GetIntValue(TopSQLRecord.ColumnDirectWrites, x),
                        ElapsedTime = GetValue(TopSQLRecord.ColumnElapsedTime, x),
                        CPUTime = GetValue(TopSQLRecord.ColumnCPUTime, x),
                        GetsPerExe = GetValue(TopSQLRecord.ColumnGetsPerExe, x),
                        DiskPerExe = GetValue(TopSQLRecord.ColumnDiskPerExe, x),
                        RowsPerExe = GetValue(TopSQLRecord.ColumnRowsPerExe, x),
                        BufGetsPerRow = GetValue(TopSQLRecord.ColumnBufGetsPerRow, x),
                        AppTime = GetValue(TopSQLRecord.ColumnAppTime, x),
                        ConcurrencyTime = GetValue(TopSQLRecord.ColumnConcurrencyTime, x),
                        IOTime = GetValue(TopSQLRecord.ColumnIOTime, x),
                        ClusterTime = GetValue(TopSQLRecord.ColumnClusterTime, x),
                        PLSQLTime = GetValue(TopSQLRecord.ColumnPLSQLTime, x),
                        JavaTime = GetValue(TopSQLRecord.ColumnJavaTime, x),
                        AvgExecTime = GetValue(TopSQLRecord.ColumnAvgExecTime, x),
                        OptimizerCost = GetValue(TopSQLRecord.ColumnOptimizerCost, x)
                    };
                    returnInfo.Add(newRow);
                }
                return returnInfo;
            }
            // Null input passes straight through, leaving allColumns unchanged, and BuildDataset
            // then produces an empty list.
            return null;
        }

        /// <summary>
        /// Parses with the invariant culture and the default integer style, which allows only an
        /// optional sign and surrounding whitespace. So 42 gives 42, while 1,234 or 12.5 raise
        /// FormatException and give null. A value beyond the range of long raises
        /// OverflowException, which is not caught here.
        /// </summary>
        private long? GetIntValue(string columnName, int rowNumber)
        {
            try
            {
                // ElementAt walks the deferred column from its start on each call, so each lookup
                // takes time proportional to the row number.
                return Int64.Parse(GetColumnData(columnName).ElementAt(rowNumber), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the invariant culture, so a dot is the decimal separator and commas are thousands
        /// separators. For example, 12.5 gives 12.5 and 1,234.5 gives 1234.5, while empty or
        /// non-numeric text gives null.
        /// </summary>
        private double? GetValue(string columnName, int rowNumber)
        {
            try
            {
                return Double.Parse(GetColumnData(columnName).ElementAt(rowNumber), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return null;
            }
        }
        /// <summary>
        /// Linear search by exact name. If two metrics share a name the first one wins, and an
        /// unknown name returns null.
        /// </summary>
        private IEnumerable<string> GetColumnData(string columnName)
        {
            foreach (SingleColumn col in allColumns)
            {
                if (col.ColumnName == columnName)
                {
                    return col.ColumnData;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces designer text in the English version of each report. The branch is chosen by
        /// report Name, and each branch sets the title, every column header and the shared
        /// txtNoDataMessage object. Header resources such as those for ID, user, SQL and executions
        /// are reused across reports.
        /// </summary>
        private void SubstituteObjectStringsWithResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            // Text object names differ in capitalisation between reports, as in TopSQLbyCPU versus
            // TopSQLByDiskReads, so each must be written exactly as the report designer defines
            // it.
            if (reportToPopulate.Name == "Spotlight Top SQL by CPU")
            {
                (reportObjects["txtTopSQLByCPUReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByCPUReportTitle;
                (reportObjects["txtTopSQLbyCPUIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeader;
                (reportObjects["txtTopSQLbyCPUCPUColHeader"] as TextObject).Text = Properties.Resources.resTopSQLCPUColHeader;
                (reportObjects["txtTopSQLbyCPUExecColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeader;
                (reportObjects["txtTopSQLbyCPUCPUTimePerExecColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyCPUCPUPerExecColHeader;
                (reportObjects["txtTopSQLbyCPUElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeader;
                (reportObjects["txtTopSQLbyCPUPctCPUTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyCPUPctCPUTimeColHeader;
                (reportObjects["txtTopSQLbyCPUUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeader;
                (reportObjects["txtTopSQLbyCPUSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeader;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessage;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Buffer Gets")
            {
                (reportObjects["txtTopSQLByBufferGetsReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByBufferGetsReportTitle;
                (reportObjects["txtTopSQLbyBufferGetsIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeader;
                (reportObjects["txtTopSQLbyBufferGetsBGColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyBufferGetsBGColHeader;
                (reportObjects["txtTopSQLbyBufferGetsExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeader;
                (reportObjects["txtTopSQLbyBufferGetsBGExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyBufferGetsBGExecsColHeader;
                (reportObjects["txtTopSQLbyBufferGetsDiskReadsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLDiskReadsColHeader;
                (reportObjects["txtTopSQLbyBufferGetsDiskElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeader;
                (reportObjects["txtTopSQLbyBufferGetsUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeader;
                (reportObjects["txtTopSQLbyBufferGetsSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeader;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessage;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Elapsed Time")
            {
                (reportObjects["txtTopSQLByElapsedTimeReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByElapsedTimeReportTitle;
                (reportObjects["txtTopSQLbyElapsedTimeIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeETColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeETExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyElapsedTimeETExecsColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeCPUTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLCPUColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIOTimeColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeader;
                (reportObjects["txtTopSQLbyElapsedTimeSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeader;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessage;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Disk Reads")
            {
                (reportObjects["txtTopSQLByDiskReadsReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLbyDiskReadsReportTitle;
                (reportObjects["txtTopSQLByDiskReadsIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeader;
                (reportObjects["txtTopSQLByDiskReadsDRColHeader"] as TextObject).Text = Properties.Resources.resTopSQLDiskReadsColHeader;
                (reportObjects["txtTopSQLByDiskReadsExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeader;
                (reportObjects["txtTopSQLByDiskReadsDSExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLByDiskReadsDSExecsColHeader;
                (reportObjects["txtTopSQLByDiskReadsIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIOTimeColHeader;
                (reportObjects["txtTopSQLByDiskReadsElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeader;
                (reportObjects["txtTopSQLByDiskReadsPctIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLByDiskReadsPctIOTimeColHeader;
                (reportObjects["txtTopSQLByDiskReadsUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeader;
                (reportObjects["txtTopSQLByDiskReadsSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeader;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessage;
            }

        }
        /// <summary>
        /// Mirrors SubstituteObjectStringsWithResource but uses the ZHCN resource strings. The same
        /// report names and text object names apply, so a change to one method's object list must
        /// be matched in the other.
        /// </summary>
        private void SubstituteObjectStringsWithChineseResource(ReportDocument reportToPopulate)
        {
            ReportObjects reportObjects = reportToPopulate.ReportDefinition.ReportObjects;
            // Branch order and object names match the English method one for one; only the
            // resource keys differ, by the ZHCN suffix.
            if (reportToPopulate.Name == "Spotlight Top SQL by CPU")
            {
                (reportObjects["txtTopSQLByCPUReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByCPUReportTitleZHCN;
                (reportObjects["txtTopSQLbyCPUIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUCPUColHeader"] as TextObject).Text = Properties.Resources.resTopSQLCPUColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUExecColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUCPUTimePerExecColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyCPUCPUPerExecColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUPctCPUTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyCPUPctCPUTimeColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeaderZHCN;
                (reportObjects["txtTopSQLbyCPUSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeaderZHCN;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessageZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Buffer Gets")
            {
                (reportObjects["txtTopSQLByBufferGetsReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByBufferGetsReportTitleZHCN;
                (reportObjects["txtTopSQLbyBufferGetsIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsBGColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyBufferGetsBGColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsBGExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyBufferGetsBGExecsColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsDiskReadsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLDiskReadsColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsDiskElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeaderZHCN;
                (reportObjects["txtTopSQLbyBufferGetsSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeaderZHCN;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessageZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Elapsed Time")
            {
                (reportObjects["txtTopSQLByElapsedTimeReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLByElapsedTimeReportTitleZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeETColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeETExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLbyElapsedTimeETExecsColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeCPUTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLCPUColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIOTimeColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeaderZHCN;
                (reportObjects["txtTopSQLbyElapsedTimeSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeaderZHCN;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessageZHCN;
            }
            else if (reportToPopulate.Name == "Spotlight Top SQL by Disk Reads")
            {
                (reportObjects["txtTopSQLByDiskReadsReportTitle"] as TextObject).Text = Properties.Resources.resTopSQLbyDiskReadsReportTitleZHCN;
                (reportObjects["txtTopSQLByDiskReadsIDColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIDColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsDRColHeader"] as TextObject).Text = Properties.Resources.resTopSQLDiskReadsColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLExecsColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsDSExecsColHeader"] as TextObject).Text = Properties.Resources.resTopSQLByDiskReadsDSExecsColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLIOTimeColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsElapsedTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLElapsedTimeColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsPctIOTimeColHeader"] as TextObject).Text = Properties.Resources.resTopSQLByDiskReadsPctIOTimeColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsUserColHeader"] as TextObject).Text = Properties.Resources.resTopSQLUserColHeaderZHCN;
                (reportObjects["txtTopSQLByDiskReadsSQLColHeader"] as TextObject).Text = Properties.Resources.resTopSQLSQLColHeaderZHCN;
                (reportObjects["txtNoDataMessage"] as TextObject).Text = Properties.Resources.resTopSQLReportsNoDataMessageZHCN;
            }
        }
    }
}
