/*
 * Declares the batch optimizer's preference pages; each passes its caption to ucPrefBase, and only
 * the options page adds content: three links that raise events so the hosting preference window
 * can move to the related pages.
 */
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
  /// <summary>
  /// Batch optimization options, with links to the pages they depend on.
  /// </summary>
  public class ucPrefQueueOptions : ucPrefBase
  {
    /// <summary>
    /// One parameterless delegate per link; the host subscribes to the matching event to learn
    /// which page to open.
    /// </summary>
    public delegate void GoToScanningHandler();
    public delegate void GoToTuningOptimizerHandler();
    public delegate void GoToQueueExecutionHandler();

    public event GoToScanningHandler GoToScanning;
    public event GoToTuningOptimizerHandler GoToTuningOptimizer;
    public event GoToQueueExecutionHandler GoToQueueExecution;

    public ucPrefQueueOptions() : base(PreferencesXML.PrefNav_Caption_Options)
    {
      // The null-conditional call makes a click do nothing while no handler is attached.
      AddLink("Scan SQL options", () => GoToScanning?.Invoke());
      AddLink("Optimizer intelligence", () => GoToTuningOptimizer?.Invoke());
      AddLink("Execution criteria", () => GoToQueueExecution?.Invoke());
    }
  }

  public class ucPrefQueueExecutionMethod : ucPrefBase
  {
    public ucPrefQueueExecutionMethod() : base(PreferencesXML.PrefNav_Caption_ExecutionMethod) { }
  }

  public class ucPrefQueueTerminationCriteria : ucPrefBase
  {
    public ucPrefQueueTerminationCriteria() : base(PreferencesXML.PrefNav_Caption_TerminationCriteria) { }
  }

  public class ucPrefQueueExecution : ucPrefBase
  {
    public ucPrefQueueExecution() : base(PreferencesXML.PrefNav_Caption_SQLToExecute) { }
  }

  public class ucPrefQueueBestAltCriteria : ucPrefBase
  {
    public ucPrefQueueBestAltCriteria() : base(PreferencesXML.PrefNav_Caption_BestAlternativeCriteria) { }
  }
}
