/*
 * Contract for the trace output that a generator looks up by file name and writes to through
 * AddMessage, as AlarmReporting does for each alarm.
 */
using System;

namespace Quest.SoX.Reporting
{
    public interface IReportingTraceFile
    {
        string Name { get; }
        void Indent();
        void Unindent();
        void ResetIndent();
        void AddMessage(String msg);
        void AddMessage(String msg, bool includeThreadInfo);
    }
}
