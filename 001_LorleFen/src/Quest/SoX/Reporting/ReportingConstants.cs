/*
 * Shared string and number constants for the reporting code. They cover embedded subreport names,
 * report object names, the seven report parameter names, drilldown lists, settings-file keys,
 * alarm XML element names and severity labels, top-N limits and names of text objects that take
 * culture-specific text. The string values, not the constant names, are what must match the report
 * files and settings, and several pairs differ in spelling or case between name and value. A few
 * object names recur across groups, notably "txtNoDataMessage".
 */
using System;



namespace Quest.SoX.Reporting
{
    /// <summary>
    /// Holds only const members, so callers refer to them as ReportingConstants.Name without
    /// creating an instance.
    /// </summary>
    public class ReportingConstants
    {


        //constants for reports
        public const String SubReport_Activity_Waits = "Spotlight Activity Waits";                      //name of embedded activity waits subreport
        /// <summary>
        /// A second label for the activity waits content, alongside SubReport_Activity_Waits. Code
        /// that accepts either wording needs both constants.
        /// </summary>
        public const String Activity_Waits_Alternate_Name = "Event Waits";
        /// <summary>
        /// The subreport names keep spaces and capitals exactly. Any lookup against names in a
        /// report definition depends on these strings matching character for character.
        /// </summary>
        public const String SubReport_Specific_Alarms = "Spotlight Specific Alarms";                    //specific alarms ss
        public const String SubReport_All_Alarms = "Spotlight All Alarms";                              //all alarms ss
        public const String SubReport_Top_SQL = "Spotlight Top SQL";                                    //TotalSQL ss
        public const String SubReport_Top_SQL_CPU = "Spotlight Top SQL by CPU";                        //top SQL with CPU ss
        public const String SubReport_Top_SQL_BufferGets = "Spotlight Top SQL by Buffer Gets";          //top SQL with bufferGets ss
        public const String SubReport_Top_SQL_DiskReads = "Spotlight Top SQL by Disk Reads";            //diskReads ss
        public const String SubReport_Top_SQL_ElapsedTime = "Spotlight Top SQL by Elapsed Time";        //elapsedTime ss
        /// <summary>
        /// Names the subreport holding the statement text, separate from the four Top SQL groupings
        /// above it.
        /// </summary>
        public const String SubReport_Top_SQL_Text = "Spotlight Top SQL - SQL Text";                    //SQL_TEXT ss
        public const String SubReport_IO_Throughput_Requests= "Spotlight IO Throughput Requests";        //Throughput Requests
        public const String SubReport_IO_Latency = "Spotlight IO Latency";                               //IOLatency
        public const String SubReport_IO_Throughput_Transfer_Rates = "Spotlight IO Throughput Transfer Rates";  //Throughput Transfer rates
        public const String SubReport_IO_Total_Service_Times = "Spotlight IO Total Service Times";       //Total Service Times
        /// <summary>
        /// These object names repeat the IO and alarms subreport titles without spaces or hyphens.
        /// They are a different naming form from the SubReport_ values.
        /// </summary>
        public const String ReportObjName_SpotlightIOTotalServiceTimes = "SpotlightIOTotalServiceTimes";
        public const String ReportObjName_SpotlightIOLatency = "SpotlightIOLatency";
        public const String ReportObjName_SpotlightIOThroughputRequests = "SpotlightIOThroughputRequests";
        public const String ReportObjName_SpotlightIOThroughputTransferRates = "SpotlightIOThroughputTransferRates";
        public const String ReportObjName_SpotlightSpecificAlarms = "SpotlightSpecificAlarms";
        public const String ReportObjName_SpotlightAllAlarms = "SpotlightAllAlarms";
        /// <summary>
        /// A bare file name containing spaces and no folder, so where it is looked for depends on
        /// the caller's path handling.
        /// </summary>
        public const String Fallback_Config_Filename = "SoO Dummy ReportSettings.xml";
        public const String Alarm_Exceptions_Filename = "Alarm_exceptions.txt";
        

        //constants for report parameters
        public const String Param_Show_Spotlight_Alarms = "Show Spotlight Alarms";  //p d
        /// <summary>
        /// The seven Param_ values correspond by name to the seven parameter properties of
        /// SpotlightMasterReport.
        /// </summary>
        public const String Param_Show_Activity_Waits = "Show Activity Waits";      //p d
        public const String Param_Show_Top_SQL = "Show Top SQL";                    //p d
        public const String Param_Show_IO = "Show IO";                              //p d
        public const String Param_Connection_Name = "Connection Name";              //p s
        /// <summary>
        /// The two date parameters use underscores while the other parameters use spaces, so
        /// copying the pattern of the neighbouring names would not match.
        /// </summary>
        public const String Param_Alarm_Start_Date = "Alarm_Start_Date";            //p s
        public const String Param_Alarm_End_Date = "Alarm_End_Date";                //p s

        //constants for drilldowns
        public const String Drilldown_Alarms = "Alarms";                           //alarms
        /// <summary>
        /// Each drilldown value is a single name except Drilldown_IO below.
        /// </summary>
        public const String Drilldown_Activity_Waits = "ActivityWaits";             //event waits
        public const String Drilldown_Top_SQL = "SQLResults";                       //SQL Results
        /// <summary>
        /// One comma-separated string rather than a single name. Splitting on commas gives four
        /// drilldowns: IOSummary, IOTablespace, IODatafile and IOSegment.
        /// </summary>
        public const String Drilldown_IO = "IOSummary,IOTablespace,IODatafile,IOSegment"; //IO

        //constants for the the settings file
        public const String Config_Report_Title = "ReportTitle";                      //s
        /// <summary>
        /// The settings keys are plain camel-case words without spaces, unlike the report parameter
        /// names.
        /// </summary>
        public const String Config_Connection_Name = "ConnectionName";                //s
        public const String Config_Report_Start_Date = "ReportStartDate";            //s  rep builder date
        public const String Config_Report_End_Date = "ReportEndDate";                //s  rep builder date 
        public const String Config_Alarms_File_Name = "AlarmsFileName";               //s
        public const String Config_Scrape_File_Name = "ScrapeFileName";              //s
        public const String Config_Report_Logo_Location = "LogoLocation";             //s
        public const String Config_Report_Trace_Enabled = "ReportTraceEnabled";       //s
        public const String Config_Report_Trace_Location = "ReportTraceLocation";     //s
        /// <summary>
        /// Unlike its neighbours, this value is a file name rather than a settings key.
        /// </summary>
        public const String Config_Report_Trace_FileName = "QuestReportSupport.txt";  //s

        //constants for the report subreports used in building the datasets
        public const String DS_Logo_Table_Name = "Logo";                        //s       used to build in code data set for the logo
        /// <summary>
        /// Table and column names for a dataset built in code to carry the logo image.
        /// </summary>
        public const String DS_Logo_Column_Name = "Image";                      //s       used to build in code data set for the logo

        //constants for the report settings
        public const String XML_Drilldowns = "Drilldowns";                   //drilldowns node wihtin settings
        /// <summary>
        /// These node names contain a space and are matched as given.
        /// </summary>
        public const String Node_Name_Report_Parameters = "Report Parameters"; //q name
        public const String Node_Name_Reports = "Reports";                   //q name
        /// <summary>
        /// AlarmEntry.EntryType is a string, so these codes are compared as text "5" and "6", not
        /// as numbers.
        /// </summary>
        public const String Entry_Type_Log_Opened = "5";
        public const String Entry_Type_Log_Closed = "6";
        /// <summary>
        /// XML namespace that the alarm element names below belong to. Those element names only
        /// identify nodes when paired with this namespace.
        /// </summary>
        public const String NameSpace_AlarmEntries = "http://quest.com/SpotlightAlarmEntries.xsd";
        /// <summary>
        /// Root and per-alarm element names. The XMLAlarm_ names that follow give the child values
        /// read into AlarmEntry; there is none for its Control property.
        /// </summary>
        public const String XMLNode_SpotlightAlarms = "SpotlightAlarms";
        public const String XMLNode_Alarm = "Alarm";
        public const String XMLAlarm_EntryTime = "EntryTime";
        public const String XMLAlarm_EntryType = "EntryType";
        public const String XMLAlarm_Metric = "Metric"; 
        public const String XMLAlarm_Severity = "Severity";
        public const String XMLAlarm_PrevSeverity = "PrevSeverity";
        /// <summary>
        /// Six severity labels, held as plain strings to match the text in AlarmEntry.Severity and
        /// PrevSeverity.
        /// </summary>
        public const String sevHigh = "High";
        public const String sevMedium = "Medium";
        public const String sevLow = "Low";
        public const String sevInformation = "Information";
        public const String sevDisabled = "Disabled";
        public const String sevNormal = "Normal";

        //various constants
        public const int TOP_N_Filter_Alarms = 5;                   //filter settings alarms
        public const int TOP_N_Filter_EventWaits = 5;               //filter settings event waits
        public const int TOP_N_Filter_IOThroughputRequests = 5;     //filter IOThroughPutRequestTimes
        public const int TOP_N_Filter_IOLatency = 5;                //filter IOLatency
        public const int TOP_N_Filter_IOThroughputTransferRates = 5;   //filter IOThroughputTransferRates
        public const int TOP_N_Filter_IOTotalServiceTimes = 5;      //filter IOTotalServiceTimes
        /// <summary>
        /// Fallback text for an error dialog when no more specific message applies.
        /// </summary>
        public const String Dlg_Unknown_Error = "An unexpected error occurred.";  //dialog unknown error

        //constants for fields in the reports that need replacing with culture specifc text
        public const String MasterObjConnectionName = "txtConnectionName";
        public const String MasterObjFooterPrintedOn = "txtFooterPrintedOn";
        public const String MasterObjFooterPageNo = "txtFooterPageNo";
        public const String MasterObjFooterPageNoOf = "txtFooterPageNoOf";

        //alarm 
        public const String AlarmObjAllChartTitle = "txtAlarmsChartTitle";
        public const String AlarmObjYAxisTitle = "txtAlarmsChartYAxis";
        public const String AlarmObjRaisedFromName = "txtAlarmsRaisedFrom";
        public const String AlarmObjRaisedToName = "txtAlarmsRaisedTo";
        /// <summary>
        /// The value "txtNoDataMessage" is shared with the event waits and all four Top SQL
        /// groupings. It picks out one object only together with the subreport it is looked up in.
        /// </summary>
        public const String AlarmObjNoDataMessage = "txtNoDataMessage";
        public const String AlarmObjAlarmName = "txtAlarmName";
        public const String AlarmObjAlarmSeverity = "txtAlarmSeverity";
        public const String AlarmObjAlarmPCTActive = "txtAlarmPCTActive";

        //event waits
        public const String EventWaitsObjChartTitle = "txtEventWaitsReportTitle";
        public const String EventWaitsNoDataMessage = "txtNoDataMessage";
        public const String EventWaitsTopWaitsColHeader = "txtTopEventWaitsColumnHeader";
        public const String EventWaitsMedianColHeader = "txtEventWaitMedianColumnName";
        public const String EventWaitsMinColHeader = "txtEventWaitMinColumnName";
        public const String EventWaitsMaxColHeader = "txtEventWaitMaxColumnName";

        //SQL
        //SQL by CPU
        public const String TopSQLByCPUReportTitle = "txtTopSQLByCPUReportTitle";
        public const String TopSQLbyCPUIDColHeader = "txtTopSQLbyCPUIDColHeader";
        public const String TopSQLbyCPUCPUColHeader = "txtTopSQLbyCPUCPUColHeader";
        public const String TopSQLbyCPUExecColHeader = "txtTopSQLbyCPUExecColHeader";
        /// <summary>
        /// The value says CPUTimePerExec while the constant name says CPUPerExec; the value is what
        /// must match the report object.
        /// </summary>
        public const String TopSQLbyCPUCPUPerExecColHeader = "txtTopSQLbyCPUCPUTimePerExecColHeader";
        public const String TopSQLbyCPUElapsedTimeColHeader = "txtTopSQLbyCPUElapsedTimeColHeader";
        public const String TopSQLbyCPUPctCPUTimeColHeader = "txtTopSQLbyCPUPctCPUTimeColHeader";
        public const String TopSQLbyCPUUserColHeader = "txtTopSQLbyCPUUserColHeader";
        public const String TopSQLbyCPUSQLColHeader = "txtTopSQLbyCPUSQLColHeader";
        public const String TopSQLbyCPUNoDataMessage = "txtNoDataMessage";
        //SQL by Buffer gets
        public const String TopSQLByBufferGetsReportTitle = "txtTopSQLByBufferGetsReportTitle";
        public const String TopSQLbyBufferGetsIDColHeader = "txtTopSQLbyBufferGetsIDColHeader";
        public const String TopSQLbyBufferGetsBGColHeader = "txtTopSQLbyBufferGetsBGColHeader";
        public const String TopSQLbyBufferGetsExecsColHeader = "txtTopSQLbyBufferGetsExecsColHeader";
        public const String TopSQLbyBufferGetsBGExecsColHeader = "txtTopSQLbyBufferGetsBGExecsColHeader";
        public const String TopSQLbyBufferGetsDiskReadsColHeader = "txtTopSQLbyBufferGetsDiskReadsColHeader";
        /// <summary>
        /// The constant name says DiskElapsedTime for what is the elapsed time column of the buffer
        /// gets grouping, and its value uses the same wording.
        /// </summary>
        public const String TopSQLbyBufferGetsDiskElapsedTimeColHeader = "txtTopSQLbyBufferGetsDiskElapsedTimeColHeader";
        public const String TopSQLbyBufferGetsUserColHeader = "txtTopSQLbyBufferGetsUserColHeader";
        public const String TopSQLbyBufferGetsSQLColHeader = "txtTopSQLbyBufferGetsSQLColHeader";
        public const String TopSQLbyBufferGetsNoDataMessage = "txtNoDataMessage";
        //SQL by Elapsed Time
        public const String TopSQLByElapsedTimeReportTitle = "txtTopSQLByElapsedTimeReportTitle";
        public const String TopSQLbyElapsedTimeIDColHeader = "txtTopSQLbyElapsedTimeIDColHeader";
        public const String TopSQLbyElapsedTimeETColHeader = "txtTopSQLbyElapsedTimeETColHeader";
        public const String TopSQLbyElapsedTimeExecsColHeader = "txtTopSQLbyElapsedTimeExecsColHeader";
        public const String TopSQLbyElapsedTimeETExecsColHeader = "txtTopSQLbyElapsedTimeETExecsColHeader";
        public const String TopSQLbyElapsedTimeCPUTimeColHeader = "txtTopSQLbyElapsedTimeCPUTimeColHeader";
        public const String TopSQLbyElapsedTimeIOTimeColHeader = "txtTopSQLbyElapsedTimeIOTimeColHeader";
        public const String TopSQLbyElapsedTimeUserColHeader = "txtTopSQLbyElapsedTimeUserColHeader";
        public const String TopSQLbyElapsedTimeSQLColHeader = "txtTopSQLbyElapsedTimeSQLColHeader";
        public const String TopSQLbyElapsedTimeNoDataMessage = "txtNoDataMessage";
        //SQL by Disk Reads
        public const String TopSQLbyDiskReadsReportTitle = "txtTopSQLByDiskReadsReportTitle";
        public const String TopSQLByDiskReadsIDColHeader = "txtTopSQLByDiskReadsIDColHeader";
        public const String TopSQLByDiskReadsDRColHeader = "txtTopSQLByDiskReadsDRColHeader";
        public const String TopSQLByDiskReadsExecsColHeader = "txtTopSQLByDiskReadsExecsColHeader";
        /// <summary>
        /// The value uses DSExecs, which is not the DRExecs pattern its DR neighbour might suggest,
        /// so copy the value exactly.
        /// </summary>
        public const String TopSQLByDiskReadsDSExecsColHeader = "txtTopSQLByDiskReadsDSExecsColHeader";
        public const String TopSQLByDiskReadsIOTimeColHeader = "txtTopSQLByDiskReadsIOTimeColHeader";
        public const String TopSQLByDiskReadsElapsedTimeColHeader = "txtTopSQLByDiskReadsElapsedTimeColHeader";
        public const String TopSQLByDiskReadsPctIOTimeColHeader = "txtTopSQLByDiskReadsPctIOTimeColHeader";
        public const String TopSQLByDiskReadsUserColHeader = "txtTopSQLByDiskReadsUserColHeader";
        public const String TopSQLByDiskReadsSQLColHeader = "txtTopSQLByDiskReadsSQLColHeader";
        public const String TopSQLbyDiskReadsNoDataMessage = "txtNoDataMessage";

        //IO Latency
        public const String IOLatencyReportTitle = "txtIOLatencyReportTitle";
        public const String IOLatencyNoDataMessage = "txtIOLatencyNoDataMessage";
        public const String IOLatencyTop5LatencyColHeader = "txtIOLatencyTop5LatencyColHeader";
        public const String IOLatencyMedianColHeader = "txtIOLatencyMedianColHeader";
        public const String IOLatencyMinColHeader = "txtIOLatencyMinColHeader";
        public const String IOLatencyMaxColHeader = "txtIOLatencyMaxColHeader";

        //IO Throuhgput requests
        public const String IOThroughputReqReportTitle = "txtIOThroughputReqReportTitle";
        public const String IOThroughputReqNoDataMessage = "txtIOThroughputReqNoDataMessage";
        public const String IOThroughputReqTop5ThroughputColHeader = "txtIOThroughputReqTop5ThroughputColHeader";
        public const String IOThroughputReqMedianColHeader = "txtIOThroughputReqMedianColHeader";
        public const String IOThroughputReqMinColHeader = "txtIOThroughputReqMinColHeader";
        public const String IOThroughputReqMaxColHeader = "txtIOThroughputReqMaxColHeader";

        //IO Throughput Transfer Rates
        public const String IOThroughputReportTitle = "txtIOThroughputReportTitle";
        public const String IOThroughputNoDataMessage = "txtIOThroughputNoDataMessage";
        public const String IOThroughputTop5ThroughputColHeader = "txtIOThroughputTop5ThroughputColHeader";
        public const String IOThroughputMedianColHeader = "txtIOThroughputMedianColHeader";
        public const String IOThroughputMinColHeader = "txtIOThroughputMinColHeader";
        public const String IOThroughputMaxColHeader = "txtIOThroughputMaxColHeader";

        //IO Service Times
        public const String IOServiceReportTitle = "txtIOServiceReportTitle";
        public const String IOServiceNoDataMessage = "txtIOServiceNoDataMessage";
        /// <summary>
        /// The service times header has no Top5 in its name, unlike the other three IO groups.
        /// </summary>
        public const String IOServiceColHeader = "txtIOServiceColHeader";
        public const String IOServiceMedianColHeader = "txtIOServiceMedianColHeader";
        public const String IOServiceMinColHeader = "txtIOServiceMinColHeader";
        public const String IOServiceMaxColHeader = "txtIOServiceMaxColHeader";



        //Chinese Culture value
        public const string SimpChinese = "zh-CN";
    }
}
