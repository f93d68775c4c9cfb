/*
 * Holds trace settings (folder, file name and an on/off flag) and has no behaviour of its own.
 */
using System;

namespace Quest.SoX.Reporting
{
    public class ReportTrace
    {
        public String TraceFilePath { get; set; }
        public String TraceFilename { get; set; }
        public bool TraceEnabled { get; set; }
        
    }
}
