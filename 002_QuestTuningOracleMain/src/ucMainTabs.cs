/*
 * Drives the main tab strip: each tab page is tagged with a LabModules value, and selection
 * changes are turned into module notifications. When the page changes, the selected and previous
 * modules are read from the page tags, and MainTabChanged is raised with both. Header button
 * clicks are raised as ChangedAction values. Search bar clicks are mapped from engine names to
 * SearchEngine values and raised through Search. The last chosen engine name is stored through
 * TParaComm and given back when the search bar loads. Pages and search handlers are set up in
 * AfterFirstLoaded, outside design mode.
 */
using System;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Main.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;


namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// TabControl will inherit the ucCommonTabControl, and overwrite some method
    /// - Defined tabPage index for ucMainTabs.LabModules
    /// </summary>
    public partial class ucMainTabs : ucCommonTabControl
    {
        #region Class Variables

        /// <summary>
        /// Holds the module of the last selected page, or Blank when that page has no tag; the
        /// SelectedModule setter can also overwrite it without switching tabs.
        /// </summary>
        private LabModules FSelectedModule;
        /// <summary>
        /// Only BatchOptimizer, Scanner, Inspector or Outlines are kept here; any other previous
        /// page is stored as Blank.
        /// </summary>
        private LabModules FPrevModule;

        #endregion Class Variables

        #region Main Tab Defaults

        /// <summary>
        /// Search_ItemClick maps engine names onto these values, and Google is the fallback for any
        /// name it does not recognise.
        /// </summary>
        public enum SearchEngine
        {
            ToadWorld,
            Community,
            KnowledgeXpert,
            Help,
            Google
        }

        /// <summary>
        /// In this file only ShowConnection, ShowPrefernces and ShowHelp are raised, from the
        /// header buttons.
        /// </summary>
        public enum Actions
        {
            ShowConnection,
            ShowPrefernces,
            UpdatePreferencesILevel,
            ShowHelp,
            ShowPrefernces_QueueExeCriteria,
            ShowPrefernces_OptimizeOptimizeIL,
            ShowPrefernces_OptimizeIndexIL,
            ShowPrefernces_OptimizeBaselineIL,
            SetPreferenceDefaultNode_OptimizeOptimizeIL,
            SetPreferenceDefaultNode_OptimizeBaselineIL,
        }

        /// <summary>
        /// Values are implicit and follow declaration order, so inserting a member shifts the
        /// number of every member after it.
        /// </summary>
        public enum LabModules
        {
            Home, //0
            BatchOptimizer, //1
            Scanner, //2
            Inspector, //3
            SQLTuning,   //4
            Impact,        //5
            Outlines,      //6
            Reports,       //7
            Support,       //8
            /// <summary>
            /// No page is added for Blank; it is the fallback whenever a page or its tag is
            /// missing.
            /// </summary>
            Blank,        //9 - this is for refreshing, not any visible to end user
            UIA           //10
        }

        /// <summary>
        /// Represents the Tab page, that was selected.
        /// </summary>
        public enum UserSelectedPrefWindowNodeContent
        {
            None,
            QueueCriteria,
            OptimizeBaselineIL,
            OptimizeOptimizeIL,
            OptimizeIndexIL,
        }

        #endregion Main Tab Defaults

        #region Events

        #region MainTabChanged

        /// <summary>
        /// aAction is true when the user changes the page and false when
        /// UpdateTabSheetFromLabModules raises it, in which case PrevModule is always Blank.
        /// </summary>
        public delegate void TabChangedHandler(LabModules aModule, bool aAction, LabModules PrevModule);

        public event TabChangedHandler MainTabChanged;

        #endregion MainTabChanged

        #region OnChangedAction

        public delegate void ActionsHandler(Actions aAction);

        public event ActionsHandler ChangedAction;

        #endregion OnChangedAction

        #region OnSearch

        /// <summary>
        /// Carries the engine value, the URL from the search bar and the text entered by the user,
        /// all passed through unchanged.
        /// </summary>
        public delegate void SearchEventHandler(SearchEngine aSearchEngine, string aUrl, string aSearchArg);

        public event SearchEventHandler Search;

        #endregion OnSearch

        #endregion Events

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ucMainTabs"/> class.
        /// </summary>
        public ucMainTabs()
        {
            InitializeComponent();
            // Set after InitializeComponent so the base control is fully built before its header
            // focus option is turned on.
            ShowHeaderFocus = true;
        }

        #endregion Constructor

        #region TabControl SearchBar Event Invoker

        void SearchEngine_Changed(object sender, SearchEngineChangedEventArgs e)
        {
            // An empty engine name is not saved, so the stored choice is kept; a non-empty name is
            // stored and written to the registry straight away.
            if (e.SearchEngineName != string.Empty)
            {
                TParaComm.Instance.LastSearchBarEngine = e.SearchEngineName;
                TParaComm.Instance.SaveLastSearchBarEngineValuesToReg();
            }
        }

        string SearchEngine_Loaded(object sender, SearchEngineChangedEventArgs e)
        {
            // Gives back the stored engine name, or an empty string when the stored name is empty.
            if (TParaComm.Instance.LastSearchBarEngine != string.Empty)
            {
                return TParaComm.Instance.LastSearchBarEngine;
            }
            return string.Empty;
        }

        void Search_ItemClick(object sender, DoSearchEventArgs e)
        {
            // Starts as Google, so a name matching none of the C_ constants is searched with
            // Google; a match on C_SQLOptimizer gives Community.
            var vSearchEngine = SearchEngine.Google;
            if (e.SearchEngineName == C_Google)
                vSearchEngine = SearchEngine.Google;
            else if (e.SearchEngineName == C_ToadWorld)
                vSearchEngine = SearchEngine.ToadWorld;
            else if (e.SearchEngineName == C_SQLOptimizer)
                vSearchEngine = SearchEngine.Community;
            else if (e.SearchEngineName == C_Help)
                vSearchEngine = SearchEngine.Help;
            else if (e.SearchEngineName == C_KnowledgeXpert)
                vSearchEngine = SearchEngine.KnowledgeXpert;

            // Nothing happens when no handler is attached.
            Search?.Invoke(vSearchEngine, e.SearchEngineUrl, e.SearchContent);
        }

        #endregion TabControl SearchBar Event Invoker

        #region On Heaser Image clicked

        protected override void btnConnection_Click(object sender, EventArgs e)
        {
            // Each header button raises one fixed action; with no subscriber the click does
            // nothing.
            if (ChangedAction != null)
                ChangedAction(Actions.ShowConnection);
        }

        protected override void btnOptions_Click(object sender, EventArgs e)
        {
            if (ChangedAction != null)
                ChangedAction(Actions.ShowPrefernces);
        }

        protected override void btnHelp_Click(object sender, EventArgs e)
        {
            if (ChangedAction != null)
                ChangedAction(Actions.ShowHelp);
        }

        #endregion On Heaser Image clicked

        #region Tab Header SelectedPageChanged

        protected override void tabHeaderControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // A missing page or tag gives Blank rather than an invalid cast.
            if ((e.Page != null) && (e.Page.Tag != null))
                FSelectedModule = (LabModules)(e.Page.Tag);
            else
                FSelectedModule = LabModules.Blank;

            var vPrevModule = LabModules.Blank;

            if ((e.PrevPage != null) && (e.PrevPage.Tag != null))
                vPrevModule = (LabModules)(e.PrevPage.Tag);

            // For example, going from Scanner to any page gives PrevModule Scanner, while going
            // from SQLTuning to Scanner gives Blank.
            if ((vPrevModule == LabModules.BatchOptimizer) ||
                (vPrevModule == LabModules.Scanner) ||
                (vPrevModule == LabModules.Inspector) ||
                (vPrevModule == LabModules.Outlines))
                FPrevModule = vPrevModule;
            else
                FPrevModule = LabModules.Blank;

            // Focus is read before raising the event and reapplied afterwards, so the header keeps
            // focus when it had it, whatever the handlers do.
            var vFocused = tabHeaderControl.Focused;
            MainTabChanged?.Invoke(FSelectedModule, true, FPrevModule);
            if (vFocused) tabHeaderControl.Focus();
        }

        #endregion Tab Header SelectedPageChanged

        #region AfterFirstLoaded

        protected override void AfterFirstLoaded()
        {
            // Stops in the designer, so no pages or search handlers are created there.
            if (DesignMode) return;

            // Starts from an empty page set, so the pages below are not added twice.
            ClearPages();
            // The Support page is added and then hidden at the end, so it exists for ShowPage and
            // GetPage but is not shown at first; Home, Reports and Blank get no page.
            AddPage<LabModules>(rcMain.SupportBundle, string.Empty, LabModules.Support);
            AddPage<LabModules>(rcMain.OptimizeSQL, rcMain.OptimizeSQLAndGenerateIndexes, LabModules.SQLTuning);
            AddPage<LabModules>(rcMain.OptimizeIndexes, rcMain.OptimizeIndexes, LabModules.UIA);
            AddPage<LabModules>(rcMain.BatchOptimizeSQL, rcMain.AutomateOptimizingSQLStatements, LabModules.BatchOptimizer);
            AddPage<LabModules>(rcMain.ScanSQL, rcMain.ExtractSQLFromSourceCode, LabModules.Scanner);
            AddPage<LabModules>(rcMain.InspectSGA, rcMain.RetrieveSQLFromSGA, LabModules.Inspector);
            AddPage<LabModules>(rcMain.AnalyzeImpact, rcMain.AnalyzeSQLPerformance, LabModules.Impact);
            AddPage<LabModules>(rcMain.ManagePlans, rcMain.ManageSQLPlanBaselinesAndStoredOutlines, LabModules.Outlines);
            CancelSelectedPage();
            // The search handlers are attached here, after the design-mode check, so they are only
            // attached at run time.
            OnDoSearch += Search_ItemClick;
            OnSearchEngineChanged += SearchEngine_Changed;
            OnSearchEngineLoaded += SearchEngine_Loaded;
            HidePage(LabModules.Support);
        }

        #endregion AfterFirstLoaded

        #region public

        /// <summary>
        /// LabModules to Tab control index.
        /// </summary>
        /// <param name="aModuletype">
        /// A module type.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int LabModulesToTabControlIndex(LabModules aModuletype)
        {
            // The index comes from the base class lookup by module value.
            return SelectedPageIndex(aModuletype);
            
        }

        /// <summary>
        /// Returns the LabModule of the current active Tabsheet. Needed by the TabGroup Controller to find out the position to render the TabGroup control in the layout.
        /// </summary>
        /// <returns>
        /// The <see cref="LabModules"/>.
        /// </returns>
        public LabModules CurrentActivePageModule()
        {
            // Defaults to Blank and logs an error when no page is selected or the page has no tag.
            LabModules vModule = LabModules.Blank;

            if ((SelectedPage != null) && (SelectedPage.Tag != null))
            {
                vModule = (LabModules)(SelectedPage.Tag);
            }
            else
            {
                TLogMessage.SendError(LogCategory.Appl, ConstMain.CurrentActivePag_UnhandlerCase);
            }

            return vModule;
        }

        /// <summary>
        /// Update the Tab shown depending if multirun for example.
        /// </summary>
        /// <param name="aModuletype">
        /// A module type.
        /// </param>
        public void UpdateTabSheetFromLabModules(LabModules aModuletype)
        {
            // Raises the change with aAction false before showing the page, so handlers are told
            // of the module before it is displayed.
            MainTabChanged?.Invoke(aModuletype, false, LabModules.Blank);
            ShowPage(aModuletype);
        }

        /// <summary>
        /// Each wrapper fixes the base generic method's type argument to LabModules.
        /// </summary>
        public void AddPage(string aTabText, LabModules aModule) => AddPage<LabModules>(aTabText, aModule);
        public void RemovePage(LabModules aModule) => RemovePage<LabModules>(aModule);
        public void HidePage(LabModules aModule) => HidePage<LabModules>(aModule);
        public void ShowPage(LabModules aModule) => ShowPage<LabModules>(aModule);
        public XtraTabPage GetPage(LabModules aModule) => GetPage<LabModules>(aModule);

        /// <summary>
        /// The setter only changes the stored module; it does not select a tab or raise any event.
        /// </summary>
        public LabModules SelectedModule
        {
            get { return FSelectedModule; }
            set { FSelectedModule = value; }
        }


        #endregion public
    }
}
