/*
 * Acts as the main window's controller. It handles closing the program, switches tabs on request
 * from other controllers, opens modules named in engine reply messages, and routes QAIT feature
 * requests to the module controllers. getMainController creates the instance on its first call and
 * returns that same instance afterwards. The constructor registers ExecuteQAIT with TQPIProcessor,
 * so QAIT requests arrive through that hook. A close request broadcasts a permission query to all
 * programs, then a connection query, and saves settings only if both allow it. Many dispatcher
 * overrides here are empty or return null, 0 or an empty string, so this controller runs no engine
 * work of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Inspector;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Main
{
	public class TMainController
		: TWinBaseController
	{
		/// <summary>
		/// Stays true until ExecuteQAIT has handled its first request. Only that first request can
		/// trigger loading SQL from the dialog.
		/// </summary>
		private bool firstQAITRequest = true;

		#region Constructor, Destructor, Singleton Object

		private static TMainController FMainController = null; // singleton object

		/// <summary>
		/// The constructor is private, so instances come only from getMainController. The
		/// controller registers under TMessageLocation.Main, which is the location ExecuteQAIT
		/// forwards OT_LoginToken to.
		/// </summary>
		private TMainController(TExecuteInUI aExecuteInUI)
			: base(TMessageLocation.Main, aExecuteInUI, 1)
		{
			TQPIProcessor.ProcessQAITRequest = ExecuteQAIT;

			// Gives the dispatcher the connection manager's profile check as a delegate, so the
			// check runs there instead of being copied here.
			SetDispatcherProfileCheckDelegate(Quest.Tuning.Oracle.ConnectionPoolWrapper.TConnectionManager.FormCheckProfile);
		}
		#endregion

		#region eventhandler
		/// <summary>
		/// This delegate type lets ShowModuleSelector be passed to Control.Invoke, which needs a
		/// Delegate, when ExecuteQAIT marshals the dialog onto the main form's thread.
		/// </summary>
		private delegate DialogResult ShowModuleSelectorHandler();

		/// <summary>
		/// Shows the optimization-module options dialog modally, with the main child form as its
		/// owner, and disposes it on return. ExecuteQAIT proceeds only when the returned result is
		/// DialogResult.OK.
		/// </summary>
		private DialogResult ShowModuleSelector()
		{
			using (frmQAITOptimizeSQLOption frm = new frmQAITOptimizeSQLOption())
			{
				frm.Owner = Quest.Tuning.Common.MainChildForm.Form;
				return frm.ShowDialog();
			}
		}
		#endregion

		#region ProcessUIRequest
		/// <summary>
		/// Receives every UI command that ProcessUIRequest does not handle, plus every dispatcher
		/// UI request. Its body is empty, so those requests have no effect.
		/// </summary>
		private void handleUI(object aCommand, object aObject)
		{
		}
		#endregion

		/// <summary>
		/// Returns whichever of the two locations ranks later in the order None, Outline, Impact,
		/// UIA, OptDev/SQLab, Inspector, Scanner, Queue. For example, current Impact with new
		/// Scanner gives Scanner, while current Scanner with new Impact keeps Scanner. A location
		/// missing from that order, passed as aNTab, never replaces a ranked aCTab.
		/// </summary>
		private TMessageLocation ShowTabByOrder(TMessageLocation aCTab, TMessageLocation aNTab)
		{
			switch (aCTab)
			{
				// None means no refusing module has been seen yet, so the new location is taken
				// whatever it is, even one outside the ranking.
				case TMessageLocation.None:
					aCTab = aNTab;
					break;
				case TMessageLocation.Outline:
					if (aNTab == TMessageLocation.Impact || aNTab == TMessageLocation.UIA || aNTab == TMessageLocation.SQLab || aNTab == TMessageLocation.OptDev
					|| aNTab == TMessageLocation.Inspector || aNTab == TMessageLocation.Scanner || aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
				case TMessageLocation.Impact:
					if (aNTab == TMessageLocation.UIA || aNTab == TMessageLocation.SQLab || aNTab == TMessageLocation.OptDev ||
						aNTab == TMessageLocation.Inspector || aNTab == TMessageLocation.Scanner || aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
				case TMessageLocation.UIA:
					if (aNTab == TMessageLocation.SQLab || aNTab == TMessageLocation.OptDev || aNTab == TMessageLocation.Inspector ||
						aNTab == TMessageLocation.Scanner || aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
				// OptDev and SQLab share one rank, so whichever arrived first is kept and neither
				// replaces the other.
				case TMessageLocation.OptDev:
				case TMessageLocation.SQLab:
					if (aNTab == TMessageLocation.Inspector || aNTab == TMessageLocation.Scanner || aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
				case TMessageLocation.Inspector:
					if (aNTab == TMessageLocation.Scanner || aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
				// Queue has no case because it is the top rank; once chosen, it is returned
				// unchanged. Any other unlisted current location is also kept.
				case TMessageLocation.Scanner:
					if (aNTab == TMessageLocation.Queue)
					{
						aCTab = aNTab;
					}
					break;
			}

			return aCTab;

		}

		/// <summary>
		/// Converts a location into the command that ProcessControllerRequest uses to bring a
		/// module forward. Dispatcher and Queue share PM_Queue, SQLab shares PM_OptDev, and any
		/// unlisted location also falls back to PM_Queue.
		/// </summary>
		private WorkflowControllerCommandType MessageLocToWFCommand(TMessageLocation aMsgLoc)
		{
			switch (aMsgLoc)
			{
				case TMessageLocation.Dispatcher:
				case TMessageLocation.Queue:
					return WorkflowControllerCommandType.PM_Queue;
				case TMessageLocation.Inspector:
					return WorkflowControllerCommandType.PM_Inspector;
				case TMessageLocation.Scanner:
					return WorkflowControllerCommandType.PM_Scanner;
				case TMessageLocation.OptDev:
				case TMessageLocation.SQLab:
					return WorkflowControllerCommandType.PM_OptDev;
				case TMessageLocation.UIA:
					return WorkflowControllerCommandType.PM_UIA;
				case TMessageLocation.Impact:
					return WorkflowControllerCommandType.PM_Impact;
				case TMessageLocation.Outline:
					return WorkflowControllerCommandType.PM_Outline;
				default:
					return WorkflowControllerCommandType.PM_Queue;
			}
		}

		#region CreateActualCOM
		/// <summary>
		/// Lazy creation: only the first call's aExecuteInUI is used, and later arguments are
		/// ignored once the field is set.
		/// </summary>
		public static TMainController getMainController(TExecuteInUI aExecuteInUI)
		{
			if (FMainController == null)
			{
				FMainController = new TMainController(aExecuteInUI);
			}

			return FMainController;
		}

		/// <summary>
		/// This controller wraps no engines, so it returns null instead of an array.
		/// </summary>
		public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM()
		{
			return null;
		}

		#endregion

		#region ProcessUIRequest

		/// <summary>
		/// aCommand must be a TMainUIActions value or the cast throws. For Main_Closing, the
		/// returned object is a bool, where true means the main window may close. Other actions
		/// return null.
		/// </summary>
		public override object ProcessUIRequest(object aCommand, object aMessage)
		{
			TMainUIActions wAction = (TMainUIActions)aCommand;
			switch (wAction)
			{
				case TMainUIActions.Main_Closing:
					{
						// Every program answers the closing-permission broadcast. Null answers are
						// skipped, and each non-null answer is cast to WFSProgramTerminate.
						object[] wRtns = ExecuteInBroadcastImmediately(WorkflowControllerCommandType.ReqAllProgram_ClosingPermission, aMessage);
						TMessageLocation wMsgFrom = TMessageLocation.None;
						WFSProgramTerminate wPgTerminate = new WFSProgramTerminate();
						List<string> wNotAllowedToClose = new List<string>();
						foreach (object wRtn in wRtns)
						{
							if (wRtn != null)
							{
								wPgTerminate = (WFSProgramTerminate)wRtn;
								if (wPgTerminate.AllowedToTerminate == false)
								{
									// Names are stored as strings and later parsed as
									// ProductModule members, ignoring case. SQLab's name is
									// replaced by PM_OptDev's. Enum.Parse throws if any stored
									// name has no matching ProductModule member.
									if (wPgTerminate.MessageFrom != TMessageLocation.SQLab)
										wNotAllowedToClose.Add(wPgTerminate.MessageFrom.ToString());
									else
										wNotAllowedToClose.Add(TBaseCommon.ProductModule.PM_OptDev.ToString());
									// Keeps the highest-ranked refusing location, so the tab shown
									// is the one latest in ShowTabByOrder's ranking. Example:
									// refusals from Outline then Inspector leave Inspector.
									wMsgFrom = ShowTabByOrder(wMsgFrom, wPgTerminate.MessageFrom);

								}

							}
						}
						if (wNotAllowedToClose.Count > 0)
						{
							bool IsClosingPrefs = false;

							// Brings the refusing module's tab forward before the error box
							// appears.
							if (wMsgFrom != TMessageLocation.None)
							{
								ProcessControllerRequest(MessageLocToWFCommand(wMsgFrom), null);
							}
							StringBuilder msg = new StringBuilder(rsMainController.ClosingMsg);
							msg.AppendLine();
							foreach (string s in wNotAllowedToClose)
							{
								// If PM_ORASAN is among the refusers, the loop stops and no
								// message box is shown, yet the close is still refused.
								TBaseCommon.ProductModule module = (TBaseCommon.ProductModule)Enum.Parse(typeof(TBaseCommon.ProductModule), s, true);
								if (module == TBaseCommon.ProductModule.PM_ORASAN)
								{
									IsClosingPrefs = true;
									break;
								}
								string moduleStr = TProductModule_ToString.Text(module);
								msg.AppendLine("   " + moduleStr);
							}
							msg.AppendLine();
							msg.AppendLine(rsMainController.ClosingMsgFooter);
							if (!IsClosingPrefs)
								ShowMessage.Error(msg.ToString(), MessageBoxButtons.OK);
							// The close is refused whether or not the error box was shown.
							return false;
						}
						else
						{
							// Runs only when no program refused. Each non-null answer is unboxed
							// as a bool, and any true answer blocks closing without a message.
							object[] aConnsInfo = ExecuteInBroadcastImmediately(WorkflowControllerCommandType.ReqAllProgram_DBConnInfo, aMessage);
							bool isCloseOK = true;
							foreach (object aConnInfo in aConnsInfo)
							{
								if (aConnInfo != null)
								{
									if ((bool)aConnInfo == true)
									{
										isCloseOK = false;
										break;
									}
								}
							}
							if (isCloseOK)
							{
								// Settings are saved only on the path that returns true, after
								// both broadcasts allowed closing.
								ExecuteInBroadcastImmediately(WorkflowControllerCommandType.ReqAllProgram_SaveCurrSettings, aMessage);
								return true;
							}
							else
							{
								return false;
							}
						}

					}
				case TMainUIActions.Main_UpdateCSSetting:
					ExecuteInBroadcastImmediately(WorkflowControllerCommandType.ReqAllProgram_UpdateCSSetting, aMessage);
					return null;
				default:
					break;
			}

			// Any action other than the two handled above falls through to handleUI.
			handleUI(aCommand, aMessage);
			return null;
		}
		#endregion


		#region override for Dispatcher

		/// <summary>
		///  Handle the request in controller-level
		/// </summary>
		/// <param name="aCommand">request command for controller</param>
		/// <param name="aMessage">request message send from control</param>
		/// <returns>null-then nothing to do; others-?</returns>
		///
		public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
		{
			handleUI(aCommand, aMessage);
			return null;
		}

		public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
		{
			return null;
		}

		public override void ProcessUpdateActiveTab(string aXML)
		{
		}

		#endregion

		#region ProcessControllerRequest

		/// <summary>
		/// Handle the request from other controller for this controller
		/// </summary>
		/// <param name="aCommand">request command for controller</param>
		/// <param name="aMessage">request message send among controllers</param>
		/// <returns>null-then nothing to do; others--??</returns>
		/// 
#pragma warning disable 618
		public override object ProcessControllerRequest(object aCommand, object aMessage)
		{
			// aCommand must be a WorkflowControllerCommandType or the cast throws. Most commands
			// change the visible tab through ExecuteInUI, and the OpenNode and
			// SetPreferenceDefaultNode commands act on preference nodes instead. Commands not
			// listed are ignored, and the result is always null.
			switch ((WorkflowControllerCommandType)aCommand)
			{
				case WorkflowControllerCommandType.PM_Inspector:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Inspector);
					break;
				case WorkflowControllerCommandType.PM_OptDev:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.SQLTuning);
					break;
				case WorkflowControllerCommandType.PM_BatchOptimizer:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.BatchOptimizer);
					break;
				case WorkflowControllerCommandType.PM_Outline:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Outlines);
					break;
				case WorkflowControllerCommandType.PM_Impact:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Impact);
					break;
				case WorkflowControllerCommandType.PM_Scanner:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Scanner);
					break;
				case WorkflowControllerCommandType.PM_Support:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Support);
					break;
				case WorkflowControllerCommandType.PM_UIA:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.UIA);
					break;
				case WorkflowControllerCommandType.PM_Support_OpenNode_QueueExeCriteria:
					ExecuteInUI(TMainControllerActions.Main_ShowPreference_QueueExeCriteria, ucMainTabs.Actions.ShowPrefernces_QueueExeCriteria);
					break;
				case WorkflowControllerCommandType.PM_Outline_OpenNode_OptimizeBaselineIL:
					ExecuteInUI(TMainControllerActions.Main_ShowPreference_OptimizeBaselineIL, ucMainTabs.Actions.ShowPrefernces_OptimizeBaselineIL);
					break;
				case WorkflowControllerCommandType.PM_Outline_OpenNode_OptimizeOptimizeIL:
					ExecuteInUI(TMainControllerActions.Main_ShowPreference_OptimizeOptimizeIL, ucMainTabs.Actions.ShowPrefernces_OptimizeOptimizeIL);
					break;
				case WorkflowControllerCommandType.PM_Outline_OpenNode_OptimizeIndexIL:
					ExecuteInUI(TMainControllerActions.Main_ShowPreference_OptimizeIndexIL, ucMainTabs.Actions.ShowPrefernces_OptimizeIndexIL);
					break;
				case WorkflowControllerCommandType.Main_SetPreferenceDefaultNode_OptimizeBaselineIL:
					ExecuteInUI(TMainControllerActions.Main_SetPreferenceDefaultNode_OptimizeBaselineIL, ucMainTabs.Actions.SetPreferenceDefaultNode_OptimizeBaselineIL);
					break;
				case WorkflowControllerCommandType.Main_SetPreferenceDefaultNode_OptimizeOptimizeIL:
					ExecuteInUI(TMainControllerActions.Main_SetPreferenceDefaultNode_OptimizeOptimizeIL, ucMainTabs.Actions.SetPreferenceDefaultNode_OptimizeOptimizeIL);
					break;
				case WorkflowControllerCommandType.PM_Queue:
					// PM_Queue closes the batch optimizer tab rather than switching to it. This
					// case is reached when the closing check picks Queue or Dispatcher.
					ExecuteInUI(TMainControllerActions.Main_CloseBatchOptimizer, ucMainTabs.LabModules.BatchOptimizer);
					break;
				case WorkflowControllerCommandType.PM_Report:
					ExecuteInUI(TMainControllerActions.Main_ChangeTab, ucMainTabs.LabModules.Reports);
					break;
				default:
					break;
			}
			return null;
		}
#pragma warning restore 618

		#endregion

		#region ProcessBroadcastRequest

		/// <summary>
		/// Handle the broadcast from other controller, or this controller broadcasts to other controllers (also include itself)
		/// </summary>
		/// <param name="aCommand">Request command for controller</param>
		/// <param name="aMessage">Request message send among controllers</param>
		/// <returns>null-then nothing to do; others--??</returns>
		/// 
		public override object ProcessBroadcastRequest(object aCommand, object aMessage)
		{
			return null;
		}

		#endregion

		#region ProcessGetXML

		public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
		{
			return "";
		}


		#endregion

		#region ProcessProgress, ProcessComplete

		/// <summary>
		/// Clears both ref arguments, so the caller always sees a null command and message after
		/// completion.
		/// </summary>
		public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
		{
			aCommand = null;
			aMessage = null;
		}

		public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
		{
		}

		#endregion
		
		#region Engine

		/// <summary>
		/// Handle the trigger interface for calling engine, used for adding special actions before the final engine will be called.
		/// </summary>
		/// <param name="aCommand">Controller action commands</param>
		/// <param name="aMessageSend">Controller request commands</param>
		/// <param name="aMessageReturn">Request message send from engine</param>
		/// <returns>Empty string when the message is not handled; otherwise the completion message.</returns>
		public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn)
		{
			// Reply text is matched against module tags only when both the command and the sent
			// message are null. Matching is exact string comparison. An unknown or null reply
			// returns an empty string, meaning not handled, and any call with a command or message
			// returns Complete without doing anything.
			if (aCommand == null && aMessageSend == null && aMessageReturn != "")
			{
				if (aMessageReturn != null)
				{
					switch (aMessageReturn)
					{
						// GlobalIndexing is acknowledged as complete without opening any tab.
						case "<OpenModule>GlobalIndexing</OpenModule>":
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>BatchOptimizer</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.BatchOptimizer);
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>SQLLab</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.SQLTuning);
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>Outlines</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.Outlines);
							return "<OpenModule>Complete</OpenModule>";
						// Analyzer replies open the Impact tab.
						case "<OpenModule>Analyzer</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.Impact);
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>Inspector</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.Inspector);
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>Scanner</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.Scanner);
							return "<OpenModule>Complete</OpenModule>";
						// Queue replies open the same tab as BatchOptimizer.
						case "<OpenModule>Queue</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.BatchOptimizer);
							return "<OpenModule>Complete</OpenModule>";
						case "<OpenModule>UIA</OpenModule>":
							ExecuteInUI(TMainControllerActions.Main_OpenTab, ucMainTabs.LabModules.UIA);
							return "<OpenModule>Complete</OpenModule>";
					}
				}
				return "";
			}
			else
			{
				return "<OpenModule>Complete</OpenModule>";
			}               
		}
		#endregion

		/// <summary>
		/// Get some data before the process calling to engine
		/// </summary>
		/// <param name="aCommand">Input command</param>
		/// <param name="aMessage">Input message</param>
		/// <param name="aPreCommand">Converted command</param>
		/// <param name="aPreMessage">Converted message</param>
		public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
		{
			aPreCommand = null;
			aPreMessage = null;
		}

		/// <summary>
		/// Handle Pre-process results
		/// </summary>
		/// <param name="aCommand">Input command</param>
		/// <param name="aMessage">Input message</param>
		/// <param name="aMsgRtn">Pre-process return results</param>
		public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
		{
		}

		/// <summary>
		/// Pause request to processors
		/// </summary>
		/// <param name="aCommand">Command</param>
		/// <param name="aMessage">Message</param>
		/// <param name="aDispatcherList">Dispatcher list</param>
		public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
		{
		}

		/// <summary>
		/// Abort handle
		/// </summary>
		/// <param name="aDispatcherList">Dispatcher list parameter</param>
		public override void ProcessAbortHandle(object aDispatcherList)
		{
		}

		/// <summary>
		/// Abort request to processors
		/// </summary>
		/// <param name="aCommand">Command</param>
		/// <param name="aMessage">Message</param>
		/// <param name="aDispatcherList">Dispatcher list</param>
		public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
		{
			// Always throws, carrying the resource text as the exception message.
			throw new Exception(rsMainController.TheMethodOrOperationIsNotImplemented);
		}

		/// <summary>
		/// Get the dispatcher engine queue length
		/// </summary>
		/// <param name="aCommand">Command</param>
		/// <param name="aContext">Context</param>
		/// <returns>Dispatcher queue length</returns>
		public override int ProcessGetDispatcherQueue(object aCommand, object aContext)
		{
			// Reports an empty dispatcher queue, since this controller queues no engine work.
			return 0;
		}

		/// <summary>
		/// Get the engine count for the request command
		/// </summary>
		/// <param name="aCommand">Engine request commands</param>
		/// <param name="aEngineList">The engine list</param>
		/// <returns>Engine count</returns>
		public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList)
		{
			// Reports no engines for any command.
			return 0;
		}

		/// <summary>
		/// Called through TQPIProcessor.ProcessQAITRequest. aCommand must be a QAITFeature. Most
		/// features forward aCommand unchanged, or translate it to a WorkflowControllerCommandType,
		/// and ignore the reply. Only the Queue connection-check paths put the reply string into
		/// the result, which is otherwise an empty string.
		/// </summary>
		public string ExecuteQAIT(object aCommand, object aMessage)
		{
			string result = "";

			QAITFeature feature = (QAITFeature)aCommand;

			switch (feature)
			{
				case QAITFeature.OT_LoginToken:
					ExecuteInControllerImmediately(TMessageLocation.Main, aCommand, aMessage);
					break;
				case QAITFeature.OT_CheckMDBConnection:
					result = (string)ExecuteInControllerImmediately(TMessageLocation.Queue, aCommand, aMessage);
					break;
				case QAITFeature.OT_OptimizeSQL:
				case QAITFeature.BOT_SQLAnalysis:
					ExecuteInControllerImmediately(TMessageLocation.Scanner, aCommand, aMessage);
					break;
				case QAITFeature.OT_BaselineSQL:
				case QAITFeature.BOT_BaselineSQL:
					ExecuteInControllerImmediately(TMessageLocation.Inspector, aCommand, aMessage);
					break;
				case QAITFeature.SQLAB_BaselineSQLForCurrSchema:
					ExecuteInControllerImmediately(TMessageLocation.SQLab, aCommand, aMessage);
					break;
				case QAITFeature.OT_SQLAnalysis:
				case QAITFeature.BOT_OptimizeSQL:
					// Both features reach Impact as OT_SQLAnalysis, so the receiver cannot tell
					// which one was requested.
					ExecuteInControllerImmediately(TMessageLocation.Impact,
						QAITFeature.OT_SQLAnalysis, aMessage);
					break;
				case QAITFeature.OT_ManageOutline:
				case QAITFeature.BOT_ManageOutline:
					ExecuteInControllerImmediately(TMessageLocation.Outline, aCommand, aMessage);
					break;
				case QAITFeature.BOT_ShowDasbMultiDBs:
					// The dashboard features are translated into support commands for the UIA
					// controller rather than forwarded as QAIT features.
					ExecuteInControllerImmediately(TMessageLocation.UIA, WorkflowControllerCommandType.Support_QAIT_ShowDasbMultiDBs, aMessage);
					break;
				case QAITFeature.QAIT_RequestDashboardFrame:
					ExecuteInControllerImmediately(TMessageLocation.UIA, WorkflowControllerCommandType.Support_QAIT_LoadDashboardFrame, aMessage);
					break;
				// The module dialog appears unless a default module is saved. If the dialog is not
				// accepted, nothing runs and the result stays empty. A null or unlisted selected
				// module also does nothing.
				case QAITFeature.QAIT_TriggerQAITCHECKFY:
					bool ok;
					if (!TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault)
					{
						// Control.Invoke runs ShowModuleSelector on the thread that owns the main
						// form and returns its result as an object, which is why it is cast back
						// to DialogResult.
						ok = DialogResult.OK == (DialogResult)Quest.Tuning.Common.MainChildForm.Form.Invoke(
							new ShowModuleSelectorHandler(ShowModuleSelector));
					}
					else
					{
						ok = true;
					}

					if (ok)
					{
						String selectedOptModule = TParaComm.Instance.SelectedOptimizationModule;
						if (selectedOptModule != null)
						{
							switch (selectedOptModule)
							{
								case "PM_BatchOptimizer":
									// Selecting the batch optimizer performs the same Queue
									// connection check as OT_CheckMDBConnection and returns its
									// string.
									result = (String)ExecuteInControllerImmediately(TMessageLocation.Queue, QAITFeature.OT_CheckMDBConnection, aMessage);
									break;
								case "PM_SQLab":
									ExecuteInControllerImmediately(TMessageLocation.SQLab, WorkflowControllerCommandType.PM_SQLab, aMessage);
									break;
								case "LabBaseline":
									ExecuteInControllerImmediately(TMessageLocation.SQLab, WorkflowControllerCommandType.PM_SQLBaseline, aMessage);
									break;
							}
						}
					}
					break;
				case QAITFeature.QAIT_TriggerQAITCHECKREC:
					ExecuteInControllerImmediately(TMessageLocation.SQLab,
						WorkflowControllerCommandType.PM_SQLab_BaselineForCurrSchema, aMessage);
					break;
				case QAITFeature.OT_GetSchemaSnapshot:
					ExecuteInControllerImmediately(TMessageLocation.Scanner, aCommand, aMessage);
					break;
				case QAITFeature.OT_ConvertOptimizationInput:
					ExecuteInControllerImmediately(TMessageLocation.SQLab, aCommand, aMessage);
					break;
				case QAITFeature.QAIT_TriggerQAITOT_UpdateINI:
					ExecuteInControllerImmediately(TMessageLocation.SQLab,
						WorkflowControllerCommandType.PM_SQLab_UpdateINI, aMessage);
					break;
				case QAITFeature.QAIT_TriggerQAITOT_Check_NoCurSchema:
					ExecuteInControllerImmediately(TMessageLocation.SQLab,
						WorkflowControllerCommandType.PM_SQLab_CheckQAITOT_NoCurSchema, aMessage);
					break;
				case QAITFeature.QAIT_TriggerQAITOT_NO_CurSchema_Baseline:
					// This baseline trigger also routes to the Queue connection check and returns
					// its reply.
					result = (String)ExecuteInControllerImmediately(TMessageLocation.Queue,
						QAITFeature.OT_CheckMDBConnection, aMessage);

					break;
			}

			// Runs after the feature's own routing, and only for the first request. The flag is
			// cleared whatever the feature, so later requests never load SQL from the dialog.
			// Example: a first CHECKFY request with PM_SQLab selected sets loadSqlFromDialog to
			// false, skips loading, and clears the flag.
			if (firstQAITRequest)
			{
				bool loadSqlFromDialog = true;
				switch (feature)
				{
					case QAITFeature.QAIT_TriggerQAITCHECKFY:
						// Reads the stored selection even if the dialog was cancelled, so loading
						// depends only on whether the batch optimizer is the selected module.
						loadSqlFromDialog = TParaComm.Instance.SelectedOptimizationModule == "PM_BatchOptimizer";
						break;

					case QAITFeature.SQLAB_BaselineSQLForCurrSchema:
					case QAITFeature.QAIT_TriggerQAITCHECKREC:
					case QAITFeature.QAIT_TriggerQAITOT_UpdateINI:
					case QAITFeature.QAIT_TriggerQAITOT_Check_NoCurSchema:
					case QAITFeature.QAIT_RequestDashboardFrame:
						loadSqlFromDialog = false;
						break;

				}
				if (loadSqlFromDialog)
				{
					ExecuteInControllerImmediately(TMessageLocation.SQLab,
						WorkflowControllerCommandType.PM_SQLab_LoadSqlFromDialog, aMessage);
				}
				firstQAITRequest = false;
			}

			return result;
		}

		/// <summary>
		/// Process the usage data for collecting the usage statistics of features
		/// </summary>
		/// <param name="aCommand">Usage data command</param>
		/// <param name="aMessage">Usage data message</param>
		public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage)
		{
		}
	}
}
