/*
 * Holds shared string constants for the main assembly: default values written as digit strings, a
 * one-letter true flag, build-type names, product titles for update checks, a log message, a
 * settings name and culture names. The values are plain literals, so any code comparing against
 * them must match case and spacing exactly.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Represents all internal constants used in Quest.Tuning.Oracle.Main assembly.
    /// </summary>
    public static class ConstMain
    {
        /// <summary>
        /// The defaults are strings rather than numbers, so they compare against text values, not
        /// integers.
        /// </summary>
        public const string Default_Zero = "0";
        public const string Default_One = "1";
        public const string Default_Two = "2";


        public const string CharTrue = "T";


        public const string FormatStr_FullStop = ".";

        #region BuildType
        public const string Major = "Major";
        public const string Full = "Full";
        public const string Caramel = "Caramel";

        #endregion BuildType

        #region Check For Update
        /// <summary>
        /// Holds the same text as CheckForUpdate_QuestSQLOptOracle, so comparing with either gives
        /// the same result.
        /// </summary>
        public const string QuestSQLOptForOracle = "Quest SQL Optimizer for Oracle";

        public const string CheckForUpdate_QuestSQLOptOracle = "Quest SQL Optimizer for Oracle";
        public const string CheckForUpdate_QuestSQLOptOracle_Trial = "Quest SQL Optimizer for Oracle Trial";
        public const string CheckForUpdate_QuestSQLOptOracle_Beta = "Quest SQL Optimizer for Oracle Beta";
        #endregion Check For Update

        /// <summary>
        /// CurrentActivePageModule in ucMainTabs logs this text when no page is selected or the
        /// selected page has no tag; the text ends with a space.
        /// </summary>
        public const string CurrentActivePag_UnhandlerCase = "Unhandler case in TabControl_SelectedPageChanged ";

        public const string ApplicationLanguage = "Language For Application";

        /// <summary>
        /// Culture names in language-region form; ZH_CHS names a Chinese script group rather than a
        /// region, so it is a different value from ZH_CN.
        /// </summary>
        public const string ZH_CN = "zh-CN";
        public const string EN_US = "en-US";
        public const string KO_KR = "ko-KR";
        public const string ZH_CHS= "zh-CHS";

        public const string ExceptionTrack = "Support Bundle Exception Track";
    }
}
