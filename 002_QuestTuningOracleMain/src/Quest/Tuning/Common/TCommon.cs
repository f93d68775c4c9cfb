using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  public enum TDatabaseType
  {
    dbOracle
  }

  public enum TApplicationType
  {
    Oracle
  }

  public delegate void delegate_General();

  /// <summary>
  /// Holds the main form, so work started on another thread can reach the UI thread.
  /// </summary>
  public static class MainChildForm
  {
    public static Form Form;
  }

  /// <summary>
  /// Values and paths shared by every module.
  /// </summary>
  public static class TCommon
  {
    public const string SQLOPTIMIZER = "SQL Optimizer";

    public static Font DefaultFont = new Font("Tahoma", 8.25F);

    public static TDatabaseType DatabaseType;

    private static string ApplicationPath
    {
      get { return Path.GetDirectoryName(typeof(TCommon).Assembly.Location); }
    }

    public static bool NetFrameworkVersionIsQualified()
    {
      return Environment.Version.Major >= 4;
    }

    /// <summary>
    /// The version file that the build ships beside the program.
    /// </summary>
    public static string GetSideBySideVersionFilename()
    {
      return Path.Combine(ApplicationPath, "SideBySideVersion.txt");
    }

    /// <summary>
    /// The per-user data folder, created on first use.
    /// </summary>
    public static string GetApplicationData()
    {
      string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quest", "Tuning", "Oracle");
      Directory.CreateDirectory(path);
      return path;
    }

    /// <summary>
    /// The application data directory set in the settings, ending with a separator; empty while none is set.
    /// </summary>
    public static string GetApplicationPathFromRegedit()
    {
      string path = Preferences.TParaBase.GetKeyStringValue(Preferences.TParaBase.regHKCUParameter, "ApplicationDataDirectory", string.Empty);
      return path == string.Empty || path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
    }

    public static Icon GetProductIcon()
    {
      using (Stream stream = typeof(TCommon).Assembly.GetManifestResourceStream("Quest.Tuning.Common.Product.ico"))
        return new Icon(stream);
    }

    public static TApplicationType GetApplicationType()
    {
      return TApplicationType.Oracle;
    }

    /// <summary>
    /// Lays out the control's nested controls first, then the control itself.
    /// </summary>
    public static void ForcePerformLayout(Control aControl)
    {
      foreach (Control child in aControl.Controls)
        ForcePerformLayout(child);
      aControl.PerformLayout();
    }
  }

  public static class TWin32API
  {
    /// <summary>
    /// Brings the window of this process with the given handle to the front.
    /// </summary>
    public static void ForceForegroundWindow(IntPtr hWnd)
    {
      Form form = Control.FromHandle(hWnd) as Form;
      if (form != null)
      {
        if (form.WindowState == FormWindowState.Minimized)
          form.WindowState = FormWindowState.Normal;
        form.BringToFront();
        form.Activate();
      }
    }
  }

  public static class UnmanagedCode
  {
    private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
    private const int SET_FEATURE_ON_PROCESS = 2;

    [System.Runtime.InteropServices.DllImport("urlmon.dll")]
    private static extern int CoInternetSetFeatureEnabled(int aFeature, int aFlags, bool aEnable);

    /// <summary>
    /// Silences the click sound of embedded browser navigation. Only Windows has that sound.
    /// </summary>
    public static void disableSound()
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true);
    }
  }

  /// <summary>
  /// Makes the chosen UI culture the one every thread starts with, so forms built on other
  /// threads (the splash) use the same language.
  /// </summary>
  public static class ComponentLocalization
  {
    public static void InitBeforeSetUICulture()
    {
      System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = null;
    }

    public static void InitAfterSetUICulture()
    {
      System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
    }
  }

  /// <summary>
  /// A topic's value is its help context id.
  /// </summary>
  public enum HelpTopics
  {
    ImpactManager171 = 450171,
    SupportBundle = 450008,
    BatchOptimizer = 450867,
    Scanner = 450625,
    Inspector = 450564,
    OptimizeSQL = 450202,
    ManagePlans = 450010,
    prfGeneral = 1001,
    prfSQLClassification, prfDBSTraceSetup, prfExecutionPlan, prfDirectorySetup, prfBMF, prfQueueOptions,
    prfQueueSQLToExecute, prfQueueTerminationCriteria, prfQueueExecutionMethod, prfQueueBestAltCriteria, prfScanner,
    prfTuningLabInt, prfTuningLabOpt, prfTuningLabQuota, prfTuningLabAccess, prfTuningLabJoin, prfTuningLabApproaches,
    prfTuningLabParallelism, prfTuningLabTransform, prfTuningLabOther, prfIndexExpertInt, prfIndexExpertOpt, prfIndexExpertType,
    prfBaselineInt, prfBestPracticesGeneral, prfBestPracticesTable, prfBestPracticesIndex, prfBestPracticesStatistics,
    prfBestPracticesPlan, prfTuningLabTestRunSettings, prfAppearance, prfOMManagePlans, prfUIAGeneral
  }

  public static class THelpFile
  {
    public static string GetHelpId(HelpTopics aTopic)
    {
      return ((int)aTopic).ToString();
    }

    /// <summary>
    /// F1 on the control opens the topic in the provider's help file.
    /// </summary>
    public static void AssignHelpTopic(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
    {
      aProvider.SetHelpNavigator(aControl, HelpNavigator.TopicId);
      aProvider.SetHelpKeyword(aControl, GetHelpId(aTopic));
    }
  }

  /// <summary>
  /// Keeps a form's bounds and state under RegistryKey.
  /// </summary>
  public class PersistWindowFormLayout : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
  {
    public Form ParentForm { get; set; }
    public string RegistryKey { get; set; }

    public void BeginInit() { }

    /// <summary>
    /// The form opens with the bounds and state it closed with, and saves them when it closes.
    /// </summary>
    public void EndInit()
    {
      if (ParentForm == null)
        return;
      ParentForm.Load += (s, e) => Restore();
      ParentForm.FormClosed += (s, e) => Save();
    }

    private void Restore()
    {
      string[] bounds = Quest.Tuning.Preferences.TParaBase.GetKeyStringValue(RegistryKey, ParentForm.Name + ".Bounds", string.Empty).Split(',');
      if (bounds.Length != 4)
        return;
      ParentForm.StartPosition = FormStartPosition.Manual;
      ParentForm.WindowState = FormWindowState.Normal;
      ParentForm.Bounds = new Rectangle(int.Parse(bounds[0]), int.Parse(bounds[1]), int.Parse(bounds[2]), int.Parse(bounds[3]));
      ParentForm.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState),
        Quest.Tuning.Preferences.TParaBase.GetKeyStringValue(RegistryKey, ParentForm.Name + ".WindowState", "Normal"));
    }

    private void Save()
    {
      Rectangle bounds = ParentForm.WindowState == FormWindowState.Normal ? ParentForm.Bounds : ParentForm.RestoreBounds;
      Quest.Tuning.Preferences.TParaBase.SetKeyValue(RegistryKey, ParentForm.Name + ".Bounds",
        string.Format("{0},{1},{2},{3}", bounds.X, bounds.Y, bounds.Width, bounds.Height));
      Quest.Tuning.Preferences.TParaBase.SetKeyValue(RegistryKey, ParentForm.Name + ".WindowState",
        ParentForm.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal);
    }
  }

  /// <summary>
  /// SQL text box with the common edit popup.
  /// </summary>
  public class SQLTextEditorCtrl : TextBox
  {
    public SQLTextEditorCtrl()
    {
      Multiline = true;
    }

    public void AttachCommonPopup(bool aAttach)
    {
      if (!aAttach)
      {
        ContextMenuStrip = null;
        return;
      }
      ContextMenuStrip = new ContextMenuStrip();
      ContextMenuStrip.Items.Add("Cut", null, (s, e) => Cut());
      ContextMenuStrip.Items.Add("Copy", null, (s, e) => Copy());
      ContextMenuStrip.Items.Add("Paste", null, (s, e) => Paste());
      ContextMenuStrip.Items.Add("Select All", null, (s, e) => SelectAll());
    }
  }
}
