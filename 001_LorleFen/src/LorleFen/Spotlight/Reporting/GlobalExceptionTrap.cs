using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// Global exception handler which will allow a unhandled exception prompt
    /// a better dialog than the VS default.
    /// </summary>
    public static class GlobalExceptionTrap
    {
        /// <summary>
        /// Global form exception handling
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Walks the whole InnerException chain, outermost first. Each entry holds the message,
            // the stack trace and a "---" separator. Only the outermost message goes in the main
            // text of the dialog.
            StringBuilder exceptionDetails = new StringBuilder();

            // Add inner exception details as well
            for (Exception currentEx = e.Exception; currentEx != null; currentEx = currentEx.InnerException)
            {
                exceptionDetails.AppendLine(currentEx.Message);
                exceptionDetails.AppendLine(currentEx.StackTrace);
                exceptionDetails.AppendLine("---");
            }

            // Display dialog letting the user know something bad happened
            GlobalExceptionForm dlg = new GlobalExceptionForm();
            dlg.Message = e.Exception.Message;
            dlg.Details = exceptionDetails.ToString();
            dlg.ShowDetails = false;
            // The dialog is modal. The application exits once it is closed.
            dlg.ShowDialog();

            // Close out the app - a Exception here means things aren't going to be stable anymore
            Application.Exit();
        }

        /// <summary>
        /// Specific exceptions we'd like to handle - if not fallback to handling a general one
        /// </summary>
        public static void HandleApplicationException(Exception Ex)
        {
            string sMessageMsg = "";
            string sInnerDetails = "";
            string sErrorDetails = "";
            string sErrorText = "";
            bool bShowForm = true;

            // A FileNotFoundException whose message contains "Crystal" (case-sensitive), or any
            // TypeInitializationException, is treated as a missing report runtime. These show the
            // download dialog instead of the error form.
            if (Ex is FileNotFoundException && Ex.Message.IndexOf("Crystal") != -1)
            {
                bShowForm = false;
            }
            else if (Ex is TypeInitializationException)
            {
                bShowForm = false;
            }
            else
            {
                sMessageMsg = "An unexpected error occurred.";
                sErrorText = Ex.Message;
            }

            // Only one level of inner exception is added here, and only its message.
            if (Ex.InnerException != null)
                sInnerDetails = Ex.InnerException.Message;

            sErrorDetails = Ex.Message + Environment.NewLine + Ex.StackTrace + Environment.NewLine + sInnerDetails;

            // Unlike the thread handler, this method does not exit the application.
            if (bShowForm)
            {  // show rich error dialog
                GlobalExceptionForm dlg = new GlobalExceptionForm();
                dlg.DialogSubTitle = sMessageMsg;
                dlg.Message = sErrorText;
                dlg.Details = sErrorDetails;
                dlg.ShowDetails = false;
                dlg.ShowDialog();
                dlg.Dispose();
            }
            else
            {
                frmReportRuntime dlg = new frmReportRuntime();
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }
    }
}
