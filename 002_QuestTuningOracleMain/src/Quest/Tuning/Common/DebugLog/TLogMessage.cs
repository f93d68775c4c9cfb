using System;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Common.DebugLog
{
  /// <summary>
  /// Writes the program's log file. When the file reaches LogFileMaxSize KB it becomes name.1,
  /// older files move up one number, and no more than LogFileTotal files are kept.
  /// </summary>
  public static class TLogMessage
  {
    private static readonly object FLock = new object();

    public static string LogFilePath;
    public static string LogFileName;
    public static int LogFileTotal;
    public static int LogFileMaxSize;
    public static bool WriteToLogFile;

    /// <summary>
    /// Set while the program closes: exceptions are then logged without a message box.
    /// </summary>
    public static bool IgnoreExceptionHandle;

    public static void SendLog(LogCategory aCategory, string aFormat, params object[] aArgs)
    {
      Write(aCategory, "Info", aArgs.Length == 0 ? aFormat : string.Format(aFormat, aArgs));
    }

    public static void SendError(LogCategory aCategory, string aMessage)
    {
      Write(aCategory, "Error", aMessage);
    }

    public static void SendException(LogCategory aCategory, Exception aException)
    {
      Write(aCategory, "Exception", aException.ToString());
    }

    public static void EnterMethod(LogCategory aCategory, string aMethod)
    {
      Write(aCategory, "Enter", aMethod);
    }

    public static void ExitMethod(LogCategory aCategory, string aMethod)
    {
      Write(aCategory, "Exit", aMethod);
    }

    /// <summary>
    /// Logs an exception nobody caught and shows it to the user, unless IgnoreExceptionHandle is set.
    /// </summary>
    public static void HandleException(Exception aException)
    {
      SendException(LogCategory.Appl, aException);
      if (!IgnoreExceptionHandle)
        Quest.Tuning.MessageBox.ShowMessage.Error(aException.Message, MessageBoxButtons.OK);
    }

    private static void Write(LogCategory aCategory, string aLevel, string aText)
    {
      if (!WriteToLogFile || string.IsNullOrEmpty(LogFilePath) || string.IsNullOrEmpty(LogFileName))
        return;
      lock (FLock)
      {
        Directory.CreateDirectory(LogFilePath);
        string file = Path.Combine(LogFilePath, LogFileName);
        FileInfo info = new FileInfo(file);
        if (info.Exists && LogFileMaxSize > 0 && info.Length >= LogFileMaxSize * 1024L)
          Roll(file);
        File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}", DateTime.Now, aLevel, aCategory, aText, Environment.NewLine));
      }
    }

    private static void Roll(string aFile)
    {
      int keep = Math.Max(LogFileTotal, 1);
      File.Delete(aFile + "." + (keep - 1));
      for (int i = keep - 2; i >= 1; i--)
        if (File.Exists(aFile + "." + i))
          File.Move(aFile + "." + i, aFile + "." + (i + 1));
      if (keep > 1)
        File.Move(aFile, aFile + "." + 1);
      else
        File.Delete(aFile);
    }
  }
}
