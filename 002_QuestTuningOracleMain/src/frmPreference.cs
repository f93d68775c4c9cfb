/*
 * Shows a preferences dialog whose left tree, built from an in-memory DataTable, selects which
 * settings page fills the right panel. Each page is a ucPrefBase control. It is created on first
 * visit, cached in a field, parented to pnlContent and stored in the node's Tag, so parent and
 * child rows that map to the same page share one instance. Pages that feed each other, such as the
 * optimizer, index and plan intelligence groups, are created together and kept in sync through
 * change handlers. OK validates every loaded leaf page, then saves every control in the content
 * panel, and closes only if both succeed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.SQLClassification;
using Quest.Tuning.Oracle.OutlineManager;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Oracle.Scanner;

namespace Quest.Tuning.Oracle.Main
{
    public partial class frmPreference : XtraForm
    {
        /// <summary>
        /// Signature of the PreferenceResetLayout event; the list names the layouts the receiver is
        /// asked to restore.
        /// </summary>
        public delegate void ResetLayoutHandler(List<TOracleCommon.Layouts> arrayLayouts);

        /// <summary>
        /// ID of the development root row. Its child rows get about 999.01, 999.02 and so on, which
        /// keeps them apart from the 1 to 8 range used by DefineNav.
        /// </summary>
        private const int C_DevelopmentOptions_ID = 999;
        private ucPrefCommDeb prefCommDeb1;
        private ucTraceSetup prefTraceSetup;
        private ucPrefPlan prefQExplain;
        private ucPrefCommDataDir prefCommDataDir;
        private ucPrefCommBMF prefCommBMF;
        private ucPrefCommAppearance prefCommAppearance;
        private ucPrefCommOptions prefCommOptions;
        private ucPrefCommonSC prefCommonSC;
        private ucPrefOracleLicense prefCommonOracleLicense;
        private ucPrefScanOpt prefScanOpt1;
        private ucPrefBaselineQta prefBaselineQta1;
        private ucPrefBaselineInt ucPrefBaselineInt1;
        private ucPrefPracShow prefPracShow1;
        private ucPrefPracTbl prefPracTbl1;
        private ucPrefPracIdx prefPracIdx1;
        private ucPrefPracSts prefPracSts1;
        private ucPrefPracPln prefPracPln1;
        private ucPrefIdexInt prefIndexInt;
        private ucPrefIdexOpt prefIndexOpt;
        private ucPrefIdexTyp prefIdexTyp1;
        /// <summary>
        /// Set true by Preference_Load. LoadIndexIntelligenceControls clears it after reloading the
        /// index intelligence page once, so later visits in the same session do not reload that
        /// page.
        /// </summary>
        private bool FLoadIndexSettings;
        private ucPrefOutlineShow prefOutlineGeneral;
        private ucPrefQueueOptions prefQueueOptions;
        private ucPrefOptzInt prefOptzInt1;
        private ucPrefOptzOpt prefOptzOpt1;
        private ucPrefOptzApp prefOptzApp1;
        private ucPrefOptzQry prefOptzQry1;
        private ucPrefOptzJon prefOptzJon1;
        private ucPrefOptzAcc prefOptzAcc1;
        private ucPrefOptzPll prefOptzPll1;
        private ucPrefOptzOth prefOptzOth1;
        private ucPrefOptzQta prefOptzQta1;
        /// <summary>
        /// Set true by Preference_Load and cleared by the first
        /// LoadOptimizationIntelligenceControls call.
        /// </summary>
        private bool FLoadOptSettings;
        private ucPrefQueueExecution prefQueueExecuteSQL;
        private ucPrefQueueExecutionMethod prefQueueExecutionMethod;
        private ucPrefQueueTerminationCriteria prefQueueTerminationCriteria;
        private ucPrefQueueBestAltCriteria prefQueueBestAltCriteria;
        /// <summary>
        /// Module the dialog was opened from. SelectedModulePreference maps it to a root caption to
        /// focus when no FocusedNodeContent jump was requested.
        /// </summary>
        private ucMainTabs.LabModules SelectedModule;
        private ucPrefSQLLLabTestRunSettings prefSQLLLabTestRunSettings;
        private ucPrefUIAGeneral prefUIAGeneral;
        /// <summary>
        /// When a caller sets this to anything but None before the form loads, Preference_Load
        /// jumps to the matching page instead of the module's page, then sets it back to None.
        /// </summary>
        public ucMainTabs.UserSelectedPrefWindowNodeContent FocusedNodeContent = ucMainTabs.UserSelectedPrefWindowNodeContent.None;
        /// <summary>
        /// Cache of the optimizer intelligence XML. The first OptimizeLevelChangeEvent fills it,
        /// and later level changes reuse the same text.
        /// </summary>
        private string FILDefaultSettingXml;
        private string FSLDefaultSettingXml;
        public event ResetLayoutHandler PreferenceResetLayout;
        /// <summary>
        /// Layout key for this form, given to the trace setup page and to the static
        /// ResetDefaultLayout.
        /// </summary>
        private static readonly TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.frmPreference;

        public frmPreference()
        {
            // Leaves SelectedModule at its default value and attaches no reset handler, so
            // SelectedModulePreference uses whatever its switch gives for that value.
            InitializeComponent();
        }

        /// <summary>
        /// The reset handler is attached here. Preference_RestoreLayouts raises this event when the
        /// general options page asks for layouts to be restored.
        /// </summary>
        public frmPreference(ucMainTabs.LabModules aModule, ResetLayoutHandler Reset)
        {
            InitializeComponent();
            SelectedModule = aModule;
            this.PreferenceResetLayout += Reset;
            // The help file is set once here; SetTreeListHelpTopic later changes only the topic on
            // each focus change.
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
        }

        /// <summary>
        /// Runs on every focus change in the navigation tree. It makes sure the focused page
        /// exists, picks its help topic, disables the page being left and shows the new one. The
        /// order matters, because NodeControlBringToFront can only show a control after
        /// LoadTreeNodeTag has put it in the Tag.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TLogMessage.EnterMethod(LogCategory.Debug, "Enter method: treeList1_FocusedNodeChanged");
            try
            {
                if (trvNav.FocusedNode == null)
                    return;

                // Preference_Load clears the table before rebuilding it, so focus events raised
                // while no table exists are ignored.
                if (dataSet1.Tables.Count > 0)
                {
                    // A null Tag means this node's page was never built. A node already showing
                    // the quota page recounts the selected hints, so the total reflects edits made
                    // on the hint pages. For a parent whose own page exists, its first child is
                    // loaded too, so the child has a Tag before it is focused.
                    if (null == trvNav.FocusedNode.Tag)
                        LoadTreeNodeTag(trvNav.FocusedNode);
                    else if (trvNav.FocusedNode.Tag == prefOptzQta1)
                        GetTotalHintsSelected();
                    else if (trvNav.FocusedNode.HasChildren && trvNav.FocusedNode.FirstNode.Tag == null)
                        LoadTreeNodeTag(trvNav.FocusedNode.FirstNode);
                    
                    SetTreeListHelpTopic(trvNav.FocusedNode);

                    // OldNode is null on the very first focus, when there is no page to disable.
                    if (e.OldNode != null)
                        DisableNodeControl(e.OldNode, e.Node);

                    NodeControlBringToFront(trvNav.FocusedNode);
                }
            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.Debug, "Exit method: treeList1_FocusedNodeChanged");
            }
        }

        /// <summary>
        /// Attaches the page in the node's Tag to the content panel, fills the panel with it, and
        /// reads its stored settings. If LoadSetting fails, the error is shown but the control
        /// stays in the panel, so SaveNodes still reaches it.
        /// </summary>
        private void LoadNodeTagControl(DevExpress.XtraTreeList.Nodes.TreeListNode aNode)
        {
            string aMsg = "";
            TLogMessage.SendLog(LogCategory.Debug, "Load user control of node: {0}", aNode.GetValue("Caption"));

            if (aNode == null)
                return;
            ucPrefBase aPrefUC = (ucPrefBase)aNode.Tag;

            if (aPrefUC != null)
            {
                aPrefUC.Parent = pnlContent;
                aPrefUC.Dock = DockStyle.Fill;

                if (aPrefUC.LoadSetting(out aMsg) == false)
                {
                    ShowMessage.Error(aMsg);
                    return;
                }
            }
            else
            {
                TLogMessage.SendLog(LogCategory.Debug, "prefUC is NULL in LoadNodeTagControl");
            }
        }

        /// <summary>
        /// Re-enables the page and lets it run its BeforeBringToFront hook. It then raises the page
        /// above the others stacked in pnlContent. They all use Dock.Fill, so only the topmost one
        /// is visible.
        /// </summary>
        private void NodeControlBringToFront(DevExpress.XtraTreeList.Nodes.TreeListNode aNode)
        {
            TLogMessage.EnterMethod(LogCategory.Debug, "Enter method: NodeControlBringToFront");
            try
            {
                if (aNode == null)
                    return;
                ucPrefBase aPrefUC = (ucPrefBase) aNode.Tag;
                if (aPrefUC != null)
                {
                    TLogMessage.SendLog(LogCategory.Debug, "Bring node control to front: {0}", aNode.GetValue("Caption"));
                    aPrefUC.Enabled = true;
                    aPrefUC.BeforeBringToFront();
                    aPrefUC.BringToFront();
                }
            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.Debug, "Exit method: NodeControlBringToFront");
            }
        }

        /// <summary>
        /// Disables the page being left so only the visible page accepts input. When both nodes
        /// share one control, as a parent and its first child usually do, nothing is disabled,
        /// because that same control is shown again next. Nothing happens if either node has no
        /// page yet.
        /// </summary>
        private void DisableNodeControl(DevExpress.XtraTreeList.Nodes.TreeListNode aPrvNode,
                                        DevExpress.XtraTreeList.Nodes.TreeListNode aCurNode)
        {
            if (aCurNode.Tag == null || aPrvNode.Tag == null)
                return;
            if (aCurNode.Tag != aPrvNode.Tag)
            {
                TLogMessage.SendLog(LogCategory.Debug, "Disable node control: {0}", aPrvNode.GetValue("Caption"));
                ucPrefBase aPrefUC = (ucPrefBase) aPrvNode.Tag;
                if (aPrefUC != null)
                    aPrefUC.Enabled = false;
            }
        }

        /// <summary>
        /// Values are taken in column order: ID, ParentID, Category, Caption, Content.
        /// </summary>
        private void AddNavEntry(DataTable dt, params object[] objs)
        {
            DataRow NewRow = dt.NewRow();
            NewRow.ItemArray = objs;
            dt.Rows.Add(NewRow);
        }

        /// <summary>
        /// Builds the navigation table. ID and ParentID carry the hierarchy: 2.131 has parent 2.13,
        /// which has parent 2.1, which has parent 2, a root because its ParentID is 0. Caption is
        /// the displayed text. Content is the key that LoadTreeNodeTag switches on and that the
        /// Go-to methods search for.
        /// </summary>
        private void DefineNav()
        {
            // Define Table
            DataTable dt = dataSet1.Tables.Add();
            dt.Columns.Add("ID", typeof (double));
            dt.Columns.Add("ParentID", typeof (double));
            dt.Columns.Add("Category", typeof (string));
            dt.Columns.Add("Caption", typeof (string));
            dt.Columns.Add("Content", typeof (string));

            // Add Table Date
            AddNavEntry(dt, 1, 0, "Gerneral", PreferencesXML.PrefNav_Caption_General, "GeneralOptions");
            AddNavEntry(dt, 1.1, 1, "Gerneral", PreferencesXML.PrefNav_Caption_Options, "GeneralOptions");
            AddNavEntry(dt, 1.2, 1, "Gerneral", PreferencesXML.PrefNav_Caption_SQLClassification, "SQL Classification");
            AddNavEntry(dt, 1.3, 1, "Gerneral", PreferencesXML.PrefNav_Caption_TraceSetup, "TraceSetup");
            AddNavEntry(dt, 1.4, 1, "Gerneral", PreferencesXML.PrefNav_Caption_ExecutionPlan, "ExecutionPlan");
            AddNavEntry(dt, 1.5, 1, "Gerneral", PreferencesXML.PrefNav_Caption_TestForScalability, "Test for Scalability");
            AddNavEntry(dt, 1.6, 1, "Gerneral", PreferencesXML.PrefNav_Caption_DirectorySetup, "Directory Setup");
            AddNavEntry(dt, 1.7, 1, "Gerneral", PreferencesXML.PrefNav_Caption_Licensing, "Licensing");
            AddNavEntry(dt, 1.8, 1, "Gerneral", PreferencesXML.PrefNav_Caption_Appearance, "Appearance");
            AddNavEntry(dt, 2, 0, "SQLab", PreferencesXML.PrefNav_Caption_OptimizeSQL, "OptIntelligence");
            AddNavEntry(dt, 2.1, 2, "SQLab", PreferencesXML.PrefNav_Caption_Optimizer, "OptIntelligence");
            AddNavEntry(dt, 2.11, 2.1, "SQLab", PreferencesXML.PrefNav_Caption_Intelligence, "OptIntelligence");
            AddNavEntry(dt, 2.12, 2.1, "SQLab", PreferencesXML.PrefNav_Caption_Optimization, "OptOpt");
            
            // Hints (2.13) reuses OptOptApproaches, the Content of its first child 2.131, so the
            // group node opens the optimization approaches page.
            AddNavEntry(dt, 2.13, 2.1, "SQLab", PreferencesXML.PrefNav_Caption_Hints, "OptOptApproaches");
            AddNavEntry(dt, 2.131, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_OptimizationApproaches, "OptOptApproaches");
            AddNavEntry(dt, 2.132, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_AccessPaths, "OptAccess");
            AddNavEntry(dt, 2.133, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_QueryTransformations, "OptTrans");
            AddNavEntry(dt, 2.134, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_JoinOrdersOperations, "OptJoinOrder");
            AddNavEntry(dt, 2.135, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_ParallelExecution, "OptParallel");
            AddNavEntry(dt, 2.136, 2.13, "SQLab", PreferencesXML.PrefNav_Caption_Other, "OptOthers");

            AddNavEntry(dt, 2.14, 2.1, "SQLab", PreferencesXML.PrefNav_Caption_Quota, "OptQuota");
            AddNavEntry(dt, 2.2, 2, "SQLab", PreferencesXML.PrefNav_Caption_IndexGeneration, "IndexIntelligence");
            AddNavEntry(dt, 2.21, 2.2, "SQLab", PreferencesXML.PrefNav_Caption_Intelligence, "IndexIntelligence");
            AddNavEntry(dt, 2.22, 2.2, "SQLab", PreferencesXML.PrefNav_Caption_Options, "IndexOptions");
            AddNavEntry(dt, 2.23, 2.2, "SQLab", PreferencesXML.PrefNav_Caption_IndexType, "IndexType");
            // PlanDeployment and PlanDeploymentIntelligence differ in Content, yet LoadTreeNodeTag
            // gives both the same ucPrefBaselineInt instance. Row 2.32 is hidden by
            // Preference_Load.
            AddNavEntry(dt, 2.3, 2, "SQLab", PreferencesXML.PrefNav_Caption_PlanControl, "PlanDeployment");
            AddNavEntry(dt, 2.31, 2.3, "SQLab", PreferencesXML.PrefNav_Caption_Intelligence, "PlanDeploymentIntelligence");
            AddNavEntry(dt, 2.32, 2.3, "SQLab", PreferencesXML.PrefNav_Caption_Hints, "PlanDeploymentQuota");
            AddNavEntry(dt, 2.4, 2, "SQLab", PreferencesXML.PrefNav_Caption_TestRun, "TestRunSettings");
            AddNavEntry(dt, 2.5, 2, "SQLab", PreferencesXML.PrefNav_Caption_BestPractices, "PracticeGeneral");
            AddNavEntry(dt, 2.51, 2.5, "SQLab", PreferencesXML.PrefNav_Caption_General, "PracticeGeneral");
            AddNavEntry(dt, 2.52, 2.5, "SQLab", PreferencesXML.PrefNav_Caption_Table, "PracticeTable");
            AddNavEntry(dt, 2.53, 2.5, "SQLab", PreferencesXML.PrefNav_Caption_Index, "PracticeIndex");
            AddNavEntry(dt, 2.54, 2.5, "SQLab", PreferencesXML.PrefNav_Caption_Statistics, "PracticeStatistics");
            AddNavEntry(dt, 2.55, 2.5, "SQLab", PreferencesXML.PrefNav_Caption_Plan, "PracticePlan");
            AddNavEntry(dt, 3, 0, "Queue", PreferencesXML.PrefNav_Caption_BatchOptimizeSQL, "QueueOptions");
            AddNavEntry(dt, 3.1, 3, "Queue", PreferencesXML.PrefNav_Caption_Options, "QueueOptions");
            AddNavEntry(dt, 3.2, 3, "Queue", PreferencesXML.PrefNav_Caption_Execution, "QueueExecutionMethod");
            // Content QueueExecutionMethod appears on both 3.2 and 3.21; GoToQueueNodes focuses
            // whichever node the lookup returns.
            AddNavEntry(dt, 3.21, 3.2, "Queue", PreferencesXML.PrefNav_Caption_ExecutionMethod, "QueueExecutionMethod");
            AddNavEntry(dt, 3.22, 3.2, "Queue", PreferencesXML.PrefNav_Caption_TerminationCriteria, "QueueTerminationCriteria");
            AddNavEntry(dt, 3.23, 3.2, "Queue", PreferencesXML.PrefNav_Caption_SQLToExecute, "QueueExecuteSQL");
            AddNavEntry(dt, 3.24, 3.2, "Queue", PreferencesXML.PrefNav_Caption_BestAlternativeCriteria, "QueueBestAltCriteria");
            AddNavEntry(dt, 4, 0, "Scanner", PreferencesXML.PrefNav_Caption_ScanSQL, "ScannerOptions");
            AddNavEntry(dt, 4.1, 4, "Scanner", PreferencesXML.PrefNav_Caption_Options, "ScannerOptions");
            // Roots jump from 4 to 8; 999 is kept for the development options root.
            AddNavEntry(dt, 8, 0, "Outlines", PreferencesXML.PrefNav_Caption_ManagePlans, "OutlinesGeneral");
            AddNavEntry(dt, 8.1, 8, "Outlines", PreferencesXML.PrefNav_Caption_General, "OutlinesGeneral");
            
        }

        /// <summary>
        /// Rebuilds the navigation on each load. It clears any old table and nodes, then defines
        /// and binds the new table inside BeginUpdate/EndUpdate. Finally it focuses either the
        /// requested page or the module's page. Any exception is shown to the user and logged,
        /// rather than stopping the form from opening.
        /// </summary>
        private void Preference_Load(object sender, EventArgs e)
        {
            TLogMessage.EnterMethod(LogCategory.Debug, "Enter method: Preference_Load");
            try
            {
                dataSet1.Tables.Clear();
                trvNav.ClearNodes();
                trvNav.BeginUpdate();
                DefineNav();
                // Binding to DefaultView turns each row into a node; the tree list builds parents
                // from ID and ParentID.
                trvNav.DataSource = dataSet1.Tables[0].DefaultView;
                trvNav.PopulateColumns();

                // Only Caption stays visible. The other columns are kept for lookups through
                // GetValue and FindNodeByFieldValue.
                trvNav.Columns["ID"].VisibleIndex = -1;
                trvNav.Columns["ParentID"].VisibleIndex = -1;
                trvNav.Columns["Category"].VisibleIndex = -1;
                trvNav.Columns["Caption"].VisibleIndex = 1;
                trvNav.Columns["Content"].VisibleIndex = -1;
                trvNav.BestFitColumns();
                // Runs after binding, because it appends development nodes directly to the tree.
                CheckAndCreateDevelopmentOptions();

                // The baseline quota page has no visible entry; it is reached only through
                // LoadTreeNodeTag when the plan deployment pages load.
                SetNodeVisibility("PlanDeploymentQuota", false);
                
                trvNav.EndUpdate();

                // Both flags are set before any focus jump, so the first visit to an index or
                // optimizer page in this session sees them true.
                FLoadOptSettings = true;
                FLoadIndexSettings = true;
                if (FocusedNodeContent != ucMainTabs.UserSelectedPrefWindowNodeContent.None)
                {                        
                    // Each case focuses a node, which raises FocusedNodeChanged and builds the
                    // page. FocusedNodeContent is reset afterwards, so a later load falls back to
                    // SelectedModulePreference.
                    switch (FocusedNodeContent)
                    {
                        case ucMainTabs.UserSelectedPrefWindowNodeContent.QueueCriteria:                            
                            GoToQueueNodes("QueueExecutionMethod");
                            break;
                        case ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeOptimizeIL:                        
                            GoToOptIntelligenceNode();
                            break;
                        case ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeIndexIL:                        
                            GoToInxIntelligenceNode();
                            break;
                        case ucMainTabs.UserSelectedPrefWindowNodeContent.OptimizeBaselineIL:
                            GoToBaselineIntelligenceNode();
                            break;
                    }
                    this.FocusedNodeContent = ucMainTabs.UserSelectedPrefWindowNodeContent.None;
                }
                else
                {                                            
                    SelectedModulePreference();
                }

                this.Icon = TCommon.GetProductIcon();
            
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message);
                TLogMessage.SendException(LogCategory.Debug, ex);
            }
            TLogMessage.ExitMethod(LogCategory.Debug, "Exit method: Preference_Load");
        }

        /// <summary>
        /// Adds a Development root with one child per entry from DoCreateDevelopmentOptions, but
        /// only when the current user's DevT parameter equals "T". Any other value adds nothing.
        /// </summary>
        private void CheckAndCreateDevelopmentOptions()
        {
            if (TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, "DevT", "") != "T")
                return;
            
            var developmentOptions = DoCreateDevelopmentOptions();
            if (developmentOptions != null && developmentOptions.Count > 0)
            {
                DataRow NewRow = null;
                DevExpress.XtraTreeList.Nodes.TreeListNode aNode = null;
                // Each child adds 0.01 to the previous ID: the first becomes about 999.01, the
                // second about 999.02, all with ParentID 999.
                float id = C_DevelopmentOptions_ID;
                // Add dev node as root node
                NewRow = dataSet1.Tables[0].NewRow();
                NewRow.ItemArray = new object[] { id, "0", "Development", "Development Options", "Development Options" };
                DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = trvNav.AppendNode(NewRow, -1);
                foreach (var item in developmentOptions)
                {
                    id = id + 0.01F;
                    NewRow = dataSet1.Tables[0].NewRow();
                    NewRow.ItemArray = new object[] { id, C_DevelopmentOptions_ID, "Development", item.Key, item.Key };
                    aNode = trvNav.AppendNode(NewRow, rootNode);
                    // Unlike ordinary tree pages, these controls are loaded at once rather than on
                    // first focus.
                    aNode.Tag = item.Value;
                    LoadNodeTagControl(aNode);
                    // The root has no page of its own. It takes the first child's control, so
                    // focusing it shows that page.
                    if (rootNode.Tag == null)
                        rootNode.Tag = item.Value;
                }
            }
        }

        /// <summary>
        /// Development pages keyed by caption; a derived form can override this to return its own
        /// set. The key also becomes the row's Content.
        /// </summary>
        protected virtual Dictionary<string, ucPrefBase> DoCreateDevelopmentOptions() 
        {
            return new Dictionary<string, ucPrefBase>() { { "UIA Generation Quota", new ucPrefUIADevGenQuota() } };
        }

        /// <summary>
        /// Walks the tree depth first and asks each leaf's page to validate. Parent nodes are only
        /// descended into. Leaves whose page was never built have a null Tag and are skipped. The
        /// first non-success result focuses that leaf, stops the walk and returns false.
        /// </summary>
        private bool ValidateNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes aNodes)
        {
            string aMsg = "";
            TLogMessage.EnterMethod(LogCategory.Debug, "Enter method: ValidateNodes");
            try
            {
                TLogMessage.SendLog(LogCategory.Debug, "Number of child nodes: {0}.", aNodes.Count.ToString());
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode aNode in aNodes)
                {
                    if (aNode.HasChildren)
                    {
                        TLogMessage.SendLog(LogCategory.Debug, "Checking child nodes of node {0}.", aNode.GetValue("Caption"));
                        if (!ValidateNodes(aNode.Nodes))
                            return false;
                        continue;
                    }

                    TLogMessage.SendLog(LogCategory.Debug, "Checking child node: {0}", aNode.GetValue("Caption"));

                    ucPrefBase aPrefUC = (ucPrefBase) aNode.Tag;

                    if (aPrefUC != null)
                    {
                        ValidateResult aRes = aPrefUC.ValidateInput(out aMsg);
                        // Failed shows the page's message here. Any other non-success result
                        // returns false without a message from this method.
                        if (aRes != ValidateResult.Sucess)
                        {
                            aPrefUC.BringToFront();
                            trvNav.FocusedNode = aNode;

                            if (aRes == ValidateResult.Failed)
                            {
                                ShowMessage.Error(aMsg);
                            }
                            return false;
                        }
                    }
                }
            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.Debug, "Exit method: ValidateNodes");
            }
            return true;
        }

        /// <summary>
        /// Saves every control in pnlContent rather than walking the nodes. Pages built ahead of
        /// time by LoadGroupControls are therefore saved even if their node was never focused. The
        /// first failure raises that page, shows its message and stops, leaving later pages
        /// unsaved.
        /// </summary>
        private bool SaveNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes aNodes)
        {
            string aMsg = "";
            TLogMessage.EnterMethod(LogCategory.Debug, "Enter method: SaveNodes");
            try
            {
                ucPrefBase aPrefUC;
                foreach (object anUC in pnlContent.Controls)
                {
                    aPrefUC = (ucPrefBase) anUC;
                    if (aPrefUC != null)
                        if (aPrefUC.SaveSetting(out aMsg) == false)
                        {
                            aPrefUC.BringToFront();
                            ShowMessage.Error(aMsg);
                            return false;
                        }
                }
            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.Debug, "Exit method: SaveNodes");
            }
            return true;
        }

        /// <summary>
        /// Saving starts only after every loaded page validates, so a validation failure writes
        /// nothing. A save failure keeps the dialog open on the failing page.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            TLogMessage.SendLog(LogCategory.Debug, "OK button clicked.");

            if (ValidateNodes(trvNav.Nodes))
            {
                if (SaveNodes(trvNav.Nodes))
                    this.Close();
            }
        }

        /// <summary>
        /// Closes without calling SaveSetting, so edits made on any page are dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Cancel button clicked.");
            this.Close();
        }

        private void Preference_FormClosed(object sender, FormClosedEventArgs e)
        {            
            TLogMessage.SendLog(LogCategory.Debug, "Preference_FormClosed");
            foreach (object anUC in pnlContent.Controls)
            {
                ucPrefBase aPrefUC = (ucPrefBase)anUC;
            }           
        }

        
        /// <summary>
        /// Maps a node's Content to its page control and stores it in the node's Tag. The control
        /// is built the first time and taken from its cached field afterwards. Content values with
        /// no case leave the Tag null. The wait cursor covers control creation and is always
        /// restored in the finally block.
        /// </summary>
        private void LoadTreeNodeTag(DevExpress.XtraTreeList.Nodes.TreeListNode aNode)
        {
            string nodeContent = "";
            TLogMessage.SendLog(LogCategory.Debug, "LoadNodeTag");
            if (aNode == null)
                return;
            nodeContent = aNode.GetValue("Content").ToString();
            try
            {
                Cursor = Cursors.WaitCursor;
                switch (nodeContent)
                {
                    case "Debug":
                        if (prefCommDeb1 == null)
                        {
                            prefCommDeb1 = new ucPrefCommDeb();
                            aNode.Tag = prefCommDeb1;                            
                            TLogMessage.SendLog(LogCategory.Debug, "Create debug UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                        {
                            aNode.Tag = prefCommDeb1;
                        }
                        break;
                    case "GeneralOptions":
                        if (null == prefCommOptions)
                        {
                            prefCommOptions = new ucPrefCommOptions();
                            aNode.Tag = prefCommOptions;                            
                            TLogMessage.SendLog(LogCategory.Debug,
                                                "Create general options user control.");
                            LoadNodeTagControl(aNode);
                            // Hooked after LoadNodeTagControl. The page's layout-restore request
                            // goes to Preference_RestoreLayouts and from there to the owner's
                            // PreferenceResetLayout handler.
                            this.prefCommOptions.RestoreLayouts += new ucPrefCommOptions.RestoreLayoutsHandler(Preference_RestoreLayouts);
                        }
                        else
                            aNode.Tag = prefCommOptions;
                        break;

                    case "SQL Classification":
                        if (null == prefCommonSC)
                        {
                            prefCommonSC = new ucPrefCommonSC();
                            aNode.Tag = prefCommonSC;
                            TLogMessage.SendLog(LogCategory.Debug, "Create SQL classification UI.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefCommonSC;
                        break;
                    case "Licensing":
                        if (null == prefCommonOracleLicense)
                        {
                            prefCommonOracleLicense = new ucPrefOracleLicense();
                            aNode.Tag = prefCommonOracleLicense;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Oracle Licensing UI.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefCommonOracleLicense;
                        break;
                    case "TraceSetup":
                        if (null == prefTraceSetup)
                        {
                            prefTraceSetup = new ucTraceSetup();
                            prefTraceSetup.CurrentModule = FCurrentModule;
                            aNode.Tag = prefTraceSetup;                            
                            TLogMessage.SendLog(LogCategory.Debug,
                                                "Create Trace Setup UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefTraceSetup;
                        break;
                    case "ExecutionPlan":
                        if (null == prefQExplain)
                        {
                            prefQExplain = new ucPrefPlan();
                            aNode.Tag = prefQExplain;
                            TLogMessage.SendLog(LogCategory.Debug,
                                                "Create Explain Plan UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefQExplain;
                        break;
                    case "Test for Scalability":
                        if (null == prefCommBMF)
                        {
                            prefCommBMF = new ucPrefCommBMF();
                            aNode.Tag = prefCommBMF;                            
                            TLogMessage.SendLog(LogCategory.Debug,
                                                "Create Test for scalability UC.");
                            LoadNodeTagControl(aNode);
                            // The suffix is added only when the page is created, so revisiting the
                            // node does not append it again.
                            prefCommBMF.grpContent.Text =
                                prefCommBMF.grpContent.Text + rcMain.ForBenchmarkFactory55OrLater;
                        }
                        else
                            aNode.Tag = prefCommBMF;
                        break;
                    case "Directory Setup":
                        if (null == prefCommDataDir)
                        {
                            // The page receives BringToFrontAndFocus together with its own node,
                            // so it can later ask the form to raise and focus it.
                            prefCommDataDir = new ucPrefCommDataDir(this.BringToFrontAndFocus, aNode);
                            aNode.Tag = prefCommDataDir;                            
                            TLogMessage.SendLog(LogCategory.Debug,
                                                "Create Data Directory UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefCommDataDir;
                        break;
                    case "Appearance":
                        if (null == prefCommAppearance)
                        {
                            prefCommAppearance = new ucPrefCommAppearance();
                            prefCommAppearance.OnGoPlanAppearance += new System.EventHandler(this.prefCommAppearance_OnGoPlanAppearance);
                            aNode.Tag = prefCommAppearance;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Appearance UC.");
                            LoadNodeTagControl(aNode);
                        }
                        // Assigned after the if block as well, so both the first and later visits
                        // end with the same Tag.
                        aNode.Tag = prefCommAppearance;
                        break;
                    case "QueueOptions":
                        if (prefQueueOptions == null)
                        {
                            prefQueueOptions = new ucPrefQueueOptions();
                            aNode.Tag = prefQueueOptions;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Queue options UC.");
                            LoadNodeTagControl(aNode);
                            // These three events let the queue options page move the tree's focus
                            // to the scanner, optimizer or queue execution pages.
                            prefQueueOptions.GoToScanning +=
                                new ucPrefQueueOptions.GoToScanningHandler(GoToScanner);
                            prefQueueOptions.GoToTuningOptimizer +=
                                new ucPrefQueueOptions.GoToTuningOptimizerHandler(GoToSQLabOptimizer);
                            prefQueueOptions.GoToQueueExecution +=
                                new ucPrefQueueOptions.GoToQueueExecutionHandler(GoToQueueExecution);
                        }
                        else
                            aNode.Tag = prefQueueOptions;
                        break;
                    case "QueueExecutionMethod":
                        if (prefQueueExecutionMethod == null)
                        {
                            prefQueueExecutionMethod = new ucPrefQueueExecutionMethod();
                            aNode.Tag = prefQueueExecutionMethod;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Queue execution method UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefQueueExecutionMethod;
                        break;
                    case "QueueTerminationCriteria":
                        if (prefQueueTerminationCriteria == null)
                        {
                            prefQueueTerminationCriteria = new ucPrefQueueTerminationCriteria();
                            aNode.Tag = prefQueueTerminationCriteria;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Queue Termination Criteria UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefQueueTerminationCriteria;
                        break;
                    case "QueueExecuteSQL":
                        if (prefQueueExecuteSQL == null)
                        {
                            prefQueueExecuteSQL = new ucPrefQueueExecution();
                            aNode.Tag = prefQueueExecuteSQL;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Queue Execute SQL UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefQueueExecuteSQL;
                        break;
                    case "QueueBestAltCriteria":
                        if (prefQueueBestAltCriteria == null)
                        {
                            prefQueueBestAltCriteria = new ucPrefQueueBestAltCriteria();
                            aNode.Tag = prefQueueBestAltCriteria;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Queue Best Alternative Criteria UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefQueueBestAltCriteria;
                        break;
                    case "ScannerOptions":
                        if (prefScanOpt1 == null)
                        {
                            prefScanOpt1 = new ucPrefScanOpt();
                            aNode.Tag = prefScanOpt1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create scan options UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefScanOpt1;
                        break;
                    case "PracticeGeneral":
                        if (prefPracShow1 == null)
                        {
                            prefPracShow1 = new ucPrefPracShow();
                            aNode.Tag = prefPracShow1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create show best practice UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefPracShow1;
                        break;
                    // Trace of a first visit to row 2.3. The quota page does not exist yet, so the
                    // first child 2.31 is loaded. That case also finds no quota page and loads its
                    // NextNode 2.32, which creates both the baseline intelligence page and the
                    // quota page. Back in 2.31 and then 2.3, the intelligence page exists and is
                    // only assigned to the Tag.
                    case "PlanDeployment":
                        if (prefBaselineQta1 == null)
                        {
                            LoadTreeNodeTag(aNode.Nodes[0]);
                        }

                        if (ucPrefBaselineInt1 == null)
                        {                            
                             ucPrefBaselineInt1 = new ucPrefBaselineInt();
                            aNode.Tag =  ucPrefBaselineInt1;

                            // These handlers forward intelligence and level changes to
                            // BaselineIntChangeEvent and BaselineLevelChangeEvent, which update
                            // the quota page.
                            ucPrefBaselineInt1.OptzIntChange = new ucPrefBaselineInt.OptzIntChangeHandler(BaselineIntChangeEvent);
                            ucPrefBaselineInt1.LevelChange = new ucPrefBaselineInt.LevelChangeHandler(BaselineLevelChangeEvent);
                            TLogMessage.SendLog(LogCategory.Debug, "Create show plan control Intellgienc PC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag =  ucPrefBaselineInt1;
                        break;
                    case "PlanDeploymentIntelligence":
                        if (prefBaselineQta1 == null)
                        {
                            LoadTreeNodeTag(aNode.NextNode);
                        }

                        if (ucPrefBaselineInt1 == null)
                        {
                            ucPrefBaselineInt1 = new ucPrefBaselineInt();
                            aNode.Tag = ucPrefBaselineInt1;

                            ucPrefBaselineInt1.OptzIntChange = new ucPrefBaselineInt.OptzIntChangeHandler(BaselineIntChangeEvent);
                            ucPrefBaselineInt1.LevelChange = new ucPrefBaselineInt.LevelChangeHandler(BaselineLevelChangeEvent);
                            TLogMessage.SendLog(LogCategory.Debug, "Create show plan control Intellgienc PC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = ucPrefBaselineInt1;
                        break;
                    case "PlanDeploymentQuota":
                        // Creates the intelligence page first if needed and tags the visible
                        // sibling 2.31 with it, because the quota node itself is hidden.
                        if (ucPrefBaselineInt1 == null)
                        {
                            ucPrefBaselineInt1 = new ucPrefBaselineInt();
                            aNode.PrevNode.Tag = ucPrefBaselineInt1;

                            ucPrefBaselineInt1.OptzIntChange = new ucPrefBaselineInt.OptzIntChangeHandler(BaselineIntChangeEvent);
                            ucPrefBaselineInt1.LevelChange = new ucPrefBaselineInt.LevelChangeHandler(BaselineLevelChangeEvent);
                            TLogMessage.SendLog(LogCategory.Debug, "Create show plan control Intellgienc PC.");                            
                        }

                        if (null == prefBaselineQta1)
                        {
                            prefBaselineQta1 = new ucPrefBaselineQta();
                            aNode.Tag = prefBaselineQta1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create show plan control quota PC.");
                            // The intelligence page is loaded after prefBaselineQta1 is set. If
                            // loading raises a level or intelligence change,
                            // BaselineLevelChangeEvent and BaselineIntChangeEvent then find a
                            // quota page.
                            LoadNodeTagControl(aNode.PrevNode);
                            LoadNodeTagControl(aNode);
                            // Taken out of the tab order; its own node is hidden just below.
                            prefBaselineQta1.TabStop = false;
                        }
                        else
                            aNode.Tag = prefBaselineQta1;

                        // Hidden again on each visit, matching the SetNodeVisibility call in
                        // Preference_Load.
                        aNode.Visible = false;
                        break;
                    case "PracticeTable":
                        if (prefPracTbl1 == null)
                        {
                            prefPracTbl1 = new ucPrefPracTbl();
                            aNode.Tag = prefPracTbl1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create best practice's table UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefPracTbl1;
                        break;
                    case "PracticeIndex":
                        if (prefPracIdx1 == null)
                        {
                            prefPracIdx1 = new ucPrefPracIdx();
                            aNode.Tag = prefPracIdx1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create best practice's index UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefPracIdx1;
                        break;
                    case "PracticeStatistics":
                        if (prefPracSts1 == null)
                        {
                            prefPracSts1 = new ucPrefPracSts();
                            aNode.Tag = prefPracSts1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create best practice's statistics UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefPracSts1;
                        break;
                    case "PracticePlan":
                        if (prefPracPln1 == null)
                        {
                            prefPracPln1 = new ucPrefPracPln();
                            aNode.Tag = prefPracPln1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create best practice's plan UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefPracPln1;
                        break;
                    // Both index nodes go through one loader, which builds the options page before
                    // the intelligence page that reports changes to it.
                    case "IndexIntelligence":
                        {
                            LoadIndexIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "IndexOptions":
                        {
                            LoadIndexIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "IndexType":
                        if (prefIdexTyp1 == null)
                        {
                            prefIdexTyp1 = new ucPrefIdexTyp();
                            aNode.Tag = prefIdexTyp1;
                            TLogMessage.SendLog(LogCategory.Debug, "Create index expert's type UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefIdexTyp1;
                        break;
                    // All nine optimizer nodes share one loader that builds every optimizer page
                    // together, because the level handlers, intelligence handlers and the hint
                    // count touch all of them.
                    case "OptIntelligence":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptOpt":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);                            
                            break;
                        }
                    case "OptQuota":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptAccess":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }

                    case "OptJoinOrder":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptOptApproaches":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptParallel":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptTrans":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "OptOthers":
                        {
                            LoadOptimizationIntelligenceControls(nodeContent, aNode);
                            break;
                        }
                    case "TestRunSettings":
                        {
                            LoadSQLLabTestRunControls(nodeContent, aNode);
                            break;
                        }
                    case "OutlinesGeneral":
                        if (prefOutlineGeneral == null)
                        {
                            prefOutlineGeneral = new ucPrefOutlineShow();
                            aNode.Tag = prefOutlineGeneral;
                            TLogMessage.SendLog(LogCategory.Debug, "Create Outline General UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefOutlineGeneral;
                        break;
                    case "UIAGeneral":
                        if (prefUIAGeneral == null)
                        {
                            prefUIAGeneral = new ucPrefUIAGeneral();
                            aNode.Tag = prefUIAGeneral;
                            TLogMessage.SendLog(LogCategory.Debug, "Create UIA General UC.");
                            LoadNodeTagControl(aNode);
                        }
                        else
                            aNode.Tag = prefUIAGeneral;
                        break;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the index options page before the intelligence page, so IndexIntChangeEvent and
        /// IndexLevelChangeEvent have a target. Both pages join pnlContent disabled through
        /// LoadGroupControls. The options page writes its settings straight back with SaveSetting
        /// after loading. Only a node with content IndexIntelligence or IndexOptions gets a Tag;
        /// any other content, such as the empty string, just builds the pages.
        /// </summary>
        private void LoadIndexIntelligenceControls(string content, TreeListNode aNode)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Loading Index Expert's Intelligence Controls.");

            string aMsg;
            if (null == prefIndexOpt)
            {
                prefIndexOpt = new ucPrefIdexOpt();
                LoadGroupControls(prefIndexOpt);
                prefIndexOpt.SaveSetting(out aMsg);
            }
            if (null == prefIndexInt)
            {
                prefIndexInt = new ucPrefIdexInt();
                // Marks the first level change after creation as part of loading;
                // IndexLevelChangeEvent passes this to the options page and then clears it.
                prefIndexInt.FIsJustLoadSettings = true;
                prefIndexInt.IndexIntChange = new ucPrefIdexInt.IndexIntChangeHandler(IndexIntChangeEvent);
                prefIndexInt.LevelChange = new ucPrefIdexInt.LevelChangeHandler(IndexLevelChangeEvent);
                LoadGroupControls(prefIndexInt);
            }
            // The intelligence page is loaded a second time on the first call after each
            // Preference_Load. A failure shows the message and skips tagging the node.
            if (FLoadIndexSettings)
            {
                FLoadIndexSettings = false;
                if (!prefIndexInt.LoadSetting(out aMsg))
                {
                    ShowMessage.Error(aMsg);
                    return;
                }
            }
            switch (content)
            {
                case "IndexIntelligence":
                    {
                        aNode.Tag = prefIndexInt;
                        break;
                    }
                case "IndexOptions":
                    {
                        aNode.Tag = prefIndexOpt;
                        break;
                    }
            }
        }

        /// <summary>
        /// Forwards a new index intelligence level to the options page, along with whether it
        /// arrived during loading. The flag is cleared here, so only the first change after the
        /// intelligence page is built is marked that way.
        /// </summary>
        public void IndexLevelChangeEvent(int aLevel)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Index Expert - Intelligence : LevelChangeEvent");
            if (prefIndexOpt == null)
            {
                prefIndexOpt = new ucPrefIdexOpt();
            }
            prefIndexOpt.UpdateSetting(prefIndexInt.FIsJustLoadSettings, aLevel);
            prefIndexInt.FIsJustLoadSettings = false;
        }

        private void IndexIntChangeEvent(string aIndexInt)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Index Expert - Intelligence : IndexIntChangeEvent");
            // An intelligence change can arrive before the options page exists, for example through
            // UpdateIntelligenceLevel, so the index pages are created first.
            if (prefIndexOpt == null)
                this.LoadIndexIntelligenceControls("", null);
            // With empty content the loader tags nothing, so the null node is never touched.
            prefIndexOpt.UpdateControl(aIndexInt);
        }

        /// <summary>
        /// Creates each optimizer page that does not exist yet and adds it to pnlContent disabled.
        /// The eight option pages come before the intelligence page, so its change handlers,
        /// attached just before it loads, find all eight. A null node returns after creation; the
        /// change handlers call it that way to build pages without tagging anything.
        /// </summary>
        private void LoadOptimizationIntelligenceControls(string content, TreeListNode aNode)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Loading Optimization Intelligence Controls.");
            if (prefOptzOpt1 == null)
            {
                prefOptzOpt1 = new ucPrefOptzOpt();
                LoadGroupControls(prefOptzOpt1);
            }

            if (prefOptzApp1 == null)
            {
                prefOptzApp1 = new ucPrefOptzApp();
                LoadGroupControls(prefOptzApp1);
            }

            if (prefOptzQry1 == null)
            {
                prefOptzQry1 = new ucPrefOptzQry();
                LoadGroupControls(prefOptzQry1);
            }

            if (prefOptzJon1 == null)
            {
                prefOptzJon1 = new ucPrefOptzJon();
                LoadGroupControls(prefOptzJon1);
            }

            if (prefOptzAcc1 == null)
            {
                prefOptzAcc1 = new ucPrefOptzAcc();
                LoadGroupControls(prefOptzAcc1);
            }

            if (prefOptzPll1 == null)
            {
                prefOptzPll1 = new ucPrefOptzPll();
                LoadGroupControls(prefOptzPll1);
            }

            if (prefOptzOth1 == null)
            {
                prefOptzOth1 = new ucPrefOptzOth();
                LoadGroupControls(prefOptzOth1);
            }

            if (prefOptzQta1 == null)
            {
                prefOptzQta1 = new ucPrefOptzQta();
                LoadGroupControls(prefOptzQta1);
            }

            if (prefOptzInt1 == null)
            {
                prefOptzInt1 = new ucPrefOptzInt();
                prefOptzInt1.OptzIntChange = new ucPrefOptzInt.OptzIntChangeHandler(OptimizeIntChangeEvent);
                prefOptzInt1.LevelChange = new ucPrefOptzInt.LevelChangeHandler(OptimizeLevelChangeEvent);
                LoadGroupControls(prefOptzInt1);
            }

            if (FLoadOptSettings)
            {
                FLoadOptSettings = false;
            }

            if (aNode == null)
                return;
            switch (content)
            {
                case "OptIntelligence":
                    {
                        aNode.Tag = prefOptzInt1;
                        break;
                    }
                case "OptOpt":
                    {
                        aNode.Tag = prefOptzOpt1;
                        break;
                    }
                case "OptQuota":
                    {
                        // The six hint pages already exist at this point, so the total can be
                        // summed at once.
                        aNode.Tag = prefOptzQta1;
                        GetTotalHintsSelected();
                        break;
                    }
                case "OptAccess":
                    {
                        aNode.Tag = prefOptzAcc1;
                        break;
                    }

                case "OptJoinOrder":
                    {
                        aNode.Tag = prefOptzJon1;
                        break;
                    }
                case "OptOptApproaches":
                    {
                        aNode.Tag = prefOptzApp1;
                        break;
                    }
                case "OptParallel":
                    {
                        aNode.Tag = prefOptzPll1;
                        break;
                    }
                case "OptTrans":
                    {
                        aNode.Tag = prefOptzQry1;
                        break;
                    }
                case "OptOthers":
                    {
                        aNode.Tag = prefOptzOth1;
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the baseline intelligence XML from an embedded resource. Before reading, it
        /// deletes any BaslineIntelligence.xml file in the root folder. That folder is the registry
        /// application path when set, otherwise the application data folder, and the file name is
        /// appended with no separator. On any exception it shows a warning with the full exception
        /// text and returns an empty string.
        /// </summary>
        public string GetBaselineIntXML()
        {
           
            string rootfolder = String.Empty;
            if (!String.IsNullOrEmpty(TCommon.GetApplicationPathFromRegedit()))
            {
                rootfolder = TCommon.GetApplicationPathFromRegedit();
            }
            else
            {
                rootfolder = TCommon.GetApplicationData();
            }
           
            string xmlFilePath = rootfolder + "BaslineIntelligence.xml";
            string xml = String.Empty;
            try
            {
                if (System.IO.File.Exists(xmlFilePath))
                {
                    System.IO.File.Delete(xmlFilePath);
                }
                xml = Quest.Tuning.Oracle.SQLab.SQLabRM.rcIntelligenceSettings.GetObject("BaselineIntelligence").ToString();
            }
            catch (Exception ex)
            {
                ShowMessage.Warning(ex.ToString());
            }
           
            return xml;
        }

        /// <summary>
        /// Same pattern as GetBaselineIntXML, for the OptzIntelligence resource and file name.
        /// OptimizeLevelChangeEvent uses it to fill its cache.
        /// </summary>
        public string GetOptzIntXML()
        {
           
            string rootfolder = String.Empty;
            if (!String.IsNullOrEmpty(TCommon.GetApplicationPathFromRegedit()))
            {
                rootfolder = TCommon.GetApplicationPathFromRegedit();
            }
            else
            {
                rootfolder = TCommon.GetApplicationData();
            }

            string xmlFilePath = rootfolder + "OptzIntelligence.xml";
            string xml = String.Empty;
            try
            {
                if (System.IO.File.Exists(xmlFilePath))
                {
                    System.IO.File.Delete(xmlFilePath);
                }
                xml = Quest.Tuning.Oracle.SQLab.SQLabRM.rcIntelligenceSettings.GetObject("OptzIntelligence").ToString();
            }
            catch (Exception ex)
            {
                ShowMessage.Warning(ex.ToString());
            }
            return xml;
        }

        /// <summary>
        /// Handler for the baseline intelligence page's LevelChange. It passes the level and its
        /// total quota to the quota page and does nothing before the quota page exists.
        /// </summary>
        public void BaselineLevelChangeEvent(string aCustomIntelligence, string aSetName, string aLevelName, int aTotalQuota)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Baseline - Intelligence : LevelChangeEvent");
            if (prefBaselineQta1 != null)
            { 
            prefBaselineQta1.UpdateSetting(aCustomIntelligence, aSetName, aLevelName, aTotalQuota);
            }
        }

        /// <summary>
        /// Parses the cached optimizer intelligence XML and finds the element for the chosen set
        /// and level through TParaHelper.GoToLevel. It then pushes that element to all eight option
        /// pages. If no element matches, nothing changes. The XML is fetched only while the cache
        /// is null or empty.
        /// </summary>
        public void OptimizeLevelChangeEvent(string aSetName, string aLevelName)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Optimization - Intelligence : LevelChangeEvent");

            if (String.IsNullOrEmpty(FILDefaultSettingXml))
                FILDefaultSettingXml = GetOptzIntXML();

            XmlDocument xmlDoc = new SecurityXmlDocument();
            xmlDoc.LoadXml(FILDefaultSettingXml);

            XmlElement levelElement = TParaHelper.GoToLevel(xmlDoc, aSetName, aLevelName);
            
            if (levelElement != null)
            {
                // The loader creates all eight pages together, so checking one field is enough
                // before every UpdateSetting call.
                if (prefOptzOpt1 == null)
                    this.LoadOptimizationIntelligenceControls("", null);
                this.prefOptzOpt1.UpdateSetting(levelElement);
                this.prefOptzApp1.UpdateSetting(levelElement);
                this.prefOptzQry1.UpdateSetting(levelElement);
                this.prefOptzJon1.UpdateSetting(levelElement);
                this.prefOptzAcc1.UpdateSetting(levelElement);
                this.prefOptzPll1.UpdateSetting(levelElement);
                this.prefOptzOth1.UpdateSetting(levelElement);
                this.prefOptzQta1.UpdateSetting(levelElement);
            }
        }

        /// <summary>
        /// Handler for the baseline intelligence page's OptzIntChange; it is ignored until the
        /// quota page exists.
        /// </summary>
        private void BaselineIntChangeEvent(string aOptzInt)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Optimization - Intelligence : OptimizeIntChangeEvent");
            if (prefBaselineQta1 != null)
            {             
                prefBaselineQta1.UpdateControl(aOptzInt);
            }
        }


        /// <summary>
        /// Sends the new intelligence value to every optimizer option page, creating the pages
        /// first if none exist. UpdateIntelligenceLevel also calls this, possibly before any
        /// optimizer node was opened.
        /// </summary>
        private void OptimizeIntChangeEvent(string aOptzInt)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Optimization - Intelligence : OptimizeIntChangeEvent");
            if (this.prefOptzOpt1 == null)
                this.LoadOptimizationIntelligenceControls("", null);
            this.prefOptzOpt1.UpdateControl(aOptzInt);
            this.prefOptzApp1.UpdateControl(aOptzInt);
            this.prefOptzQry1.UpdateControl(aOptzInt);
            this.prefOptzJon1.UpdateControl(aOptzInt);
            this.prefOptzAcc1.UpdateControl(aOptzInt);
            this.prefOptzPll1.UpdateControl(aOptzInt);
            this.prefOptzOth1.UpdateControl(aOptzInt);
            this.prefOptzQta1.UpdateControl(aOptzInt);
        }

        /// <summary>
        /// Prepares a page that may be built before its node is shown. The page joins pnlContent
        /// filling the panel, starts disabled until NodeControlBringToFront enables it, and reads
        /// its stored settings. Its grpContent is sent to the back within the page. A failed load
        /// shows the error and leaves the control in the panel.
        /// </summary>
        private void LoadGroupControls(object aObject)
        {
            string aMsg = "";
            TLogMessage.SendLog(LogCategory.Debug, "Loading LoadGroupControls");

            if (aObject == null)
                return;
            ucPrefBase aPrefUC = (ucPrefBase) aObject;
            if (aPrefUC != null)
            {
                aPrefUC.Parent = pnlContent;
                aPrefUC.Dock = DockStyle.Fill;
                aPrefUC.Enabled = false;
                aPrefUC.grpContent.SendToBack();
                if (aPrefUC.LoadSetting(out aMsg) == false)
                {
                    ShowMessage.Error(aMsg);
                    return;
                }
            }
        }

        /// <summary>
        /// Sums the hints chosen on the six hint pages and writes the total into the quota page;
        /// for counts 3, 0, 2, 1, 0 and 4 the field shows 10. All seven pages must already exist.
        /// </summary>
        private void GetTotalHintsSelected()
        {
           
            int totalHints = prefOptzApp1.SelectedHints() + prefOptzQry1.SelectedHints() + prefOptzJon1.SelectedHints()
                             + prefOptzAcc1.SelectedHints() + prefOptzPll1.SelectedHints() + prefOptzOth1.SelectedHints();
            prefOptzQta1.edtSelectedHints.Text = totalHints.ToString();
        }

        private void frmPreference_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Lets the caller ask, after the dialog closes, whether any of the three intelligence
        /// pages reports a changed level. A page that was never built counts as unchanged. Because
        /// &amp;&amp; binds tighter than ||, each null check guards its own page.
        /// </summary>
        public bool IntelligenceLevelChanged()
        {
            bool result = false;
            if (prefIndexInt != null && prefIndexInt.ILChanged ||
                ucPrefBaselineInt1 != null && ucPrefBaselineInt1.ILChanged ||
                prefOptzInt1 != null && prefOptzInt1.ILChanged)
                result = true;
            return result;
        }

        /// <summary>
        /// Same pattern for the manage plans page: false if it was never opened.
        /// </summary>
        public bool ManagePlanShowChanged()
        {
            bool result = false;
            if (prefOutlineGeneral != null && prefOutlineGeneral.ShowManagePlanChanged)
                result = true;
            return result;
        }

        /// <summary>
        /// True only if the execution plan page was built and reports a change.
        /// </summary>
        public bool PlanSettingChanged()
        {
            bool result = false;
            if (prefQExplain != null && prefQExplain.PlanChanged)
                result = true;
            return result;
        }

        /// <summary>
        /// True only if the best practices general page was built and reports a change.
        /// </summary>
        public bool BestPracticesOptionChanged()
        {
            bool result = false;
            if ((prefPracShow1 != null) && prefPracShow1.ShowBPChanged)
                result = true;
            return result;
        }

        /// <summary>
        /// Applies index and optimizer intelligence values from outside the dialog; each handler
        /// creates its pages first when needed.
        /// </summary>
        public void UpdateIntelligenceLevel(string IndexILevel, string OptILevel)
        {
            IndexIntChangeEvent(IndexILevel);
            OptimizeIntChangeEvent(OptILevel);
        }

        /// <summary>
        /// Arrow-key navigation. Right expands a collapsed parent, otherwise it moves to the next
        /// visible node. Left collapses an expanded node, otherwise it moves to the previous
        /// visible one. On a leaf, Right steps down the list and Left steps up.
        /// </summary>
        private void trvNav_KeyDown(object sender, KeyEventArgs e)
        {
            TreeList tree = sender as TreeList;

            if (tree.FocusedNode != null)
            {
                if (e.KeyCode == Keys.Right)
                {
                    if (tree.FocusedNode.Expanded == false && tree.FocusedNode.HasChildren)
                        tree.FocusedNode.Expanded = true;
                    else
                        tree.MoveNextVisible();
                }

                if (e.KeyCode == Keys.Left)
                {
                    if (tree.FocusedNode.Expanded == true)
                        tree.FocusedNode.Expanded = false;
                    else
                        tree.MovePrevVisible();
                }
            }
        }
        /// <summary>
        /// Focuses the root that matches the module the dialog was opened from, or its first child
        /// when it has children. Modules not listed fall back to the General caption. For example,
        /// Scanner gives the caption of row 4, which has child 4.1, so row 4 is expanded and 4.1
        /// focused.
        /// </summary>
        private void SelectedModulePreference()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode findNode;
            string selectedModuleNode;

            switch (this.SelectedModule)
            {
                case ucMainTabs.LabModules.BatchOptimizer:
                    selectedModuleNode = PreferencesXML.PrefNav_Caption_BatchOptimizeSQL;
                    break;
                case ucMainTabs.LabModules.Scanner:
                    selectedModuleNode = PreferencesXML.PrefNav_Caption_ScanSQL;
                    break;
                case ucMainTabs.LabModules.Inspector:
                    selectedModuleNode = rcMain.InspectSGA;
                    break;
                 
                case ucMainTabs.LabModules.SQLTuning:
                    selectedModuleNode = rcMain.OptimizeSQL;
                    break;
                case ucMainTabs.LabModules.Impact:
                    selectedModuleNode = rcMain.AnalyzeImpact;
                    break;
                case ucMainTabs.LabModules.UIA:
                    selectedModuleNode = rcMain.OptimizeIndexes;
                    break;
                case ucMainTabs.LabModules.Outlines:
                    selectedModuleNode = rcMain.ManagePlans;
                    break;
                default:
                    selectedModuleNode = rcMain.General;
                    break;
            }
            // The lookup is by Caption, so each string must equal the caption of a root row
            // in DefineNav. If no node has the caption, focus stays where it is.
            findNode = trvNav.FindNodeByFieldValue("Caption", selectedModuleNode);
            if (findNode != null)
            {
                if (findNode.HasChildren)
                {
                    findNode.Expanded = true;
                    trvNav.SetFocusedNode(findNode.FirstNode);
                }
                else trvNav.SetFocusedNode(findNode);
            }
        }

        /// <summary>
        /// Keeps the focused column a shown one: if the focused column is hidden, focus moves to
        /// the first visible column.
        /// </summary>
        private void trvNav_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column.VisibleIndex < 0)
                    trvNav.FocusedColumn = trvNav.GetColumnByVisibleIndex(0);
            }
        }

        /// <summary>
        /// Cell drawing is delegated to TDevExpressTreeList.SetCellBgAsTextWidth; its result
        /// decides whether the tree skips its default drawing.
        /// </summary>
        private void trvNav_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            e.Handled =  TDevExpressTreeList.SetCellBgAsTextWidth(sender, e); 
        }

        /// <summary>
        /// Relays the general options page's layout-restore list to the owner's handler.
        /// </summary>
        private void Preference_RestoreLayouts(List<TOracleCommon.Layouts> ResetLayouts)
        {
            this.PreferenceResetLayout(ResetLayouts);
        }

        /// <summary>
        /// Picks the help topic by comparing the node's Tag with each cached page field. Fields
        /// never created are null and cannot match a node that has a page. A page with no branch
        /// here, such as the licensing page or a development page, only logs an error and leaves
        /// the help provider as it was.
        /// </summary>
        private void SetTreeListHelpTopic(DevExpress.XtraTreeList.Nodes.TreeListNode aNode)
        {
            #region Set Help Topic            
            if (aNode.Tag == prefCommOptions)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfGeneral);
            else if (aNode.Tag == prefCommonSC)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfSQLClassification);
            else if (aNode.Tag == prefTraceSetup)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfDBSTraceSetup);
            else if (aNode.Tag == prefQExplain)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfExecutionPlan);                        
            else if (aNode.Tag == prefCommDataDir)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfDirectorySetup);
            else if (aNode.Tag == prefCommBMF)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBMF);
            else if (aNode.Tag == prefQueueOptions)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfQueueOptions);
            else if (aNode.Tag == prefQueueExecuteSQL)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfQueueSQLToExecute);
            else if (aNode.Tag == prefQueueTerminationCriteria)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfQueueTerminationCriteria);
            else if (aNode.Tag == prefQueueExecutionMethod)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfQueueExecutionMethod);
            else if (aNode.Tag == prefQueueBestAltCriteria)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfQueueBestAltCriteria);            
            else if (aNode.Tag == prefScanOpt1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfScanner);            
            else if (aNode.Tag == prefOptzInt1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabInt);
            else if (aNode.Tag == prefOptzOpt1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabOpt);            
            else if (aNode.Tag == prefOptzQta1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabQuota);
            else if (aNode.Tag == prefOptzAcc1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabAccess);
            else if (aNode.Tag == prefOptzJon1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabJoin);
            else if (aNode.Tag == prefOptzApp1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabApproaches);
            else if (aNode.Tag == prefOptzPll1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabParallelism);
            else if (aNode.Tag == prefOptzQry1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabTransform);
            else if (aNode.Tag == prefOptzOth1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabOther);
            else if (aNode.Tag == prefIndexInt)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfIndexExpertInt);
            else if (aNode.Tag == prefIndexOpt)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfIndexExpertOpt);
            else if (aNode.Tag == prefIdexTyp1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfIndexExpertType);            
            else if (aNode.Tag == ucPrefBaselineInt1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBaselineInt);
            else if (aNode.Tag == prefPracShow1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBestPracticesGeneral);
            else if (aNode.Tag == prefPracTbl1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBestPracticesTable);
            else if (aNode.Tag == prefPracIdx1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBestPracticesIndex);
            else if (aNode.Tag == prefPracSts1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBestPracticesStatistics);
            else if (aNode.Tag == prefPracPln1)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfBestPracticesPlan);
            else if( aNode.Tag == prefSQLLLabTestRunSettings)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfTuningLabTestRunSettings);                        
            else if (aNode.Tag == prefCommAppearance)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfAppearance);
            else if (aNode.Tag == prefOutlineGeneral)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfOMManagePlans);
            else if (aNode.Tag == prefUIAGeneral)
                THelpFile.AssignHelpTopic(this.hpOptions, this, HelpTopics.prfUIAGeneral);
            else
                TLogMessage.SendError(LogCategory.Debug, "Help Topic not handle -" + aNode.Tag.ToString());
            #endregion Set Help Topic

        }
        /// <summary>
        /// Expands the plan deployment node and focuses its first child, going one level deeper if
        /// that child has children. For row 2.3 this lands on 2.31.
        /// </summary>
        private TreeListNode GoToBaselineIntelligenceNode()
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "PlanDeployment");
            if (findNode != null)
            {
                if (findNode.HasChildren)
                {
                    findNode.Expanded = true;
                    // Focusing the first root in between means the final SetFocusedNode changes
                    // focus even if the target was already focused, so the focus handler runs for
                    // it. This step also builds the first root's page.
                    if (trvNav.Nodes.Count > 0)
                        trvNav.SetFocusedNode(trvNav.Nodes[0]);

                    if (findNode.FirstNode.HasChildren)
                        trvNav.SetFocusedNode(findNode.FirstNode.FirstNode);
                    else
                        trvNav.SetFocusedNode(findNode.FirstNode);
                }
                else trvNav.SetFocusedNode(findNode);
            }
            return findNode;
        }

        /// <summary>
        /// The lookup can return row 2, 2.1 or 2.11, which all carry OptIntelligence. From row 2,
        /// whose first child 2.1 has children, focus lands on 2.11.
        /// </summary>
        private TreeListNode GoToOptIntelligenceNode()
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "OptIntelligence");
            if (findNode != null)
            {
                if (findNode.HasChildren)
                {
                    findNode.Expanded = true;
                    if(findNode.FirstNode.HasChildren)
                        trvNav.SetFocusedNode(findNode.FirstNode.FirstNode);
                    else
                        trvNav.SetFocusedNode(findNode.FirstNode);
                }
                else trvNav.SetFocusedNode(findNode);
            }
            return findNode;
        }

        /// <summary>
        /// IndexIntelligence is shared by 2.2 and 2.21; from 2.2 focus moves to its first child
        /// 2.21.
        /// </summary>
        private TreeListNode GoToInxIntelligenceNode()
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "IndexIntelligence");
            if (findNode != null)
            {
                if (findNode.HasChildren)
                {
                    findNode.Expanded = true;
                    trvNav.SetFocusedNode(findNode.FirstNode);
                }
                else trvNav.SetFocusedNode(findNode);
            }
            return findNode;
        }

        /// <summary>
        /// Expands the whole optimizer group so the target is visible, then focuses the node with
        /// the given Content, or its first child if it has children. If either lookup finds
        /// nothing, it only logs an error.
        /// </summary>
        private void GoToSQLabNodes(string nodeContent)
        {
            TreeListNode findNode;            

            findNode = trvNav.FindNodeByFieldValue("Content", "OptIntelligence");
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Tuning Lab Options node");
                return;
            }
            findNode.ExpandAll();

            findNode = trvNav.FindNodeByFieldValue("Content", nodeContent);
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Tuning Lab node");
                return;
            }
            if (findNode.HasChildren)
                trvNav.FocusedNode = findNode.FirstNode;
            else trvNav.FocusedNode = findNode;
        }

        /// <summary>
        /// Lets the appearance page jump to the execution plan page; the focus change then loads
        /// that page as usual.
        /// </summary>
        private void prefCommAppearance_OnGoPlanAppearance(object sender, EventArgs e)
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "ExecutionPlan");
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Tuning ExecutionPlan Options node");
                return;
            }
            trvNav.FocusedNode = findNode;
        }
        private void GoToSQLabTestRunCriteria()
        {
            this.GoToSQLabNodes("TestRunSettings");
        }
        private void GoToSQLabOptimizer()
        {
            this.GoToSQLabNodes("OptIntelligence");
        }

        private void SetNodeVisibility(string aNodeContentName, bool aVisible)
        {
            trvNav.FindNodeByFieldValue("Content", aNodeContentName).Visible = aVisible;        
        }

        /// <summary>
        /// Expands the queue group, then focuses the first node found with the given Content.
        /// Unlike GoToSQLabNodes, it does not descend into children.
        /// </summary>
        private void GoToQueueNodes(string nodeContent)
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "QueueOptions");
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Queue Options node");
                return;
            }
            findNode.ExpandAll();

            findNode = trvNav.FindNodeByFieldValue("Content", nodeContent);
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Queue node");
                return;
            }
            trvNav.FocusedNode = findNode;      
        }

        private void GoToQueueExecution()
        {
            this.GoToQueueNodes("QueueExecutionMethod");
        }

        /// <summary>
        /// Expands and focuses the scanner node; the focus handler then builds its page.
        /// </summary>
        private void GoToScanner()
        {
            TreeListNode findNode;

            findNode = trvNav.FindNodeByFieldValue("Content", "ScannerOptions");
            if (findNode == null)
            {
                TLogMessage.SendError(LogCategory.Debug, "Cannot found Scanner Options node");
                return;
            }
            findNode.ExpandAll();

            trvNav.FocusedNode = findNode;
        }

        /// <summary>
        /// Static, so layouts can be reset without opening the dialog. Errors are logged under the
        /// layout category and not rethrown.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                ucTraceSetup.ResetDefaultLayout(FCurrentModule);
            }
            catch (Exception aEx)
            {
                TLogMessage.SendError(LogCategory.Layout, aEx.ToString());               
            }
        }

        /// <summary>
        /// Callback given to the directory setup page. It acts only when the argument is a tree
        /// node whose Tag is a page. That page is then raised and the node focused, which also runs
        /// the focus handler.
        /// </summary>
        public void BringToFrontAndFocus(object aObjectWhichIsATreeNode)
        {
            if (aObjectWhichIsATreeNode != null && aObjectWhichIsATreeNode is TreeListNode)
            {
                TreeListNode aNode = (TreeListNode) aObjectWhichIsATreeNode;
                if (aNode.Tag is ucPrefBase)
                {
                    ((ucPrefBase) aNode.Tag).BringToFront();
                    trvNav.FocusedNode = aNode;
                }
            }
        }

        /// <summary>
        /// Same pattern as GetOptzIntXML, using SQLLabBatchRun.xml and the SQLLabBatchRun entry of
        /// the rcSQLab resources.
        /// </summary>
        public string GetSQLLabBatchRunXML()
        {
            string rootfolder = String.Empty;
            if (!String.IsNullOrEmpty(TCommon.GetApplicationPathFromRegedit()))
            {
                rootfolder = TCommon.GetApplicationPathFromRegedit();
            }
            else
            {
                rootfolder = TCommon.GetApplicationData();
            }

            string xmlFilePath = rootfolder + "SQLLabBatchRun.xml";
            string xml = String.Empty;
            try
            {
                if (System.IO.File.Exists(xmlFilePath))
                {
                    System.IO.File.Delete(xmlFilePath);
                }
                xml = Quest.Tuning.Oracle.SQLab.SQLabRM.rcSQLab.GetObject("SQLLabBatchRun").ToString();
            }
            catch (Exception ex)
            {
                ShowMessage.Warning(ex.ToString());
            }

            return xml;
        }

        /// <summary>
        /// Builds the single test run page in pnlContent if it does not exist yet, and tags a
        /// TestRunSettings node with it. A null node only builds the page.
        /// </summary>
        private void LoadSQLLabTestRunControls(string content, TreeListNode aNode)
        {
            TLogMessage.SendLog(LogCategory.Debug, "Loading SQLab Batch Run Controls.");

            if (null == prefSQLLLabTestRunSettings)
            {
                prefSQLLLabTestRunSettings = new ucPrefSQLLLabTestRunSettings();
                TLogMessage.SendLog(LogCategory.Debug, "Create Tuning Lab - Test Run Settings UC");
                LoadGroupControls(prefSQLLLabTestRunSettings);
            }

            if (aNode == null)
                return;
            switch (content)
            {
                case "TestRunSettings":
                    {
                        aNode.Tag = prefSQLLLabTestRunSettings;
                        break;
                    }
            }
        }

        private void frmPreference_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
