using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common.Business.Integration
{
  /// <summary>
  /// Keeps one running instance per user: the first instance records its process id in a file
  /// while its main window is up.
  /// </summary>
  public class TSingleton
  {
    public static readonly TSingleton Instance = new TSingleton();

    private IntPtr FHandle;

    private static string InstanceFile
    {
      get { return Path.Combine(Path.GetTempPath(), "QuestTuningOracle-" + Environment.UserName + ".instance"); }
    }

    /// <summary>
    /// This launch's command line, without the program.
    /// </summary>
    public string Arguments
    {
      get { return string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Select(a => a.Contains(" ") ? "\"" + a + "\"" : a)); }
    }

    public bool IsStandaloneLaunch()
    {
      return Environment.GetCommandLineArgs().Length <= 1;
    }

    public bool IsRunning()
    {
      int pid;
      if (!File.Exists(InstanceFile) || !int.TryParse(File.ReadAllText(InstanceFile), out pid) || pid == Process.GetCurrentProcess().Id)
        return false;
      try
      {
        return !Process.GetProcessById(pid).HasExited;
      }
      catch (ArgumentException)
      {
        return false;
      }
    }

    public void NotifyTarget()
    {
    }

    public void InitSingleton(IntPtr aHandle, TDatabaseType aDatabaseType)
    {
      FHandle = aHandle;
      File.WriteAllText(InstanceFile, Process.GetCurrentProcess().Id.ToString());
    }

    public void UnInitSingleton()
    {
      if (FHandle != IntPtr.Zero)
        File.Delete(InstanceFile);
      FHandle = IntPtr.Zero;
    }
  }

  /// <summary>
  /// What the command line and integrating tools ask of this launch.
  /// </summary>
  public static class TCmdLineProcessor
  {
    public static Dictionary<TBaseCommon.ProductModule, int> LaunchOriginUsage = new Dictionary<TBaseCommon.ProductModule, int>();

    /// <summary>
    /// True once an integrating tool has sent a request.
    /// </summary>
    public static bool QAITRequest { get; private set; }

    public static void AddLaunchOriginToList(TBaseCommon.ProductModule aOrigin)
    {
      int count;
      LaunchOriginUsage.TryGetValue(aOrigin, out count);
      LaunchOriginUsage[aOrigin] = count + 1;
    }

    public static void ParseQAITXml(int aRequest)
    {
      QAITRequest = true;
      TLogMessage.SendLog(LogCategory.Appl, "Integration request {0}", aRequest);
    }

    /// <summary>
    /// A launch by another tool is told that this program closes; a standalone launch has nobody
    /// to tell.
    /// </summary>
    public static void NotifyTargetClosing()
    {
      if (!TSingleton.Instance.IsStandaloneLaunch())
        TLogMessage.SendLog(LogCategory.Appl, "Closing; launched with {0}", TSingleton.Instance.Arguments);
    }
  }
}
