using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common.Business.Integration
{
  /// <summary>
  /// Keeps one running instance per user: the first instance claims a file with its process id
  /// when it checks for another, and releases it when its main window closes.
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

    /// <summary>
    /// Claims the instance file, created exclusively, for this process; false once claimed. A
    /// file whose process has ended is taken over; one just created is read again until it holds
    /// its process id.
    /// </summary>
    public bool IsRunning()
    {
      for (int attempt = 0; ; attempt++)
      {
        try
        {
          using (StreamWriter writer = new StreamWriter(new FileStream(InstanceFile, FileMode.CreateNew)))
            writer.Write(Process.GetCurrentProcess().Id);
          return false;
        }
        catch (IOException) when (File.Exists(InstanceFile))
        {
        }
        int pid;
        if (!int.TryParse(File.ReadAllText(InstanceFile), out pid) && attempt < 10)
        {
          System.Threading.Thread.Sleep(100);
          continue;
        }
        if (pid == Process.GetCurrentProcess().Id)
          return false;
        try
        {
          if (!Process.GetProcessById(pid).HasExited)
            return true;
        }
        catch (ArgumentException)
        {
        }
        File.Delete(InstanceFile);
      }
    }

    /// <summary>
    /// The request that the launch of that process handed over.
    /// </summary>
    public string LaunchRequest(int aProcessId)
    {
      return File.ReadAllText(InstanceFile + "." + aProcessId + ".launch");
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
        TLogMessage.SendLog(LogCategory.Appl, "Launch handed over: {0}", arguments);
        TWin32API.ForceForegroundWindow(FHandle);
        if (arguments != string.Empty)
          TCmdLineProcessor.ParseQAITXml(int.Parse(Path.GetExtension(Path.GetFileNameWithoutExtension(launch)).Substring(1)));
        File.Delete(launch);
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

    /// <summary>
    /// Acts on the request that the launch of process aProcessId handed over: an
    /// &lt;OpenModule&gt;Name&lt;/OpenModule&gt; goes to the main controller as the engine's message
    /// does; an element named by a QAITFeature, whose text is the message, goes to the handler
    /// of integration requests.
    /// </summary>
    public static void ParseQAITXml(int aProcessId)
    {
      QAITRequest = true;
      string request = TSingleton.Instance.LaunchRequest(aProcessId);
      TLogMessage.SendLog(LogCategory.Appl, "Integration request {0}: {1}", aProcessId, request);
      XElement element;
      QAITFeature feature;
      try
      {
        element = XElement.Parse(request);
      }
      catch (XmlException)
      {
        return;
      }
      if (element.Name == "OpenModule")
        Quest.Tuning.Oracle.Main.TMainController.getMainController(null).ProcessEngineRequest(null, null, request);
      else if (Enum.TryParse(element.Name.LocalName, out feature))
        TQPIProcessor.ProcessQAITRequest(feature, element.Value == string.Empty ? null : element.Value);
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
