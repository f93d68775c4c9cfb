// Stand-in for the hosted optimizer engine, which is not part of this code: it only records its
// start and stop in the log file it is given.
using System.Windows.Forms;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace QSOI
{
  public static class Host
  {
    public static void InitDirect(int aFlags, string aLogFilePath, string aLogFileName, int aLogFileMaxSize, int aLogFileTotal, Form aMainForm)
    {
      TLogMessage.SendLog(LogCategory.Appl, "Engine host started (flags {0}), log {1}", aFlags, System.IO.Path.Combine(aLogFilePath, aLogFileName));
    }

    public static void Cleanup()
    {
      TLogMessage.SendLog(LogCategory.Appl, "Engine host stopped");
    }
  }

  public static class UIAHost
  {
    public static void Cleanup()
    {
      TLogMessage.SendLog(LogCategory.Appl, "Index engine host stopped");
    }
  }
}
