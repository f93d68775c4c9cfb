/*
 * Holds the strings for the preferences window: keys naming option pages, file names for saved
 * intelligence settings, log and trace texts for loading, validating and saving nodes, and error
 * texts for option nodes that are not found. Several entries pair a page key with the log text
 * written when that page's control is created, such as CreateUIAGeneralUC with UIAGeneral. The
 * values are literals matched exactly, so renaming a key changes what it matches.
 */
namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Represents all internal constants used in Quest.Tuning.Oracle.Main assembly.
    /// </summary>
    public static class ConstPreference
    {
        /// <summary>
        /// Key and log texts for the tuning lab test-run settings page; the batch-run key and its
        /// file name share the stem SQLLabBatchRun.
        /// </summary>
        public const string TestRunSettings = "TestRunSettings";
        public const string CreateTuningLabTestRunSettingUC = @"Create Tuning Lab - Test Run Settings UC";
        public const string LoadingSQLabBatchRunControls = @"Loading SQLab Batch Run Controls.";
        public const string SQLLabBatchRun = @"SQLLabBatchRun";
        public const string SQLLabBatchRunXml = @"SQLLabBatchRun.xml";
        /// <summary>
        /// Event log texts name the page and then, after a colon, the event; the second one ends
        /// with a space.
        /// </summary>
        public const string SQLLabBatchRunLevelChangeEvent = @"SQL Lab Batch Run : LevelChangeEvent";
        public const string SQLLabBatchRunSQLabBatchRunChangeEvent = @"SQL Lab - Batch Run : SQLabBatchRunChangeEvent ";
        /// <summary>
        /// Error texts for option nodes that are not found; each is paired with the key of the node
        /// it names, such as ScannerOptions or QueueOptions.
        /// </summary>
        public const string CannotFoundScannerOptionsNode = @"Cannot found Scanner Options node";
        public const string ScannerOptions = @"ScannerOptions";
        public const string Content = @"Content";
        public const string QueueExecutionMethod = @"QueueExecutionMethod";
        public const string CannotFoundQueueNode = @"Cannot found Queue node";
        public const string CannotFoundQueueOptionsNode = @"Cannot found Queue Options node";
        public const string QueueOptions = @"QueueOptions";
        /// <summary>
        /// Key for the optimization intelligence page; a separate key, OptzIntelligence, is paired
        /// with the saved file OptzIntelligence.xml.
        /// </summary>
        public const string OptIntelligence = @"OptIntelligence";
        public const string CannotFoundTuningExecutionPlanOptionsNode = @"Cannot found Tuning ExecutionPlan Options node";
        public const string ExecutionPlan = @"ExecutionPlan";
        public const string CannotFoundTuningLabNode = @"Cannot found Tuning Lab node";
        public const string CannotFoundTuningLabOptionsNode = @"Cannot found Tuning Lab Options node";
        public const string IndexIntelligence = @"IndexIntelligence";
        public const string PlanDeployment = @"PlanDeployment";
        /// <summary>
        /// Ends with a dash and no trailing space, so whatever is appended follows the dash
        /// directly.
        /// </summary>
        public const string HelpTopicNotHandle = @"Help Topic not handle -";
        public const string Caption = @"Caption";
        public const string LoadingLoadGroupControls = @"Loading LoadGroupControls";
        public const string OptimizationIntelligenceOptimizeIntChangeEvent = @"Optimization - Intelligence : OptimizeIntChangeEvent";
        public const string OptimizationIntelligenceLevelChangeEvent = @"Optimization - Intelligence : LevelChangeEvent";
        public const string BaselineIntelligenceLevelChangeEvent = @"Baseline - Intelligence : LevelChangeEvent";
        public const string OptzIntelligence = @"OptzIntelligence";
        /// <summary>
        /// Each saved intelligence file name is the matching key plus ".xml", except that the
        /// baseline file name is spelled differently from its key BaselineIntelligence.
        /// </summary>
        public const string OptzIntelligenceXml = @"OptzIntelligence.xml";
        public const string BaselineIntelligence = @"BaselineIntelligence";
        public const string BaslineIntelligenceXml = @"BaslineIntelligence.xml";
        /// <summary>
        /// Short keys sharing the Opt prefix; each is a separate literal, so no key is built by
        /// joining a prefix and a suffix.
        /// </summary>
        public const string OptOthers = "OptOthers";
        public const string OptTrans = "OptTrans";
        public const string OptParallel = "OptParallel";
        public const string OptOptApproaches = "OptOptApproaches";
        public const string OptJoinOrder = "OptJoinOrder";
        public const string OptAccess = "OptAccess";
        public const string OptQuota = "OptQuota";
        public const string OptOpt = "OptOpt";
        public const string LoadingOptimizationIntelligenceControls = @"Loading Optimization Intelligence Controls.";
        /// <summary>
        /// Index Expert event texts use the same "page : event" layout as the optimization and
        /// baseline texts.
        /// </summary>
        public const string IndexExpertIntelligenceIndexIntChangeEvent = @"Index Expert - Intelligence : IndexIntChangeEvent";
        public const string IndexExpertIntelligenceLevelChangeEvent = @"Index Expert - Intelligence : LevelChangeEvent";
        public const string IndexOptions = @"IndexOptions";
        public const string LoadingIndexExpertSIntelligenceControls = @"Loading Index Expert's Intelligence Controls.";
        public const string CreateUIAGeneralUC = @"Create UIA General UC.";
        public const string UIAGeneral = @"UIAGeneral";
        public const string CreateOutlineGeneralUC = @"Create Outline General UC.";
        public const string OutlinesGeneral = @"OutlinesGeneral";
        public const string AnalyzerOptions = @"AnalyzerOptions";
        public const string FakeExecution = @"FakeExecution";
        public const string CreateIndexExpertSTypeUC = @"Create index expert's type UC.";
        public const string IndexType = @"IndexType";
        public const string CreateBestPracticeSPlanUC = @"Create best practice's plan UC.";
        public const string PracticePlan = @"PracticePlan";
        public const string CreateBestPracticeSStatisticsUC = @"Create best practice's statistics UC.";
        public const string PracticeStatistics = @"PracticeStatistics";
        public const string CreateBestPracticeSIndexUC = @"Create best practice's index UC.";
        public const string PracticeIndex = @"PracticeIndex";
        public const string CreateBestPracticeSTableUC = @"Create best practice's table UC.";
        public const string PracticeTable = @"PracticeTable";
        /// <summary>
        /// The quota and intelligence plan-deployment controls each pair a creation log text with
        /// their own key, PlanDeploymentQuota and PlanDeploymentIntelligence.
        /// </summary>
        public const string CreateShowPlanControlQuotaPC = @"Create show plan control quota PC.";
        public const string CreateShowPlanControlIntellgiencPC = @"Create show plan control Intellgienc PC.";
        public const string PlanDeploymentQuota = @"PlanDeploymentQuota";
        public const string PlanDeploymentIntelligence = @"PlanDeploymentIntelligence";
        public const string CreateShowBestPracticeUC = @"Create show best practice UC.";
        public const string PracticeGeneral = @"PracticeGeneral";
        public const string CreateScanOptionsUC = @"Create scan options UC.";
        public const string CreateQueueBestAlternativeCriteriaUC = @"Create Queue Best Alternative Criteria UC.";
        public const string QueueBestAltCriteria = @"QueueBestAltCriteria";
        public const string CreateQueueExecuteSQLUC = @"Create Queue Execute SQL UC.";
        public const string QueueExecuteSQL = @"QueueExecuteSQL";
        public const string CreateQueueTerminationCriteriaUC = @"Create Queue Termination Criteria UC.";
        public const string QueueTerminationCriteria = @"QueueTerminationCriteria";
        public const string CreateQueueExecutionMethodUC = @"Create Queue execution method UC.";
        public const string CreateQueueOptionsUC = @"Create Queue options UC.";
        public const string CreateAppearanceUC = @"Create Appearance UC.";
        public const string Appearance = @"Appearance";
        public const string CreateDataDirectoryUC = @"Create Data Directory UC.";
        /// <summary>
        /// Unlike most keys here, these values contain spaces, so they must be matched with the
        /// spaces included.
        /// </summary>
        public const string DirectorySetup = @"Directory Setup";
        public const string CreateTestForScalabilityUC = @"Create Test for scalability UC.";
        public const string TestForScalability = @"Test for Scalability";
        public const string CreateExplainPlanUC = @"Create Explain Plan UC.";
        public const string CreateTraceSetupUC = @"Create Trace Setup UC.";
        public const string TraceSetup = @"TraceSetup";
        public const string CreateOracleLicensingUI = @"Create Oracle Licensing UI.";
        public const string Licensing = @"Licensing";
        public const string CreateSQLClassificationUI = @"Create SQL classification UI.";
        public const string SQLClassification = @"SQL Classification";
        public const string CreateGeneralOptionsUserControl = @"Create general options user control.";
        public const string GeneralOptions = @"GeneralOptions";
        public const string CreateDebugUC = @"Create debug UC.";
        public const string Debug = @"Debug";
        /// <summary>
        /// From here the values are mainly trace texts; most come in pairs marking entry to and
        /// exit from the same method, such as SaveNodes, ValidateNodes and Preference_Load.
        /// </summary>
        public const string LoadNodeTag = @"LoadNodeTag";
        public const string Preference_FormClosed = @"Preference_FormClosed";
        public const string CancelButtonClicked = @"Cancel button clicked.";
        public const string OKButtonClicked = @"OK button clicked.";
        public const string ExitMethodSaveNodes = @"Exit method: SaveNodes";
        public const string EnterMethodSaveNodes = @"Enter method: SaveNodes";
        public const string ExitMethodValidateNodes = @"Exit method: ValidateNodes";
        /// <summary>
        /// Format strings with one placeholder; for example, NumberOfChildNodes0 with 3 gives
        /// "Number of child nodes: 3.".
        /// </summary>
        public const string CheckingChildNode0 = @"Checking child node: {0}";
        public const string CheckingChildNodesOfNode0 = @"Checking child nodes of node {0}.";
        public const string NumberOfChildNodes0 = @"Number of child nodes: {0}.";
        public const string EnterMethodValidateNodes = @"Enter method: ValidateNodes";
        public const string DevT = @"DevT";
        public const string ExitMethodPreference_Load = @"Exit method: Preference_Load";
        /// <summary>
        /// Plain field names matched exactly; ID and ParentID are separate values, so a parent
        /// reference is a different field from the node's own ID.
        /// </summary>
        public const string Category = @"Category";
        public const string ParentID = @"ParentID";
        public const string ID = @"ID";
        public const string EnterMethodPreference_Load = @"Enter method: Preference_Load";
        /// <summary>
        /// More format strings with one placeholder, each taking a node or control name.
        /// </summary>
        public const string DisableNodeControl0 = @"Disable node control: {0}";
        public const string ExitMethodNodeControlBringToFront = @"Exit method: NodeControlBringToFront";
        public const string BringNodeControlToFront0 = @"Bring node control to front: {0}";
        public const string EnterMethodNodeControlBringToFront = @"Enter method: NodeControlBringToFront";
        public const string PrefUCIsNULLInLoadNodeTagControl = @"prefUC is NULL in LoadNodeTagControl";
        public const string LoadUserControlOfNode0 = @"Load user control of node: {0}";
        public const string ExitMethodTreeList1_FocusedNodeChanged = @"Exit method: treeList1_FocusedNodeChanged";
        public const string EnterMethodTreeList1_FocusedNodeChanged = @"Enter method: treeList1_FocusedNodeChanged";
        /// <summary>
        /// Labels containing spaces, beside the Development group; Development and
        /// DevelopmentOptions differ only by the added word.
        /// </summary>
        public const string UIAGenerationQuota = @"UIA Generation Quota";
        public const string Development = @"Development";
        public const string DevelopmentOptions = @"Development Options";
        public const string Custom = @"Custom";
    }
}
