/*
 * Holds ready-made XML fragments, ten in all, each wrapping one module name in an OpenModule
 * element. Because each value is a whole fragment, code matching on them by string equality needs
 * the exact casing and no added whitespace.
 */
namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Represents all internal constants used in Quest.Tuning.Oracle.Main assembly.
    /// </summary>
    public static class ConstMainController
    {
        /// <summary>
        /// Changing an element name or module name here changes the full fragment, so every
        /// comparison against the old text stops matching.
        /// </summary>
        public const string OpenModuleCompleteOpenModule = "<OpenModule>Complete</OpenModule>";
        public const string OpenModuleUIAOpenModule = "<OpenModule>UIA</OpenModule>";
        public const string OpenModuleQueueOpenModule = "<OpenModule>Queue</OpenModule>";
        public const string OpenModuleScannerOpenModule = "<OpenModule>Scanner</OpenModule>";
        public const string OpenModuleInspectorOpenModule = "<OpenModule>Inspector</OpenModule>";
        public const string OpenModuleAnalyzerOpenModule = "<OpenModule>Analyzer</OpenModule>";
        public const string OpenModuleOutlinesOpenModule = "<OpenModule>Outlines</OpenModule>";
        public const string OpenModuleGlobalIndexingOpenModule = "<OpenModule>GlobalIndexing</OpenModule>";
        public const string OpenModuleSQLLabOpenModule = "<OpenModule>SQLLab</OpenModule>";
        public const string OpenModuleBatchOptimizerOpenModule = "<OpenModule>BatchOptimizer</OpenModule>";

    }
}
