using System;
using CrystalDecisions.CrystalReports.Engine;

namespace Quest.SoX.Reporting
{
    /// <summary>
    /// Base of the classes that fill sub-reports. A class marked [Generator] with the drilldown ids
    /// it serves is created with the loaded configuration; GenerateReports loads its data, then
    /// DoReport fills the sub-report named GetReportName(i) for each i below GetReportCount().
    /// </summary>
    public abstract class ReportGenerator
    {
        protected ReportConfiguration config;
        protected IReportingTraceFile traceFile;

        /// <summary>
        /// Raised with the percentage done (0 to 100) whenever a generator reports progress.
        /// </summary>
        public event Action<int> ProgressChanged;

        protected ReportGenerator(ReportConfiguration config)
        {
            this.config = config;
        }

        /// <summary>
        /// The data file this generator reads: the configuration's scrape file.
        /// </summary>
        protected virtual string GetInputFileName()
        {
            return config.ScrapeFileName;
        }

        protected void UpdateProgress(int completed, int total)
        {
            if (ProgressChanged != null)
                ProgressChanged(completed * 100 / total);
        }

        public abstract void GenerateReports();
        public abstract int GetReportCount();
        public abstract void DoReport(ReportDocument report, int i);
        public abstract string GetReportName(int i);
    }

    /// <summary>
    /// A generator whose sub-reports the user can filter. reportName is the sub-report object name
    /// that one of the class's [ReportMatch] attributes carries; true means the report changed.
    /// </summary>
    public interface IFilterProvider
    {
        bool ApplyFilter(ReportDocument report, string reportName);
    }

    public enum FilterStyle
    {
        None,
        TopNValues,
        TopNCustom,
        Selected
    }

    /// <summary>
    /// A series name with the sum of its values.
    /// </summary>
    public class SummedSeries<TName, TSum>
    {
        public SummedSeries(TName seriesName, TSum seriesSum)
        {
            SeriesName = seriesName;
            SeriesSum = seriesSum;
        }

        public TName SeriesName { get; private set; }
        public TSum SeriesSum { get; private set; }
    }
}
