/*
 * Builds a fixed list of tuning workflows, shows them in the task grid, and for the focused
 * workflow highlights the module panels, step badges and arrows it uses. Each task carries one
 * step number per module, and any value above zero puts that module into the workflow. The
 * designer enables timer1 at 5000 ms, and its ticks move focus row by row until the animation
 * button stops them. Hyperlinks, the Space key, the assistant image and the show-more combo open a
 * module tab or a help page on the host control and then close the form. The show-welcome flag and
 * the last focused row live in TParaComm and are saved when the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using resources = Quest.Tuning.Oracle.Main.rsWelcomeWindow;

namespace Quest.Tuning.Oracle.Main
{
    public partial class frmWelcomeWindow : XtraForm
    {
        #region Private Attrs

        /// <summary>
        /// Row handle that the next timer tick will focus. It is -1 until
        /// grdViewTaskList_FocusedRowChanged copies a real handle into it; a tick at -1 focuses
        /// nothing, paints nothing and then advances to 0.
        /// </summary>
        private int CurrentIndex = -1;
        /// <summary>
        /// Fill colour for the inner controls of a module that belongs to the focused workflow.
        /// </summary>
        private System.Drawing.Color HighlightColor = Color.FromArgb(224, 224, 224);
        /// <summary>
        /// Given to the outer panel of a highlighted module, so any part of that panel not covered
        /// by its inner table looks like a darker frame.
        /// </summary>
        private System.Drawing.Color HighlightBorderColor = Color.FromArgb(160, 160, 160);
        /// <summary>
        /// The same RGB as the BackColor the designer gives every tlp* table, so un-highlighting
        /// restores the designed look.
        /// </summary>
        private System.Drawing.Color BGColor = Color.FromArgb(242, 253, 249);
        /// <summary>
        /// Whether the workflow animation is running. It starts true to match timer1.Enabled and
        /// the stop image the designer puts on btnShowAllWorkflows.
        /// </summary>
        private bool IsSelectShowWorkflows = true;

        /// <summary>
        /// Host control; every Open* method goes through it to select a module tab or to show help,
        /// community or tutorial pages.
        /// </summary>
        private ucMainAllModules ParentTabControl;

        #endregion Private Attrs



        #region Ctor

        /// <summary>
        /// InitializeComponent must come first because every control field is null until it runs.
        /// Task data is loaded before the saved row is focused, since that saved value is a row
        /// handle into the table built here.
        /// </summary>
        public frmWelcomeWindow(ucMainAllModules aMainAllModules)
        {
            InitializeComponent();
            this.ParentTabControl = aMainAllModules;

            this.grdTaskList.Dock = DockStyle.Fill;
            this.grdViewTaskList.ClearSelection();

            // Setting Checked raises chkShowWelcome_CheckedChanged when the value changes, and
            // that handler writes the same value straight back to TParaComm.
            this.chkShowWelcome.Checked = TParaComm.Instance.ShowWelcomeWindow;

            InitWelcomeWindowData(this.GetQSOTaskList());

            // A change of focused row raises grdViewTaskList_FocusedRowChanged, which sets
            // CurrentIndex and paints the workflow, so the animation continues from the remembered
            // task.
            this.grdViewTaskList.FocusedRowHandle = TParaComm.Instance.LastShowWelcomeWindowTask;
        }

        #endregion
    


        #region Private Method

        /// <summary>
        /// Turns the task list into rows of tblWelcomeWindow: the caption, the task ID and all
        /// seven step numbers. The loop runs over the collection's Count, while the guard checks
        /// WelcomeWindowTaskCount; DefineTask raises both together, so they agree. When the count
        /// is zero the table stays empty and the grid keeps the DataSet as its source.
        /// </summary>
        private void InitWelcomeWindowData(QSOTasks aQSOTaskListData)
        {
            // Removes earlier rows so that a second load does not add duplicates.
            tblWelcomeWindow.Clear();
            if (aQSOTaskListData.WelcomeWindowTaskCount > 0)
            {
                DataRow NewRow;
                for (int i = 0; i < aQSOTaskListData.QSOTaskCollection.Count; i++)
                {
                    NewRow = tblWelcomeWindow.NewRow();
                    NewRow[colTaskCaption] = aQSOTaskListData.QSOTaskCollection[i].DisplayText;
                    NewRow[colBatchOptimizerSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.BatchOptimizerSeq;
                    NewRow[colGlobalIndexingSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.GlobalIndexingSeq;
                    NewRow[colImpactAnalyzerSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.ImpactAnalyzerSeq;
                    NewRow[colOutlineManagerSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.OutlineManagerSeq;
                    NewRow[colSGAInspectorSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.SGAInspectorSeq;
                    NewRow[colSQLScannerSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.SQLScannerSeq;
                    NewRow[colTuningLabSeq] = aQSOTaskListData.QSOTaskCollection[i].WelcomeWindowTask.TuningLabSeq;
                    // Task IDs are not contiguous (0, 1, 3, 5, 6, 7, 8), so the grid's row handle,
                    // not this ID, is what gets stored as the last task.
                    NewRow[colTaskID] = aQSOTaskListData.QSOTaskCollection[i].TaskID;

                    tblWelcomeWindow.Rows.Add(NewRow);
                }

                // Binds the grid to the table itself rather than to dsWelcomeWindow, as set in the
                // designer.
                this.grdTaskList.DataSource = tblWelcomeWindow;
            }
        }

        /// <summary>
        /// Focuses CurrentIndex, repaints, then advances with wrap-around. With 7 rows and
        /// CurrentIndex 6: row 6 is focused, 6 &lt; 6 is false, so the next tick starts again at
        /// row 0. When the focus really changes, the FocusedRowChanged handler also sets
        /// CurrentIndex to that handle before the increment here moves it on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            grdViewTaskList.FocusedRowHandle = CurrentIndex;

            UpdateFocusWorkflow();

            if (CurrentIndex < this.tblWelcomeWindow.Rows.Count - 1)
            {
                CurrentIndex++;
            }
            else
            {
                CurrentIndex = 0;
            }
        }

        /// <summary>
        /// Arrows are only shown or hidden; their images come from the designer.
        /// </summary>
        private void IsEnable_imgArrow1(bool aEnable)
        {
            this.imgArrow1.Visible = aEnable;
        }

        private void IsEnable_imgArrow2(bool aEnable)
        {
            this.imgArrow2.Visible = aEnable;
        }

        private void IsEnable_imgArrow4(bool aEnable)
        {
            this.imgArrow4.Visible = aEnable;
        }
        
        /// <summary>
        /// On highlight, the image, link and inner table take HighlightColor and the outer panel
        /// takes HighlightBorderColor; otherwise all four go back to BGColor. The other five
        /// SetDisplayProperty methods follow the same pattern for their own module.
        /// </summary>
        private void SetDisplayProperty_BatchOptimizer(bool aEnable)
        {
            if (!aEnable)
            {
                imgBatchOptimizer.BackColor = lnkBatchOptimizer.BackColor = tlpBatch.BackColor = BGColor;
                pnlBatch.BackColor = BGColor;
            }
            else
            {
                imgBatchOptimizer.BackColor = lnkBatchOptimizer.BackColor = tlpBatch.BackColor = HighlightColor;
                pnlBatch.BackColor = HighlightBorderColor;
            }
        }

        private void SetDisplayProperty_Analyzer(bool aEnable)
        {
            if (!aEnable)
            {
                imgAnalyzer.BackColor = tlpAIM.BackColor = lnkImpactAnalyzer.BackColor = BGColor;
                pnlAIM.BackColor = BGColor;
            }
            else
            {
                imgAnalyzer.BackColor = tlpAIM.BackColor = lnkImpactAnalyzer.BackColor = HighlightColor;
                pnlAIM.BackColor = HighlightBorderColor;
            }
        }
        
        private void SetDisplayProperty_Indexing(bool aEnable)
        {
            if (!aEnable)
            {
                tlpUIA.BackColor = imgIndexing.BackColor = lnkIndexing.BackColor = BGColor;
                pnlUIA.BackColor = BGColor;
            }
            else
            {
                tlpUIA.BackColor = imgIndexing.BackColor = lnkIndexing.BackColor = HighlightColor;
                pnlUIA.BackColor = HighlightBorderColor;
            }
        }

        private void SetDisplayProperty_Scanner(bool aEnable)
        {
            if (!aEnable)
            {
                imgScanner.BackColor = lnkScanner.BackColor = tlpScan.BackColor = BGColor;
                pnlScan.BackColor = BGColor;
            }
            else
            {
                imgScanner.BackColor = lnkScanner.BackColor = tlpScan.BackColor = HighlightColor;
                pnlScan.BackColor = HighlightBorderColor;
            }
        }

        private void SetDisplayProperty_Inspector(bool aEnable)
        {
            if (!aEnable)
            {
                imgInspector.BackColor = lnkSGAInspector.BackColor = tlpInspect.BackColor = BGColor;
                pnlInspect.BackColor = BGColor;
            }
            else
            {
                imgInspector.BackColor = lnkSGAInspector.BackColor = tlpInspect.BackColor = HighlightColor;
                pnlInspect.BackColor = HighlightBorderColor;
            }
        }

        private void SetDisplayProperty_TuningLab(bool aEnable)
        {
            if (!aEnable)
            {
                imgTuningLab.BackColor = lnkTuningLab.BackColor = tlpLab.BackColor = BGColor;
                pnlLab.BackColor = BGColor;
            }
            else
            {
                imgTuningLab.BackColor = lnkTuningLab.BackColor = tlpLab.BackColor = HighlightColor;
                pnlLab.BackColor = HighlightBorderColor;
            }
        }

        /// <summary>
        /// Paints the focused row's workflow. Each step value is read as text and parsed, so the
        /// row must hold whole numbers, which InitWelcomeWindowData always writes.
        /// OutlineManagerSeq is read but has no panel or badge here. Example for task 3
        /// (ImpactAnalyzer 2, TuningLab 1, all others -1): the indexing-and-lab and analyzer panels
        /// light up with badges 1 and 2, arrow2 is shown, and arrow1 and arrow4 are hidden.
        /// </summary>
        private void UpdateFocusWorkflow()
        {
            // A negative handle means no data row is focused, so the current highlighting is left
            // as it is.
            if (grdViewTaskList.FocusedRowHandle >= 0)
            {
                DataRow CurrentRow = this.grdViewTaskList.GetDataRow(this.grdViewTaskList.FocusedRowHandle);
                // Reading fields of a Deleted row throws, and a Detached row is no longer in the
                // table, so both are skipped.
                if ((CurrentRow != null) 
                    && (CurrentRow.RowState != DataRowState.Deleted) 
                    && (CurrentRow.RowState != DataRowState.Detached))
                {
                    int BatchOptimizerSeq = int.Parse(CurrentRow[colBatchOptimizerSeq].ToString());
                    int GlobalIndexingSeq = int.Parse(CurrentRow[colGlobalIndexingSeq].ToString());
                    int SGAInspectorSeq = int.Parse(CurrentRow[colSGAInspectorSeq].ToString());
                    int OutlineManagerSeq = int.Parse(CurrentRow[colOutlineManagerSeq].ToString());
                    int SQLScannerSeq = int.Parse(CurrentRow[colSQLScannerSeq].ToString());
                    int TuningLabSeq = int.Parse(CurrentRow[colTuningLabSeq].ToString());
                    int ImpactAnalyzerSeq = int.Parse(CurrentRow[colImpactAnalyzerSeq].ToString());
                    SetDisplayProperty_BatchOptimizer(BatchOptimizerSeq > 0);
                    SetDisplayProperty_Indexing(GlobalIndexingSeq > 0);
                    SetDisplayProperty_Inspector(SGAInspectorSeq > 0);
                    SetDisplayProperty_Scanner(SQLScannerSeq > 0);
                    SetDisplayProperty_TuningLab(TuningLabSeq > 0);
                    SetDisplayProperty_Analyzer(ImpactAnalyzerSeq > 0);

                    SetSteps(imgStep_BatchOptimizer, BatchOptimizerSeq);
                    SetSteps(imgStep_Indexing, GlobalIndexingSeq);
                    SetSteps(imgStep_Inspector, SGAInspectorSeq);
                    SetSteps(imgStep_Scanner, SQLScannerSeq);
                    SetSteps(imgStep_TuningLab, TuningLabSeq);
                    SetSteps(imgStep_Analyzer, ImpactAnalyzerSeq);

                    // Each arrow is shown only when modules on both of its sides take part. Arrow1
                    // sits between the scanner/inspector column and the tuning lab/indexing
                    // column. Arrow2 sits between that column and the analyzer. Arrow4 sits
                    // between the batch optimizer panel above and the scanner/inspector column
                    // below.
                    IsEnable_imgArrow1(((SQLScannerSeq > 0) || (SGAInspectorSeq > 0)) && ((TuningLabSeq > 0) || (GlobalIndexingSeq > 0)));
                    IsEnable_imgArrow2(((TuningLabSeq > 0) || (GlobalIndexingSeq > 0)) && (ImpactAnalyzerSeq > 0));
                    IsEnable_imgArrow4(((SQLScannerSeq > 0) || (SGAInspectorSeq > 0)) && (BatchOptimizerSeq > 0));
                }
            }
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Makes the timer state follow IsSelectShowWorkflows.
        /// </summary>
        private void edtShowAllWorkflows_CheckedChanged(object sender, EventArgs e)
        {
            if (IsSelectShowWorkflows)
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        private void edtShowAllModules_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsSelectShowWorkflows)
            {
                IsSelectShowWorkflows = false;
            }
            UpdateFocusWorkflow();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Negative handles are ignored, so CurrentIndex and the saved task always keep the last
        /// real row. The value is written to the registry only in frmWelcomeWindow_FormClosing.
        /// </summary>
        private void grdViewTaskList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grdViewTaskList.FocusedRowHandle >= 0)
            {
                CurrentIndex = grdViewTaskList.FocusedRowHandle;
                TParaComm.Instance.LastShowWelcomeWindowTask = CurrentIndex;
                UpdateFocusWorkflow();
            }
        }

        private void grdViewTaskList_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region Paints

        /// <summary>
        /// Badges exist only for steps 1 to 5. Every other value, including the -1 used for modules
        /// outside the workflow and 0, clears the image.
        /// </summary>
        private void SetSteps(System.Windows.Forms.PictureBox aImageBox, int aStepNum)
        {
            switch (aStepNum)
            {
                case 1:
                    aImageBox.Image = resources.task_1;
                    break;
                case 2:
                    aImageBox.Image = resources.task_2;
                    break;
                case 3:
                    aImageBox.Image = resources.task_3;
                    break;
                case 4:
                    aImageBox.Image = resources.task_4;
                    break;
                case 5:
                    aImageBox.Image = resources.task_5;
                    break;
                default:
                    aImageBox.Image = null;
                    break;
            }
        }        

        #endregion

        #region Define Workflow in Welcome Screen
        /// <summary>
        /// Adds one workflow. Apart from the ID and text, the arguments run Batch, GlobalIndexing,
        /// Impact, Outline, SGA, Scanner, TuningLab, which is not the column order of
        /// tblWelcomeWindow.
        /// </summary>
        private void DefineTask(QSOTasks tasks, int id, string str, int BatchOptimizerSeq, int GlobalIndexingSeq, int ImpactAnalyzerSeq,
            int OutlineManagerSeq,int SGAInspectorSeq,int SQLScannerSeq,int TuningLabSeq)
        {
            QSOTask NewTask = new QSOTask();
            NewTask.TaskID = id;
            NewTask.DisplayText = str;
            NewTask.WelcomeWindowTask = new WelcomeTaskWorkflow();
            NewTask.WelcomeWindowTask.BatchOptimizerSeq = BatchOptimizerSeq;
            NewTask.WelcomeWindowTask.GlobalIndexingSeq = GlobalIndexingSeq;
            NewTask.WelcomeWindowTask.ImpactAnalyzerSeq = ImpactAnalyzerSeq;
            NewTask.WelcomeWindowTask.OutlineManagerSeq = OutlineManagerSeq;
            NewTask.WelcomeWindowTask.SGAInspectorSeq = SGAInspectorSeq;
            NewTask.WelcomeWindowTask.SQLScannerSeq = SQLScannerSeq;
            NewTask.WelcomeWindowTask.TuningLabSeq = TuningLabSeq;
            tasks.QSOTaskCollection.Add(NewTask);
            // Kept in step with the collection; InitWelcomeWindowData checks this count before it
            // loads anything.
            tasks.WelcomeWindowTaskCount++;
        }

        /// <summary>
        /// The seven workflows shown on the form, in grid order. -1 keeps a module out of a
        /// workflow, and a positive value is its step. Example for ID 0: Scanner is step 1 and
        /// TuningLab is step 2, so when that row is focused arrow1 appears between them.
        /// </summary>
        private QSOTasks GetQSOTaskList()
        {
            QSOTasks QSOTaskList = new QSOTasks();
            DefineTask(QSOTaskList, 0, rcMain.OptimizePoorlyPerformingSQLInSourceCode, -1, -1, -1, -1, -1, 1, 2);
            DefineTask(QSOTaskList, 1, rcMain.MaximizeSQLPerformance, -1, -1, -1, -1, -1, -1, 1);
            DefineTask(QSOTaskList, 3, rcMain.OptimizeASQLUsingIndexes, -1, -1, 2, -1, -1, -1, 1);
            DefineTask(QSOTaskList, 5, rcMain.ImprovePerformanceForAGroupOfSQLUsingIndexes, -1, 1, 2, -1, -1, -1, -1);
            DefineTask(QSOTaskList, 6, rcMain.AutomateSQLOptimization, 1, -1, -1, -1, -1, -1, -1);
            DefineTask(QSOTaskList, 7, rcMain.AnalyzeImpactOfDatabaseChangesOnSQL, -1, -1, 1, -1, -1, -1, -1);
            DefineTask(QSOTaskList, 8, rcMain.FindPoorlyPerformingSQLFromSGA, -1, -1, -1, -1, 1, -1, 2);
            return QSOTaskList;
        }

        #endregion

        #endregion Event Handler

        /// <summary>
        /// Toggles the flag and the timer together so they never disagree, then updates the button
        /// and repaints the current row.
        /// </summary>
        private void btnShowAllWorkflows_Click(object sender, EventArgs e)
        {
            IsSelectShowWorkflows = !IsSelectShowWorkflows;
            timer1.Enabled = IsSelectShowWorkflows;

            UpdateButtonAppearance();
            UpdateFocusWorkflow();
        }

        /// <summary>
        /// The button always offers the opposite action: "stop" with the stop image while the
        /// animation runs, "start" with the play image while it is stopped.
        /// </summary>
        private void UpdateButtonAppearance()
        {
            if (IsSelectShowWorkflows)
            {
                btnShowAllWorkflows.Text = rcMain.StopAnimation;
                btnShowAllWorkflows.ToolTip = rcMain.StopAnimatingWorkflows;
                btnShowAllWorkflows.Image = resources.qso_Stop;
            }
            else
            {
                btnShowAllWorkflows.Text = rcMain.StartAnimation;
                btnShowAllWorkflows.ToolTip = rcMain.StartAnimatingWorkflows;
                btnShowAllWorkflows.Image = resources.qso_Play;
            }
        }

        private void imgShowMeMore_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void imgShowMeMore_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void imgShowMeMore_MouseClick(object sender, MouseEventArgs e)
        {
            OpenOnlineHelp();
        }
       
        private void lnkShowMeMore_MouseClick(object sender, MouseEventArgs e)
        {
            OpenOnlineHelp();
        }

        /// <summary>
        /// A single mouse click raises both Click and MouseClick on imgAssistant, and both are
        /// wired in the designer, so this handler and imgAssistant_Click both run.
        /// </summary>
        private void imgAssistant_MouseClick(object sender, MouseEventArgs e)
        {
            OpenOnlineHelp();
        }

        /// <summary>
        /// Handled is set so that the editor does not carry out its own default link action after
        /// the tab has been opened. The other OpenLink handlers do the same.
        /// </summary>
        private void lnkBatchOptimizer_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenBatchOptimizer();
            e.Handled = true;
        }

        private void lnkSGAInspector_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenInspector();
            e.Handled = true;
        }

        private void lnkScanner_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenScanner();
            e.Handled = true;
        }

        private void lnkIndexing_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenIndexing();
            e.Handled = true;
        }

        private void lnkTuningLab_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenTuningLab();
            e.Handled = true;
        }

        private void lnkImpactAnalyzer_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenImpactAnalyzer();
            e.Handled = true;
        }

        private void imgShowMeMore_Click(object sender, EventArgs e)
        {
            OpenCommunity();
        }

        private void imgAssistant_Click(object sender, EventArgs e)
        {
            OpenCommunity();
        }

        private void lnkShowMeMore_OpenLink(object sender, OpenLinkEventArgs e)
        {
            OpenCommunity();
            e.Handled = true;
        }

        private void grdTaskList_Load(object sender, EventArgs e)
        {
        }

        private void grdTaskList_LocationChanged(object sender, EventArgs e)
        {
        }

        private void OpenSupportBundle()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.Support);
            this.Close();
        }

        /// <summary>
        /// Each module opener selects its tab on the host and closes the form. Closing raises
        /// FormClosing, which saves the settings. TuningLab maps to SQLTuning and Indexing to UIA.
        /// </summary>
        private void OpenBatchOptimizer()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.BatchOptimizer);
            this.Close();
        }

        private void OpenScanner()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.Scanner);
            this.Close();
        }

        private void OpenInspector()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.Inspector);
            this.Close();
        }

        private void OpenTuningLab()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.SQLTuning);
            this.Close();
        }

        private void OpenIndexing()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.UIA);
            this.Close();
        }

        private void OpenImpactAnalyzer()
        {
            this.ParentTabControl.SelectAndOpenTab(ucMainTabs.LabModules.Impact);
            this.Close();
        }

        /// <summary>
        /// The help pages are reached through the host's ucMainModules1 member, and the welcome
        /// form is then closed.
        /// </summary>
        private void OpenOnlineHelp()
        {
            this.ParentTabControl.ucMainModules1.DisplayOnlineHelp();
            this.Close();
        }

        private void OpenCommunity()
        {
            this.ParentTabControl.ucMainModules1.DisplayCommunity();
            this.Close();
        }

        private void OpenOnlineTutorial()
        {
            this.ParentTabControl.ucMainModules1.DisplayTutorial();
            this.Close();
        }

        /// <summary>
        /// Only the in-memory setting changes here; it reaches the registry when the form closes.
        /// </summary>
        private void chkShowWelcome_CheckedChanged(object sender, EventArgs e)
        {
            TParaComm.Instance.ShowWelcomeWindow = this.chkShowWelcome.Checked;
        }

        /// <summary>
        /// Runs on every close path (Escape, module links, help and community), so both values are
        /// always saved.
        /// </summary>
        private void frmWelcomeWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            TParaComm.Instance.SaveShowWelcomeWindowValuesToReg();
            TParaComm.Instance.SaveLastShowWelcomeWindowTaskValuesToReg();
        }

        /// <summary>
        /// KeyData must equal Escape exactly, so Escape pressed with Shift, Ctrl or Alt does not
        /// close the form.
        /// </summary>
        private void frmWelcomeWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Exact match on Space with no modifiers. The same pattern opens each module from its
        /// link.
        /// </summary>
        private void lnkBatchOptimizer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenBatchOptimizer();
            }
        }

        private void lnkSGAInspector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenInspector();
            }
        }

        private void lnkScanner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenScanner();
            }
        }

        private void lnkIndexing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenIndexing();
            }
        }

        private void lnkTuningLab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenTuningLab();
            }
        }

        private void lnkImpactAnalyzer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenImpactAnalyzer();
            }
        }

        private void lnkShowMeMore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                this.OpenOnlineHelp();
            }
        }

        /// <summary>
        /// Item 0 opens the community page, item 1 opens online help and also calls the host's
        /// ShowHelp, and item 2 shows the tutorials help without closing the form. Afterwards the
        /// text goes back to the "Show me more" caption, so the combo reads like a menu and not
        /// like a selection.
        /// </summary>
        private void cmbShowMeMore_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(this.cmbShowMeMore.SelectedIndex)
            {
                case 0:
                    this.OpenCommunity();
                    break;
                case 1:
                    this.OpenOnlineHelp();
                    ParentTabControl.ShowHelp();
                    break;
                case 2:
                    ParentTabControl.ShowUserSQLOptimizerTutorialsHelp();
                    break;
            }

            this.cmbShowMeMore.Text = rcMain.ShowMeMore;
            this.cmbShowMeMore.ClosePopup();
        }

        private void cmbShowMeMore_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opening the popup on hover makes the combo work as a hover menu.
        /// </summary>
        private void cmbShowMeMore_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            this.cmbShowMeMore.ShowPopup();
        }

        /// <summary>
        /// The hand cursor is shown only while a row is focused.
        /// </summary>
        private void grdTaskList_MouseEnter(object sender, EventArgs e)
        {
            if (grdViewTaskList.FocusedRowHandle >= 0)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        private void grdTaskList_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs TCommon.ForcePerformLayout on the outer layout table and on the show-more table
        /// once the form loads.
        /// </summary>
        private void frmWelcomeWindow_Load(object sender, EventArgs e)
        {
            TCommon.ForcePerformLayout(baseTableLayoutPanel1);
            TCommon.ForcePerformLayout(baseTableLayoutPanel6);
        }
    }
}
