namespace Quest.Tuning.Oracle.Main
{
    public static class ConstMainAllModules
    {
        /// <summary>
        /// The {0} argument must end with a backslash, because no separator is placed before
        /// Documentation. A folder path ending in \ gives that folder\Documentation\Release
        /// Notes.url.
        /// </summary>
        public const string DocumentationReleaseNotesUrl = @"{0}Documentation\Release Notes.url";
        /// <summary>
        /// In a verbatim string "" becomes one quote, so the value is &lt;Command
        /// Name="CSUpdateSetting"&gt;&lt;/Command&gt;.
        /// </summary>
        public const string CommandNameCSUpdateSettingCommand = @"<Command Name=""CSUpdateSetting""></Command>";
        public const string CommandCloseModuleCommand = @"<Command>CloseModule</Command>";

        public const string HttpSqloptimizeroracleKey =
            "DefaultEndpointsProtocol=https;AccountName=productdownloads;AccountKey=<STORAGE_ACCOUNT_KEY>;EndpointSuffix=core.windows.net";
        /// <summary>
        /// Production, Beta and Trial form a set; edit all three together with their Dev
        /// counterparts.
        /// </summary>
        public const string HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_ProductionTxt = @"https://downloads.example/sofoversions/LatestVersion_Production.txt";
        public const string HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_BetaTxt =@"https://downloads.example/sofoversions/LatestVersion_Beta.txt";
        public const string HttpSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_TrialTxt = @"https://downloads.example/sofoversions/LatestVersion_Trial.txt";

        // Do not Change below due to the server location being Refered by Every exists client, so should remain the same forever
        // though the service may be changed
        public const string DevSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_ProductionTxt = @"\\buildserver.example\DB\SQL Tuning\Builds\SQL Optimizer for Oracle\checkforupdates\Production.txt";
        public const string DevSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_BetaTxt = @"\\buildserver.example\DB\SQL Tuning\Builds\SQL Optimizer for Oracle\checkforupdates\Beta.txt";
        public const string DevSqloptimizeroracleInsideQuestComThemesSqloptimizeroracleSbinLibraryLatestVersion_TrialTxt = @"\\buildserver.example\DB\SQL Tuning\Builds\SQL Optimizer for Oracle\checkforupdates\Trial.txt";

        // Do not Change below due to the server location being Refered by Every exists client, so should remain the same forever
        // though the service may be changed
        public const string HttpSqloptimizeroracleInsideQuestComBetaJspa = @"https://community.example/products/sql-optimizer-for-oracle/sql_optimizer_for_oracle_beta_program/default.aspx";

        // Do not Change below due to the server location being Refered by Every exists client, so should remain the same forever
        // though the service may be changed
        public const string HttpWwwQuestComSqlOptimizerForOracle = @"https://support.example/sql-optimizer-for-oracle/download-new-releases";

        /// <summary>
        /// A public const is compiled into each referencing assembly, so changing a value here
        /// needs those assemblies rebuilt.
        /// </summary>
        public const string HideSupportPage = "HideSupportPage";



        #region logging

        public const string TLogMessageTxt = @"TLogMessage.txt";

        #endregion logging

        public const string SetClassParam = @"SetClassParam";
    }
}
