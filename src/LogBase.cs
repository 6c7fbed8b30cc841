/*
 * Turns log calls into lines handed to a subclass's WriteLine, which alone decides where output
 * goes. A message becomes one line prefixed with a timestamp and the source tag, and an exception
 * becomes its stack trace on a following line.
 */
using System;
using System.Text;

using HostsClean;

/// <summary>
/// Provides the abstract base class for formatted log output.
/// </summary>
public abstract class LogBase : LogTarget {
    /// <summary>
    /// Invoked to write a single formatted line to the log output.
    /// </summary>
    /// <param name="message">:The message to write.</param>
    protected abstract void WriteLine(string message);

    /// <summary>
    /// Initializes a new instance of the <see cref="LogBase"/> class.
    /// </summary>
    protected LogBase()
    { }

    /// <summary>
    /// Represents the date and time at which this type was first used.
    /// </summary>
    private static readonly string Date = DateTime.Now.ToString(StringLookup.hn(-1379551204));
    /// <summary>
    /// Represents the object instance with the message output format.
    /// </summary>
    /// <param name="type">:The specified type.</param>
    /// <param name="message">:The message to write</param>
    /// <returns>:Result</returns>
    public static string FormatMessage(LogSource type, string message)
    {
        // Example: with stored stamp S, an enum value named T and the message ready, the result is
        // S--[T]ready; no space separates tag and message, and the stamp is the one fixed when the
        // type was initialized, so every line carries the same one.
        StringBuilder builder = new StringBuilder();
        builder.Append(Date);
        builder.Append("--[");
        builder.Append(type.ToString());
        builder.Append("]");
        builder.Append(message);
        return builder.ToString();
    }
    /// <summary>
    /// Returns the stack trace of the specified exception.
    /// </summary>
    /// <param name="type">:The specified trace type.</param>
    /// <param name="ex">:The exception to write.</param>
    /// <returns>:Result</returns>
    public static string GetStackTrace(LogSource type, Exception ex)
    {
        // The type argument is ignored and only the stack trace is returned, so the exception's
        // message and type do not appear; for an exception that was never thrown the trace is
        // null.
        return ex.StackTrace;
    }
    public void Log(LogSource type, string message)
    {
        WriteLine(FormatMessage(type, message));
    }
    /// <summary>
    /// Two separate WriteLine calls: the formatted message first, then the stack trace on its own
    /// line.
    /// </summary>
    public void Log(LogSource type, string message, Exception ex)
    {
        WriteLine(FormatMessage(type, message));
        WriteLine(GetStackTrace(type, ex));
    }
    public void Log(LogSource type, Exception ex)
    {
        WriteLine(GetStackTrace(type, ex));
    }
}
