/*
 * Turns Top SQL grid rows read from the scrape file into typed rows for the different Top SQL
 * reports. A reader fills NullableTopSQLRecord, leaving a cell null where it is empty or
 * unreadable. Each report's class passes that row to the shared base constructor, which requires
 * an ID, Execs and ElapsedTime, and then reads its own columns through Nullable.Value. So a null
 * in any cell that a report needs stops the row in the constructor. Only TopSQLRecordCPU computes
 * a value, dividing CPU time by executions.
 */
using System;

namespace Quest.SoX.Reporting
{
    /// <summary>
    /// A Top SQL row as a report shows it. The Column* names are the Metric names of an SQLGrid in
    /// the scrape file. The constructors copy the values their report shows and throw
    /// InvalidOperationException when one is missing, so incomplete rows are dropped.
    /// </summary>
    public class TopSQLRecord
    {
        /// <summary>
        /// These strings must match the Metric names in the scrape file exactly, since a cell is
        /// found by its column's name.
        /// </summary>
        public const String ColumnID = "ID";
        public const String ColumnUser = "User";
        public const String ColumnSQLStatement = "SQLStatement";
        public const String ColumnExecs = "Execs";
        public const String ColumnRows = "Rows";
        public const String ColumnBufferGets = "BufferGets";
        public const String ColumnPctOfTime = "PctOfTime";
        public const String ColumnDiskReads = "DiskReads";
        public const String ColumnFlashCacheReads = "FlashCacheReads";
        public const String ColumnDirectWrites = "DirectWrites";
        public const String ColumnElapsedTime = "ElapsedTime";
        public const String ColumnCPUTime = "CPUTime";
        public const String ColumnGetsPerExe = "GetsPerExe";
        public const String ColumnDiskPerExe = "DiskPerExe";
        public const String ColumnRowsPerExe = "RowsPerExe";
        public const String ColumnBufGetsPerRow = "BufGetsPerRow";
        public const String ColumnAppTime = "AppTime";
        public const String ColumnConcurrencyTime = "ConcurrencyTime";
        public const String ColumnIOTime = "IOTime";
        public const String ColumnClusterTime = "ClusterTime";
        public const String ColumnPLSQLTime = "PLSQLTime";
        public const String ColumnJavaTime = "JavaTime";
        public const String ColumnAvgExecTime = "AvgExecTime";
        public const String ColumnOptimizerCost = "OptimizerCost";

        /// <summary>
        /// The base constructor runs before a subclass's body, so a missing ID is reported first; a
        /// null Execs or ElapsedTime throws InvalidOperationException from Value, the same type as
        /// the explicit check.
        /// </summary>
        protected TopSQLRecord(NullableTopSQLRecord record)
        {
            // IsNullOrEmpty rejects an empty ID as well as a null one.
            if (String.IsNullOrEmpty(record.ID))
                throw new InvalidOperationException("Top SQL row without an ID");
            ID = record.ID;
            // User and SQLStatement are optional: they are copied as they are, null included.
            User = record.User;
            SQLStatement = record.SQLStatement;
            Execs = record.Execs.Value;
            ElapsedTime = record.ElapsedTime.Value;
        }

        public String ID { get; private set; }
        public long Execs { get; private set; }
        public double ElapsedTime { get; private set; }
        public String User { get; private set; }
        public String SQLStatement { get; private set; }
    }

    /// <summary>
    /// One SQLGrid row as read; an empty or unreadable cell is null.
    /// </summary>
    public class NullableTopSQLRecord
    {
        /// <summary>
        /// All properties are settable and start as null, so a cell the reader never sets counts as
        /// missing.
        /// </summary>
        public String ID { get; set; }
        public String User { get; set; }
        public String SQLStatement { get; set; }
        public long? Execs { get; set; }
        public long? Rows { get; set; }
        public long? BufferGets { get; set; }
        public double? PctOfTime { get; set; }
        public long? DiskReads { get; set; }
        public long? FlashCacheReads { get; set; }
        public long? DirectWrites { get; set; }
        public double? ElapsedTime { get; set; }
        public double? CPUTime { get; set; }
        public double? GetsPerExe { get; set; }
        public double? DiskPerExe { get; set; }
        public double? RowsPerExe { get; set; }
        public double? BufGetsPerRow { get; set; }
        public double? AppTime { get; set; }
        public double? ConcurrencyTime { get; set; }
        public double? IOTime { get; set; }
        public double? ClusterTime { get; set; }
        public double? PLSQLTime { get; set; }
        public double? JavaTime { get; set; }
        public double? AvgExecTime { get; set; }
        public double? OptimizerCost { get; set; }
    }

    public class TopSQLRecordCPU : TopSQLRecord
    {
        public TopSQLRecordCPU(NullableTopSQLRecord record) : base(record)
        {
            // CPUTime and PctOfTime are both required for a CPU row.
            CPUTime = record.CPUTime.Value;
            // Execs is converted to double for the division, so 12.5 seconds over 5 executions
            // gives 2.5. When Execs is 0 the result is infinity, or NaN when CPUTime is also 0,
            // and no exception is thrown.
            CPUTimePerExec = CPUTime / Execs;
            // The row's single PctOfTime cell is kept under the name that this report shows; the
            // disk reads class reads the same cell as PctIOTime.
            PctCPUTime = record.PctOfTime.Value;
        }

        public double CPUTime { get; private set; }
        public double CPUTimePerExec { get; private set; }
        public double PctCPUTime { get; private set; }
    }

    public class TopSQLRecordBufferGets : TopSQLRecord
    {
        public TopSQLRecordBufferGets(NullableTopSQLRecord record) : base(record)
        {
            // A buffer gets row also needs GetsPerExe and DiskReads.
            BufferGets = record.BufferGets.Value;
            GetsPerExe = record.GetsPerExe.Value;
            DiskReads = record.DiskReads.Value;
        }

        public long BufferGets { get; private set; }
        public double GetsPerExe { get; private set; }
        public long DiskReads { get; private set; }
    }

    public class TopSQLRecordDiskReads : TopSQLRecord
    {
        public TopSQLRecordDiskReads(NullableTopSQLRecord record) : base(record)
        {
            // A disk reads row needs DiskReads, DiskPerExe, IOTime and PctOfTime.
            DiskReads = record.DiskReads.Value;
            DiskPerExe = record.DiskPerExe.Value;
            IOTime = record.IOTime.Value;
            PctIOTime = record.PctOfTime.Value;
        }

        public long DiskReads { get; private set; }
        public double DiskPerExe { get; private set; }
        public double IOTime { get; private set; }
        public double PctIOTime { get; private set; }
    }

    public class TopSQLRecordElapsedTime : TopSQLRecord
    {
        public TopSQLRecordElapsedTime(NullableTopSQLRecord record) : base(record)
        {
            // An elapsed time row needs AvgExecTime, CPUTime and IOTime, on top of the ElapsedTime
            // that the base constructor takes.
            AvgExecTime = record.AvgExecTime.Value;
            CPUTime = record.CPUTime.Value;
            IOTime = record.IOTime.Value;
        }

        public double AvgExecTime { get; private set; }
        public double CPUTime { get; private set; }
        public double IOTime { get; private set; }
    }
}
