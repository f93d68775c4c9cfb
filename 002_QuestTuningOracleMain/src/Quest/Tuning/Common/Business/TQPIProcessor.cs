namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// Requests from integrating tools, by feature.
  /// </summary>
  public enum QAITFeature
  {
    OT_LoginToken,
    OT_CheckMDBConnection,
    OT_OptimizeSQL,
    OT_BaselineSQL,
    OT_SQLAnalysis,
    OT_ManageOutline,
    OT_GetSchemaSnapshot,
    OT_ConvertOptimizationInput,
    BOT_SQLAnalysis,
    BOT_BaselineSQL,
    BOT_OptimizeSQL,
    BOT_ManageOutline,
    BOT_ShowDasbMultiDBs,
    SQLAB_BaselineSQLForCurrSchema,
    QAIT_RequestDashboardFrame,
    QAIT_TriggerQAITCHECKFY,
    QAIT_TriggerQAITCHECKREC,
    QAIT_TriggerQAITOT_UpdateINI,
    QAIT_TriggerQAITOT_Check_NoCurSchema,
    QAIT_TriggerQAITOT_NO_CurSchema_Baseline
  }

  public delegate string ProcessQAITRequestHandler(object aCommand, object aMessage);

  /// <summary>
  /// The handler of integration requests, which the main controller sets.
  /// </summary>
  public static class TQPIProcessor
  {
    public static ProcessQAITRequestHandler ProcessQAITRequest;

    /// <summary>
    /// The integrating tools' transport is not part of this program, so there is nothing to hook up.
    /// </summary>
    public static void HookDelegate()
    {
    }
  }
}
