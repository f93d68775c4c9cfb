using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.Threading;

/**
 * <summary>
 *  ReportConfiguration Class for Spotlight Report
 *  Reads the xml configuration file and populates user configuration
 *  values and ReportTrace values
 * </summary>
**/

namespace Quest.SoX.Reporting
{
    /// <summary>
    /// Call Load before reading any property; until then ReportTraceProperties is null and the
    /// other values are unset.
    /// </summary>
    public class ReportConfiguration
    {
        private string configFileName;
        private List<string> reportSections = new List<string>();

        /// <summary>
        /// Report Title
        /// </summary>
        public string ReportTitle { get; private set; }

        /// <summary>
        /// Connection Name from Repository
        /// </summary>
        public string ConnectionName { get; private set; }

        /// <summary>
        /// Report Start Date Value
        /// </summary>
        public double ReportStartDate { get; private set; }

        /// <summary>
        /// Report End Date Value
        /// </summary>
        public double ReportEndDate { get; private set; }

        /// <summary>
        /// Report Logo Path
        /// </summary>
        public string ReportLogoLocation { get; private set; }

        /// <summary>
        /// File Name for Scrape Attributes
        /// </summary>
        public string ScrapeFileName { get; private set; }

        /// <summary>
        /// File Name for Alarms
        /// </summary>
        public string AlarmsFileName { get; private set; }

        /// <summary>
        /// An instance of Report Trace for Report Tracing purposes
        /// </summary>
        public ReportTrace ReportTraceProperties { get; private set; }

        /// <summary>
        /// Culture Param
        /// </summary>
        public string LanguageParam { get; private set; }

        /// <summary>
        /// List of Report Section values
        /// </summary>
        public List<string> ReportSections
        {
            // Returns the live list, so caller changes alter it; each Load replaces it with a new
            // instance.
            get { return reportSections; }
        }

        /// <summary>
        /// Method to Populate Report Trace values
        /// </summary>
        private void SetTraceProperties()
        {
            // Runs after SetReportProperties so the values read from the file are the ones
            // applied.
            ReportingTraceManager.TracingEnabled = ReportTraceProperties.TraceEnabled;
            ReportingTraceManager.TracePath = ReportTraceProperties.TraceFilePath;
        }

        /// <summary>
        /// Cover Method to Read configuration, populate user configuration values and Report Trace values
        /// </summary>
        /// <param name="fileName"></param>
        public void Load(string fileName)
        {
            configFileName = fileName;

            // Read Section Names and Order of Execution from the config file
            reportSections = LoadReportSections();
            // Must exist before SetReportProperties, which writes the trace values into it.
            ReportTraceProperties = new ReportTrace();

            // Read Configuration Values and populate user configuration values
            SetReportProperties();

            // Populate Report Trace Values
            SetTraceProperties();
        }

        /// <summary>
        /// Load report selection from configuration file
        /// </summary>
        private List<string> LoadReportSections()
        {
            List<string> tmp = new List<string>();

            // Load configuration XML File
            XmlDocument xmlConfig = new XmlDocument();
            // A missing or malformed file throws here, before any property is set.
            xmlConfig.Load(configFileName);

            // Matches Drilldown elements at any depth in document order, and that order becomes
            // the section order. Duplicates are kept.
            XmlNodeList drilldownNodes = xmlConfig.GetElementsByTagName("Drilldown");
            for (int i = 0; i < drilldownNodes.Count; i++)
            {
                // Every Drilldown needs a DrilldownID attribute, or this throws
                // NullReferenceException.
                tmp.Add(drilldownNodes[i].Attributes["DrilldownID"].Value);
            }

            return tmp;
        }

        /// <summary>
        /// This method reads the configuration xml file and populates
        /// user configuration values and Report Trace values.
        /// </summary>
        private void SetReportProperties()
        {
            // Load configuration XML File
            XmlDocument xmlConfig = new XmlDocument();
            // Every attribute read below is required. A missing one, or a missing Drilldowns
            // element, throws NullReferenceException.
            xmlConfig.Load(configFileName);

            // Get nodes that we are interested in
            XmlAttributeCollection attrCol =
                xmlConfig.GetElementsByTagName("Drilldowns").Item(0).Attributes;

            // Get Users values
            ReportTitle = attrCol["ReportTitle"].Value;
            ConnectionName = attrCol["ConnectionName"].Value;
            // Invariant culture keeps "1234.5" parsing the same on locales that use a comma
            // decimal separator.
            ReportStartDate = double.Parse(attrCol["ReportStartDate"].Value,
                CultureInfo.InvariantCulture.NumberFormat);
            ReportEndDate = double.Parse(attrCol["ReportEndDate"].Value,
                CultureInfo.InvariantCulture.NumberFormat);
            ReportLogoLocation = attrCol["LogoLocation"].Value;
            AlarmsFileName = attrCol["AlarmsFileName"].Value;
            ScrapeFileName = attrCol["ScrapeFileName"].Value;

            // Exact, case-sensitive match: "true" or "1" leaves tracing off.
            ReportTraceProperties.TraceEnabled =
                (attrCol["ReportTraceEnabled"].Value == "True");
            ReportTraceProperties.TraceFilePath = attrCol["ReportTraceLocation"].Value;
            // Fixed name, not taken from the configuration file.
            ReportTraceProperties.TraceFilename = "QuestReportSupport.txt";

            string[] commandlineArgs = Environment.GetCommandLineArgs();

            // Element 0 is the program itself, so this reads the second argument after it.
            if (commandlineArgs.Length > 2)
            {
                LanguageParam = commandlineArgs[2];
            }
            else
            {
                // Falls back to the thread's formatting culture name, such as "en-US", not the UI
                // culture.
                LanguageParam = Thread.CurrentThread.CurrentCulture.Name;
            }
        }
    }
}
