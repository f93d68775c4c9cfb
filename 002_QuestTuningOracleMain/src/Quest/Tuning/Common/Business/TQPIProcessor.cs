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
  /// Hands integration requests to the handler the main controller sets, once the main window
  /// has hooked it up.
  /// </summary>
  public static class TQPIProcessor
  {
    public static ProcessQAITRequestHandler ProcessQAITRequest;

    public static bool Hooked { get; private set; }

    public static void HookDelegate()
    {
      Hooked = true;
    }

    /// <summary>
    /// The handler's reply, or null while no handler is hooked up.
    /// </summary>
    public static string Process(QAITFeature aFeature, object aMessage)
    {
      return Hooked && ProcessQAITRequest != null ? ProcessQAITRequest(aFeature, aMessage) : null;
    }
  }
}
