/*
 * Categories a log message is tagged with, such as Appl.
 */
namespace Quest.Tuning.Common.Business.DebugLog
{
  public enum LogCategory
  {
    Appl,
    OptimizerUI,
    Layout,
    Debug
  }
}
