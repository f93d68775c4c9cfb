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

    /// <summary>
    /// Hands this launch to the first instance. Window messages do not cross processes under
    /// Mono, so the launch is left as a file named by this process id beside the instance file.
    /// </summary>
    public void NotifyTarget()
    {
      string launch = InstanceFile + "." + Process.GetCurrentProcess().Id;
      File.WriteAllText(launch + ".tmp", Arguments);
      File.Move(launch + ".tmp", launch + ".launch");
    }

    public void InitSingleton(IntPtr aHandle, TDatabaseType aDatabaseType)
    {
      FHandle = aHandle;
      File.WriteAllText(InstanceFile, Process.GetCurrentProcess().Id.ToString());
      FLaunchTimer = new System.Windows.Forms.Timer { Interval = 250, Enabled = true };
      FLaunchTimer.Tick += (s, e) => TakeLaunches();
    }

    private System.Windows.Forms.Timer FLaunchTimer;

    /// <summary>
    /// Brings the main window forward for each launch handed over, and passes on the request of
    /// a launch that carried one, as message 1027 does.
    /// </summary>
    private void TakeLaunches()
    {
      foreach (string launch in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(InstanceFile) + ".*.launch"))
      {
        string arguments = File.ReadAllText(launch);
        File.Delete(launch);
        TLogMessage.SendLog(LogCategory.Appl, "Launch handed over: {0}", arguments);
        TWin32API.ForceForegroundWindow(FHandle);
        if (arguments != string.Empty)
          TCmdLineProcessor.ParseQAITXml(int.Parse(Path.GetExtension(Path.GetFileNameWithoutExtension(launch)).Substring(1)));
      }
    }

    public void UnInitSingleton()
    {
      if (FHandle != IntPtr.Zero)
        File.Delete(InstanceFile);
      FHandle = IntPtr.Zero;
      FLaunchTimer?.Dispose();
      FLaunchTimer = null;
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
