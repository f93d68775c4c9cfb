/*
 * Builds string dictionaries of custom usage data: the application language, short database
 * version keys, per-module version details and launch-origin counts. The version methods each walk
 * TConnectionManager.ModuleDBVerUsage and cut every version at its second dot. The int value of
 * each pair is not read. The launch-origin method also empties TCmdLineProcessor.LaunchOriginUsage
 * after copying it, so each call reports only what was recorded since the previous call.
 */
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Here I renamed the class as SQLOptimizerOraCustomUsageStatistics instead of SQLOptimizerUsageStatistics.
    /// so it won't mis-broadway the class defined in Quest.Tuning.Oracle.Common(TUsageStatisticsCommon).
    /// </summary>
    class SQLOptimizerOraCustomUsageStatistics: TUsageStatisticsCommon
    {
        #region sent with AppStart and AppStop event

        ///------------------------------------------------------------
        //      General                                      
        //
        //      - app language 
        ///------------------------------------------------------------
        public static Dictionary<string, string> UsageStatistics_Custom_ApplicationLanguageName()
        {
            Dictionary<string, string> kvps = new Dictionary<string, string>();
            string keyname = "Language For Application";
            string str = String.Empty;
            // An unset application language leaves the dictionary empty, and no key is sent.
            if (!String.IsNullOrEmpty(TParaComm.Instance.LanguageName_ForApplication))
            {
                str = TParaComm.Instance.LanguageName_ForApplication;
            }
            if (str != String.Empty)
            {
                kvps.Add(keyname, str);
            }
            return kvps;
        }

        /// <summary>
        /// sample value: 11.2
        /// </summary>        
        public static Dictionary<string, string> UsageStatistics_Custom_OracleVersions()
        {
            string version = string.Empty;
            int idx;
            Dictionary<string, string> kvps = new Dictionary<string, string>();
            foreach (KeyValuePair<ModuleVersionPair, int> kvp in TConnectionManager.ModuleDBVerUsage)
            {
                idx = kvp.Key.Version.IndexOf(".");
                if (idx != -1)
                {
                    idx = kvp.Key.Version.IndexOf(".", idx + 1);
                    if (idx != -1)
                    {
                        version = kvp.Key.Version.Substring(0, idx);
                    }
                    else
                    {
                        version = kvp.Key.Version;
                    }
                    // Modules that share the same short version produce a single key. The value is
                    // always "1", not a count.
                    if (!kvps.ContainsKey(version))
                    {
                        kvps.Add(version, "1");
                    }
                }
                else if (!kvps.ContainsKey(kvp.Key.Version))
                {
                    kvps.Add(kvp.Key.Version, "1");
                }
            }
            return kvps;
        }

        /// <summary>
        ///  Sample data:
        ///  [
        ///  {
        ///  "Major":"10.1.",
        ///  "Full":"10.1.2.0.3",
        ///  "Analyzer":"10.1."
        ///  },
        ///  {
        ///  "Major":"11.1.",
        ///  "Full":"11.1.0.4.3",
        ///  "Queuer":"11.1."
        ///  }
        ///  ]
        /// </summary>
        public static IEnumerable<Dictionary<string, string>> UsageStatistics_Custom_OracleVersionDetails()
        {
            // Adds one dictionary per usage entry, even when GetOracleVersionDetails returns it
            // empty.
            List<Dictionary<string, string>> kvpsList = new List<Dictionary<string, string>>();
            foreach (KeyValuePair<ModuleVersionPair, int> pair in TConnectionManager.ModuleDBVerUsage)
            {
                Dictionary<string, string> kvps = GetOracleVersionDetails(pair);
                kvpsList.Add(kvps);
            }
            return kvpsList;
        }
        /// <summary>
        /// For module "Analyzer" and "10.1.2.0.3" this gives Major "10.1.", Full "10.1.2.0.3" and
        /// Analyzer "10.1.". A version with fewer than two dots, such as "11.1", gets a trailing
        /// dot and no Full key. An empty module name yields an empty dictionary.
        /// </summary>
        private static Dictionary<string, string> GetOracleVersionDetails(KeyValuePair<ModuleVersionPair, int> aOraVersion)
        {
            Dictionary<string, string> kvps = new Dictionary<string, string>();
            string strMajorVersion;
            int nIndex = aOraVersion.Key.Version.IndexOf(".");
            if (nIndex != -1)
            {
                nIndex = aOraVersion.Key.Version.IndexOf(".", nIndex + 1);
                if (nIndex != -1)
                {
                    // The trailing dot is kept on the major part, so "11.1.0.4.3" gives "11.1.".
                    strMajorVersion = aOraVersion.Key.Version.Substring(0, nIndex) + ".";
                    if (!aOraVersion.Key.Module.Equals(String.Empty))
                    {
                        kvps.Add("Major", strMajorVersion);
                        kvps.Add("Full", aOraVersion.Key.Version);
                        kvps.Add(aOraVersion.Key.Module, strMajorVersion);
                    }
                }
                else
                {
                    if (!aOraVersion.Key.Module.Equals(String.Empty))
                    {
                        kvps.Add("Major", aOraVersion.Key.Version + ".");
                        kvps.Add(aOraVersion.Key.Module, aOraVersion.Key.Version + ".");
                    }
                }
            }
            else
            {
                if (!aOraVersion.Key.Module.Equals(String.Empty))
                {
                    kvps.Add("Major", aOraVersion.Key.Version + ".");
                    kvps.Add(aOraVersion.Key.Module, aOraVersion.Key.Version + ".");
                }
            }
            return kvps;
        }

        /// <summary>
        /// Only called when app is being terminated.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> UsageStatistics_Custom_LaunchOrigin()
        {
            Dictionary<string, string> kvps = new Dictionary<string, string>();
            foreach (var kvp in TCmdLineProcessor.LaunchOriginUsage)
            {
                // Keys and counts are both stored as their ToString text.
                kvps.Add(kvp.Key.ToString(), kvp.Value.ToString());
            }
            // The source tally is cleared after copying, so the same launch origins are not
            // reported by a later call.
            TCmdLineProcessor.LaunchOriginUsage.Clear();
            return kvps;
        }

        
        #endregion

        #region sent with Exception

        #endregion

        #region sent with SystemProfile
        #endregion
    }
}
