/// <summary>
/// Formats a template with arguments.
/// </summary>
public interface IFormatter
{
    string Format(string format, params object[] args);
}

/// <summary>
/// A format module: takes the options written after its name and returns the text to insert.
/// </summary>
public delegate object MethodInvoker(object[] args);
