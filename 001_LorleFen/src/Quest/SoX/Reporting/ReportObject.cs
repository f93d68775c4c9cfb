/*
 * Plain data holders passed between report-building code and the reports. They cover logo bytes,
 * pairs of log open and close times, raw alarm entries, per-alarm statistics, one timestamped
 * value per point for each wait and IO chart series, and an exception type for reporting failures.
 * Alarm times are doubles rather than DateTime, while the series types carry DateTime timestamps.
 */
using System;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Windows.Forms;

namespace Quest.SoX.Reporting
{
    /// <summary>
    /// Holds the raw image bytes for the logo, with no format information.
    /// </summary>
    public class ReportLogo
    {
        public byte[] CompanyLogo { get; set; }
    }

    /// <summary>
    /// One open/close pair of times, both stored as doubles in whatever unit the caller supplies.
    /// </summary>
    public class LogActiveEntry
    {
        public double LogOpenTime { get; set; }
        public double LogClosedTime { get; set; }

        /// <summary>
        /// Stores the values as given, with no check that the close time is after the open time.
        /// </summary>
        public LogActiveEntry(double logOpenTime, double logClosedTime)
        {
            LogOpenTime = logOpenTime;
            LogClosedTime = logClosedTime;
        }
    }

    /// <summary>
    /// One raw alarm record. Apart from Control, its properties share names with the XMLAlarm_
    /// element-name constants in ReportingConstants. Severity and PrevSeverity are free text rather
    /// than an enum.
    /// </summary>
    public class AlarmEntry
    {
        public double EntryTime { get; set; }
        public String EntryType { get; set; }
        public String Control { get; set; }
        public String Metric { get; set; }
        public String Severity { get; set; }
        public String PrevSeverity { get; set; }
    }

    public class AlarmStats
    {
        public String AlarmName { get; set; }
        public String SeverityName { get; set; }
        public String PreviousSeverityName { get; set; }
        public double TotalCumulativeTime { get; set; }
        public double WorkingCumulativeTime { get; set; }
        public double CumulativePCT { get; set; }

        /// <summary>
        /// Note the argument order: CumulativePCT comes before WorkingCumulativeTime.
        /// TotalCumulativeTime is not set here, so it stays 0 until assigned.
        /// </summary>
        public AlarmStats(String AlarmName, String SeverityName, String PreviousSeverityName, double CumulativePCT, double WorkingCumulativeTime)
        {
            this.AlarmName = AlarmName;
            this.SeverityName = SeverityName;
            this.PreviousSeverityName = PreviousSeverityName;
            this.CumulativePCT = CumulativePCT;
            this.WorkingCumulativeTime = WorkingCumulativeTime;
        }
    }

    /// <summary>
    /// This and the four IO classes below share one shape: a series name, a timestamp and one
    /// double. Only the value property's name differs.
    /// </summary>
    public class Waits
    {
        public String SeriesName { get; set; }
        public DateTime DateTimeValue { get; set; }
        public double WaitValue { get; set; }

    }

    public class IOServiceTimes
    {
        public String SeriesName { get; set; }
        public DateTime DateTimeValue { get; set; }
        public double IOValue { get; set; }

    }

    public class IOLatencyTimes
    {
        public String SeriesName { get; set; }
        public DateTime DateTimeValue { get; set; }
        public double IOLatencyValue { get; set; }
    }

    public class IOThroughputTransferRates
    {
        public String SeriesName { get; set; }
        public DateTime DateTimeValue { get; set; }
        public double IOThroughputTransferValue { get; set; }
    }

    public class IOTotalServiceTimes
    {
        public String SeriesName { get; set; }
        public DateTime DateTimeValue { get; set; }
        public double IOTotalServiceValue { get; set; }
    }

    /// <summary>
    /// Carries only a message and no inner exception, so wrapping a caught exception in it keeps
    /// just the text you pass.
    /// </summary>
    public class ReportingException : Exception
    {
        public ReportingException(String message)
            : base(message)
        {
        }
    }

}
