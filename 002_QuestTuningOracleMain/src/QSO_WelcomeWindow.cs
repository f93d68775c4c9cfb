/*
 * Holds a task list for a welcome window. QSOTasks wraps a generic list of QSOTask items. Each
 * QSOTask pairs an integer ID and display text with a WelcomeTaskWorkflow, whose seven integer
 * sequence properties all start at -1. QSOTasks gives bounds-checked reads by index and a count,
 * and exposes the list itself for direct replacement. It also carries an XML string and a task
 * count that this code never links to the list.
 */
using System;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;

using Foundation = Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Main
{
    public class QSOTasks
    {
        /// <summary>
        /// Starts as an empty list, so Count is 0 and every index read throws until items are added
        /// through QSOTaskCollection.
        /// </summary>
        private System.Collections.Generic.List<QSOTask> FQSOTasks;

        public QSOTasks()
        {
            this.FQSOTasks = new System.Collections.Generic.List<QSOTask>();
        }
        /// <summary>
        /// Read-only. Only indexes from 0 to Count - 1 pass; with 3 items, Index 3 or -1 throws a
        /// plain System.Exception carrying the rcMain.OutOfBound message.
        /// </summary>
        public QSOTask this[int Index]
        {
            get
            {
                if ((Index >= 0) && (Index < this.FQSOTasks.Count))
                {
                    return this.FQSOTasks[Index];
                }
                else
                {
                    throw new System.Exception(rcMain.OutOfBound);
                }
            }
        }
        public int Count
        {
            get
            {
                return this.FQSOTasks.Count;
            }
        }
        public string QSOTasksXML { get; set; }
        /// <summary>
        /// The setter swaps the backing list reference, so the indexer and Count then reflect the
        /// assigned list. Assigning null makes both throw NullReferenceException on their next use.
        /// </summary>
        public System.Collections.Generic.List<QSOTask> QSOTaskCollection
        {
            get
            {
                return this.FQSOTasks;
            }
            set
            {
                this.FQSOTasks = value;
            }
        }
        /// <summary>
        /// A plain stored value that is set independently; nothing here keeps it equal to Count.
        /// </summary>
        public int WelcomeWindowTaskCount { get; set; }
    }

    public class QSOTask
    {
        private string FDisplayText;
        private int FTaskID;
        private WelcomeTaskWorkflow FWelcomeWindowTask;

        /// <summary>
        /// A new task has empty display text and TaskID -1, and WelcomeWindowTask stays null until
        /// it is assigned.
        /// </summary>
        public QSOTask()
        {
            this.FDisplayText = string.Empty;
            this.FTaskID = -1;
        }
        public int TaskID
        {
            get
            {
                return this.FTaskID;
            }
            set
            {
                this.FTaskID = value;
            }
        }
        public string DisplayText
        {
            get
            {
                return this.FDisplayText;
            }
            set
            {
                this.FDisplayText = value;
            }
        }
        public WelcomeTaskWorkflow WelcomeWindowTask
        {
            get
            {
                return this.FWelcomeWindowTask;
            }
            set
            {
                this.FWelcomeWindowTask = value;
            }
        }
    }

    /// <summary>
    /// Stores one sequence number per named step, each with a plain get and set and no validation.
    /// </summary>
    public class WelcomeTaskWorkflow
    {
        public void WelcomeWindowTask()
        {
        }
        /// <summary>
        /// Every sequence field starts at -1, so a step that is never assigned reads as -1 rather
        /// than 0.
        /// </summary>
        private int FBatchOptimizerSeq = -1;
        public int BatchOptimizerSeq
        {
            get
            {
                return this.FBatchOptimizerSeq;
            }
            set
            {
                this.FBatchOptimizerSeq = value;
            }
        }
        private int FSGAInspectorSeq = -1;
        public int SGAInspectorSeq
        {
            get
            {
                return this.FSGAInspectorSeq;
            }
            set
            {
                this.FSGAInspectorSeq = value;
            }
        }
        private int FSQLScannerSeq = -1;
        public int SQLScannerSeq
        {
            get
            {
                return this.FSQLScannerSeq;
            }
            set
            {
                this.FSQLScannerSeq = value;
            }
        }
        private int FGlobalIndexingSeq = -1;
        public int GlobalIndexingSeq
        {
            get
            {
                return this.FGlobalIndexingSeq;
            }
            set
            {
                this.FGlobalIndexingSeq = value;
            }
        }
        private int FTuningLabSeq = -1;
        public int TuningLabSeq
        {
            get
            {
                return this.FTuningLabSeq;
            }
            set
            {
                this.FTuningLabSeq = value;
            }
        }
        private int FImpactAnalyzerSeq = -1;
        public int ImpactAnalyzerSeq
        {
            get
            {
                return this.FImpactAnalyzerSeq;
            }
            set
            {
                this.FImpactAnalyzerSeq = value;
            }
        }
        /// <summary>
        /// Like the other six, this field has no range check, so any int, including negatives, is
        /// kept as given.
        /// </summary>
        private int FOutlineManagerSeq = -1;
        public int OutlineManagerSeq
        {
            get
            {
                return this.FOutlineManagerSeq;
            }
            set
            {
                this.FOutlineManagerSeq = value;
            }
        }
    }
}
