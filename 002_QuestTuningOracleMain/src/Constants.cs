/*
 * Declares the action codes passed between the main controller and the main UI as two enums with
 * explicit integer values.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Values are set explicitly from 0 to 11, so reordering members does not change the number
    /// stored for each action.
    /// </summary>
    public enum TMainControllerActions
    {
        Main_OpenTab = 0,
        Main_ChangeTab = 1,
        Main_SaveLayout = 2,
        Main_ConnectionProfile = 3,
        Main_ShowPreference = 4,
        Main_ShowPreference_QueueExeCriteria = 5,
        Main_ShowPreference_OptimizeBaselineIL = 6,
        Main_ShowPreference_OptimizeOptimizeIL = 7,
        Main_ShowPreference_OptimizeIndexIL = 8,
        Main_SetPreferenceDefaultNode_OptimizeOptimizeIL = 9,
        Main_SetPreferenceDefaultNode_OptimizeBaselineIL = 10,
        Main_CloseBatchOptimizer=11,

    }

    /// <summary>
    /// Only two UI actions exist, numbered 0 and 1.
    /// </summary>
    public enum TMainUIActions
    {
        Main_Closing = 0,
        Main_UpdateCSSetting = 1
    }
}
