/*
 * Process-wide tracing. ReportingTraceManager keeps a global on/off flag, a write-once trace
 * folder and a registry of named trace files, all guarded by one lock. GetTraceFileByName returns
 * the same ReportingTraceFile for a given name every time, creating it on first request. Each
 * message checks TracingEnabled, which needs both the flag and a non-empty folder. It then opens
 * the file in append mode, writes one UTF-8 line and closes the file again. The first message a
 * file object writes deletes any existing file of that path, so within one process each name
 * starts a fresh file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Quest.SoX.Reporting
{
    public static class ReportingTraceManager
    {
        /// <summary>
        /// Entries are added and never removed, so every trace file object lives as long as the
        /// process.
        /// </summary>
        private static Dictionary<string, ReportingTraceFile> traceFiles = new Dictionary<string, ReportingTraceFile>();
        private static bool tracingEnabled = false;
        private static String tracePath = "";
        private static readonly object locker = new Object();

        public static bool TracingEnabled
        {
            get
            {
                lock (locker)
                {
                    // An empty folder disables tracing even when the flag is true, so both must be
                    // set before anything is written.
                    return tracingEnabled && tracePath.Length > 0;
                }
            }
            set
            {
                lock (locker)
                {
                    tracingEnabled = value;
                }
            }
        }

        public static String TracePath
        {
            get
            {
                lock (locker)
                {
                    return tracePath;
                }
            }

            set
            {
                lock (locker)
                {
                    // Write-once: the first non-empty value sticks and later assignments are
                    // ignored. Assigning an empty string leaves the slot open for a later call.
                    if (tracePath.Length == 0)
                        tracePath = value;
                }
            }
        }

        public static IReportingTraceFile GetTraceFileByName(String traceName)
        {
            ReportingTraceFile traceFile;

            lock (locker)
            {
                // Lookup and insert happen under the same lock, so two threads asking for one name
                // both get the single shared object.
                if (!traceFiles.TryGetValue(traceName, out traceFile))
                {
                    traceFile = new ReportingTraceFile(traceName);
                    traceFiles.Add(traceName, traceFile);
                }
            }

            return traceFile;
        }
    }

    /// <summary>
    /// One trace output file. Each write reopens the file, so no handle stays open between
    /// messages.
    /// </summary>
    class ReportingTraceFile:IReportingTraceFile
    {
        private String name;
        private int indent;
        private FileStream fileStream;
        private Object writeLock = new Object();
        private String fileName = "";

        public ReportingTraceFile(String name)
        {
            // An empty name becomes the default file name. The manager still keys the object under
            // the empty string it was asked for.
            if (name.Length==0)
                name= "ReportingTrace.txt";
            this.name = name;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        private String GetFileName()
        {
            if (fileName.Length == 0)
            {
                // The folder and name are joined by plain concatenation, so TracePath must end
                // with a directory separator. For example, "Logs\" plus "a.txt" gives
                // "Logs\a.txt", but "Logs" would give "Logsa.txt". The path is cached after the
                // first call, and the delete runs only that once.
                fileName = ReportingTraceManager.TracePath + name;
                File.Delete(fileName);
            }
	        return  fileName;
        }

        private void Log(String msg, bool includeThreadInfo)
        {
            // Checked before taking the write lock, so turning tracing off makes every later call
            // return without touching the disk.
            if (!ReportingTraceManager.TracingEnabled)
                return;

            String m;
            byte[] bytes;

            lock (writeLock)
            {
                // The file is opened fresh for each message under writeLock. Concurrent writers to
                // one name are serialised, and the file is free between messages.
                fileStream = File.Open(GetFileName(), FileMode.Append, FileAccess.Write);
                using (fileStream)
                {
                    m = "";

                    if (includeThreadInfo)
                        m = Thread.CurrentThread.ManagedThreadId.ToString() + " | " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fffffff") + " | ";

                    // Indentation is one space per level; at indent 3 the message is preceded by
                    // three spaces. Each line ends in CRLF. GetBytes emits no byte-order mark,
                    // because the constructor flag only affects the preamble.
                    bytes = new System.Text.UTF8Encoding(true).GetBytes(m + new String(' ', indent) + msg + "\r\n");
                    fileStream.Write(bytes, 0, bytes.Length);
                    fileStream.Flush();
                    fileStream.Close();
                }
            }
        }

        public void Indent()
        {
            // The indent level belongs to the file object, so it applies to every thread writing
            // to this trace name.
            indent++;
        }

        public void Unindent()
        {
            // Stops at zero, so extra Unindent calls are harmless.
            if (indent > 0)
                indent--;
        }

        public void ResetIndent()
        {
            indent = 0;
        }

        /// <summary>
        /// This overload always adds the thread id and timestamp prefix.
        /// </summary>
        public void AddMessage(String msg)
        {
            Log(msg, true);
        }

        public void AddMessage(String msg, bool includeThreadInfo)
        {
            Log(msg, includeThreadInfo);
        }
    }
}
