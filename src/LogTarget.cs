using System;

namespace HostsClean
{
    /// <summary>
    /// The kind of a log line, shown in it.
    /// </summary>
    public enum LogSource
    {
        Write,
        Info,
        Warning,
        Error,
        Log,
        TextBox
    }

    /// <summary>
    /// A place that log lines are sent to.
    /// </summary>
    public interface LogTarget
    {
        void Log(LogSource type, string message);
        void Log(LogSource type, string message, Exception ex);
        void Log(LogSource type, Exception ex);
    }
}
