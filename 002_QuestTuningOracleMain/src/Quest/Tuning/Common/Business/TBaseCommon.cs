using System;

namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// Product version values, read from the program's assembly version (major.minor.patch.build).
  /// </summary>
  public static class TBaseCommon
  {
    /// <summary>
    /// Modules and launch origins. The names of TMessageLocation's modules are members too, so a
    /// location's name parses as a module.
    /// </summary>
    public enum ProductModule
    {
      OracleStandAlone,
      PM_OptDev,
      PM_ORASAN,
      Queue,
      Dispatcher,
      Inspector,
      Scanner,
      UIA,
      Impact,
      Outline,
      OptDev
    }

    private static Version ProductVersion
    {
      get { return typeof(TBaseCommon).Assembly.GetName().Version; }
    }

    public static string GetProductVersion() { return ProductVersion.ToString(); }
    public static string GetProductVersionWithoutBuildNumber() { return ProductVersion.ToString(3); }
    public static string GetTinyProductVersion() { return ProductVersion.ToString(2); }
    public static string GetProductMajorVersion() { return ProductVersion.Major.ToString(); }
    public static string GetProductMinorVersion() { return ProductVersion.Minor.ToString(); }
    public static string GetProductMinor2Version() { return ProductVersion.Build.ToString(); }
    public static string GetProductBuildVersion() { return ProductVersion.Revision.ToString(); }
  }

  public static class TProductModule_ToString
  {
    /// <summary>
    /// The module's name as the user sees it on its tab.
    /// </summary>
    public static string Text(TBaseCommon.ProductModule aModule)
    {
      switch (aModule)
      {
        case TBaseCommon.ProductModule.PM_OptDev:
        case TBaseCommon.ProductModule.OptDev: return "Optimize SQL";
        case TBaseCommon.ProductModule.Queue:
        case TBaseCommon.ProductModule.Dispatcher: return "Batch Optimize SQL";
        case TBaseCommon.ProductModule.Inspector: return "Inspect SGA";
        case TBaseCommon.ProductModule.Scanner: return "Scan SQL";
        case TBaseCommon.ProductModule.UIA: return "Optimize Indexes";
        case TBaseCommon.ProductModule.Impact: return "Analyze Impact";
        case TBaseCommon.ProductModule.Outline: return "Manage Plans";
        default: return aModule.ToString();
      }
    }
  }
}
