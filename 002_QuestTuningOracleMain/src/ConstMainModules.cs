/*
 * Holds control names, log texts and layout file names for the module area. The two format strings
 * each take one argument.
 */
namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Represents all internal constants used in Quest.Tuning.Oracle.Main assembly.
    /// </summary>
    public static class ConstMainModules
    {
        public const string BrowserProgressBar = "browserProgressBar";
        public const string UcWebBrowser1 = "ucWebBrowser1";
        public const string CaseNotHandledInUcMainModulesResetLayouts = "case not handled in ucMainModules.ResetLayouts";
        /// <summary>
        /// Format strings with one placeholder; for example, formatting Loaded with "Scanner" gives
        /// "Scanner loaded".
        /// </summary>
        public const string Loaded = "{0} loaded";
        public const string LoadingModule = "Loading module: {0}";
        /// <summary>
        /// The two layout file names differ only by the digit before the extension.
        /// </summary>
        public const string MainBrowserBar1Xml = "MainBrowserBar1.xml";
        public const string MainBrowserBarXml = "MainBrowserBar.xml";
    }
}
