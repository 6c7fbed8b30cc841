using System;

using HostsClean;

/// <summary>
/// Sends each message to the log file and to the console.
/// </summary>
public static class Logger
{
    private static readonly LogTarget[] targets = { new FileLogger(), new ConsoleOutput() };

    private static void Send(LogSource type, string message, Exception ex)
    {
        lock (targets)
        {
            foreach (var target in targets)
            {
                if (ex == null)
                    target.Log(type, message);
                else
                    target.Log(type, message, ex);
            }
        }
    }

    public static void Write(string message)
    {
        Send(LogSource.Write, message, null);
    }

    public static void Info(string message)
    {
        Send(LogSource.Info, message, null);
    }

    public static void Warning(string message)
    {
        Send(LogSource.Warning, message, null);
    }

    public static void Error(string message, Exception ex)
    {
        Send(LogSource.Error, message, ex);
    }

    public static void Log(string message)
    {
        Send(LogSource.Log, message, null);
    }

    public static void WriteTextBox(string message)
    {
        Send(LogSource.TextBox, message, null);
    }
}
