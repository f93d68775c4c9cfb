/*
 * Defines the locations, command kinds and reply types that module controllers exchange, and the
 * abstract base every module controller derives from. Each controller puts itself into one static
 * dictionary keyed by its location when it is constructed. After that, a request reaches one
 * controller by location, or every registered controller by broadcast. UI work goes through a
 * delegate given at construction and runs on the main form's thread when it is called from another
 * thread. Derived controllers supply all replies through the abstract Process members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// Where a controller sits; each location holds at most one registered controller.
  /// </summary>
  public enum TMessageLocation
  {
    None,
    Main,
    Dispatcher,
    Queue,
    Inspector,
    Scanner,
    SQLab,
    OptDev,
    UIA,
    Impact,
    Outline
  }

  public enum WorkflowControllerCommandType
  {
    PM_Queue,
    PM_Inspector,
    PM_Scanner,
    PM_OptDev,
    PM_UIA,
    PM_Impact,
    PM_Outline,
    PM_BatchOptimizer,
    PM_Support,
    PM_Report,
    PM_SQLab,
    PM_SQLBaseline,
    PM_SQLab_BaselineForCurrSchema,
    PM_SQLab_UpdateINI,
    PM_SQLab_CheckQAITOT_NoCurSchema,
    PM_SQLab_LoadSqlFromDialog,
    PM_Support_OpenNode_QueueExeCriteria,
    PM_Outline_OpenNode_OptimizeBaselineIL,
    PM_Outline_OpenNode_OptimizeOptimizeIL,
    PM_Outline_OpenNode_OptimizeIndexIL,
    Main_SetPreferenceDefaultNode_OptimizeBaselineIL,
    Main_SetPreferenceDefaultNode_OptimizeOptimizeIL,
    ReqAllProgram_ClosingPermission,
    ReqAllProgram_DBConnInfo,
    ReqAllProgram_SaveCurrSettings,
    ReqAllProgram_UpdateCSSetting,
    Support_QAIT_ShowDasbMultiDBs,
    Support_QAIT_LoadDashboardFrame
  }

  public enum TGetXMLType
  {
    None
  }

  public enum TActionInDispatcher
  {
    None
  }

  /// <summary>
  /// An engine wrapper that a controller hands to the dispatcher.
  /// </summary>
  public class TSQLTuningBaseCOMWrapper
  {
  }

  /// <summary>
  /// A module's answer to ReqAllProgram_ClosingPermission.
  /// </summary>
  public class WFSProgramTerminate
  {
    /// <summary>
    /// Both fields start out as "may close" and "from no location", so a module that leaves them
    /// unset does not block closing.
    /// </summary>
    public bool AllowedToTerminate = true;
    public TMessageLocation MessageFrom = TMessageLocation.None;
  }

  public delegate object TExecuteInUI(object aCommand, object aMessage);

  public delegate bool TDispatcherProfileCheck();

  /// <summary>
  /// Base of every module controller. A controller registers under its location when it is
  /// built; requests reach one controller by location or all of them by broadcast.
  /// </summary>
  public abstract class TWinBaseController
  {
    /// <summary>
    /// Shared by every controller, and read and written only under a lock on the dictionary itself.
    /// A later controller at the same location replaces the earlier one, and no shown code removes
    /// an entry.
    /// </summary>
    private static readonly Dictionary<TMessageLocation, TWinBaseController> FControllers = new Dictionary<TMessageLocation, TWinBaseController>();

    private readonly TExecuteInUI FExecuteInUI;
    protected TDispatcherProfileCheck FDispatcherProfileCheck;

    /// <summary>
    /// Registration happens here, before the derived constructor's body runs. aLocation decides
    /// which slot this controller takes.
    /// </summary>
    protected TWinBaseController(TMessageLocation aLocation, TExecuteInUI aExecuteInUI, int aNumber)
    {
      FExecuteInUI = aExecuteInUI;
      lock (FControllers)
        FControllers[aLocation] = this;
    }

    /// <summary>
    /// Copies the values under the lock. A broadcast then calls controllers outside the lock, and a
    /// registration during the broadcast cannot disturb the loop.
    /// </summary>
    private static TWinBaseController[] Controllers
    {
      get { lock (FControllers) return FControllers.Values.ToArray(); }
    }

    /// <summary>
    /// Stores the check for derived controllers to use; nothing in this base calls it.
    /// </summary>
    protected void SetDispatcherProfileCheckDelegate(TDispatcherProfileCheck aCheck)
    {
      FDispatcherProfileCheck = aCheck;
    }

    /// <summary>
    /// Runs the UI delegate on the main form's thread and returns its result.
    /// </summary>
    protected object ExecuteInUI(object aCommand, object aMessage)
    {
      // With no delegate the result is null, the same value a delegate may return.
      if (FExecuteInUI == null)
        return null;
      Form form = MainChildForm.Form;
      // Marshals only when the form's handle exists and the caller is on another thread. Invoke
      // blocks until the UI thread has run the delegate. Before the main form is set or its handle
      // is created, the delegate runs directly on the calling thread.
      if (form != null && form.IsHandleCreated && form.InvokeRequired)
        return form.Invoke(FExecuteInUI, aCommand, aMessage);
      return FExecuteInUI(aCommand, aMessage);
    }

    /// <summary>
    /// The reply of the controller registered at aLocation, or null when there is none.
    /// </summary>
    protected object ExecuteInControllerImmediately(TMessageLocation aLocation, object aCommand, object aMessage)
    {
      TWinBaseController controller;
      // Only the lookup is locked, and the target's ProcessControllerRequest runs outside the
      // lock. An unknown location gives null without any call.
      lock (FControllers)
        FControllers.TryGetValue(aLocation, out controller);
      return controller?.ProcessControllerRequest(aCommand, aMessage);
    }

    /// <summary>
    /// Every registered controller's reply, this one's included; never null.
    /// </summary>
    protected object[] ExecuteInBroadcastImmediately(object aCommand, object aMessage)
    {
      // Replies follow the dictionary's value order, one per controller. An exception in any
      // controller ends the broadcast and reaches the caller.
      return Controllers.Select(c => c.ProcessBroadcastRequest(aCommand, aMessage)).ToArray();
    }

    /// <summary>
    /// Derived controllers implement all of these; in this base only ProcessControllerRequest and
    /// ProcessBroadcastRequest are called.
    /// </summary>
    public abstract TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM();
    public abstract object ProcessUIRequest(object aCommand, object aMessage);
    public abstract object ProcessUIRequest_Dispatcher(object aCommand, object aMessage);
    public abstract object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage);
    public abstract void ProcessUpdateActiveTab(string aXML);
    public abstract object ProcessControllerRequest(object aCommand, object aMessage);
    public abstract object ProcessBroadcastRequest(object aCommand, object aMessage);
    public abstract string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType);
    public abstract void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);
    public abstract void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);
    public abstract string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn);
    public abstract void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage);
    public abstract void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn);
    public abstract void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList);
    public abstract void ProcessAbortHandle(object aDispatcherList);
    public abstract void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList);
    public abstract int ProcessGetDispatcherQueue(object aCommand, object aContext);
    public abstract int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList);
    public abstract void ProcessUsageStatisticsCollection(object aCommand, object aMessage);
  }
}
