/*
 * Expands a format string in which a percent sign opens a directive closed by another one: a
 * doubled percent gives a literal percent, a number inserts the argument at that index, and a name
 * with optional parenthesized options invokes the matching entry of the constructor's table and
 * inserts its return value. Format stores the string, arguments and output buffer in fields, and
 * the recursive helpers move a shared offset through the string by reference, each stopping on or
 * just past the terminator it was given. Options may be quoted strings, integers, argument
 * references such as %2, or nested modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// Provides class used to provide a custom object formatting mechanism.
/// </summary>
public sealed class MessageFormatter : IFormatter
{
    /// <summary>
    /// Stores the numeric digit set of the numeral system.
    /// </summary>
    private static readonly HashSet<char> digitSet = new HashSet<char>("0123456789");
    /// <summary>
    /// Stores the collection of available format enable control characters set.
    /// </summary>
    private static readonly HashSet<char> enableCharSet = new HashSet<char>("+-. ,");
    /// <summary>
    /// Stores a key-value pair of formatting string collection, and format output module instance collection.
    /// </summary>
    private Hashtable formatHashtable;
    /// <summary>
    /// Intializes a new instance of <code>MessageFormatter</code> class by specified <code>System.Collections.Hashtable</code> instance.
    /// </summary>
    /// <param name="formatHashtable"></param>
    public MessageFormatter(Hashtable formatHashtable)
    {
        this.formatHashtable = formatHashtable;
    }
    private object ParseFormatHashTag(ref int srcOffset, int hashNumber, string terminatorSet)
    {
        int index = ParseNumber(ref srcOffset, hashNumber, terminatorSet);
        // Only the upper bound is checked here; for example %12% with three arguments throws, with
        // 12 in the message.
        if (index >= formatArgsLen)
            throw new ArgumentOutOfRangeException(String.Format("__INDEX_{0}__", index));

        return formatArgs[index];
    }
    private string ParseFormatHashTag(ref int srcOffset, char head, string terminatorSet)
    {
        StringBuilder buf = new StringBuilder(head.ToString());

        // The head character was already consumed as the first letter of the name; reading
        // continues until a terminator, and trailing spaces are trimmed so that a name followed by
        // a space and an opening parenthesis still matches its key. The offset is left on the
        // terminator.
        char ch = srcFormat[++srcOffset];
        while (!terminatorSet.Contains(ch))
        {
            buf.Append(ch);
            ch = srcFormat[++srcOffset];
        }
        return buf.ToString().TrimEnd();
    }
    private object ParseFormatModule(ref int srcOffset, char typeModule, string terminatorSet)
    {
        string typeName = ParseFormatHashTag(ref srcOffset, typeModule, "(" + terminatorSet);

        MethodInvoker fmtModule = formatHashtable[typeName] as MethodInvoker;
        if (fmtModule == null)
            throw new System.Collections.Generic.KeyNotFoundException(String.Format("__FORMAT_{0}_NOT_EXIST__", typeName));


        // The name scan stopped on its terminator, so an opening parenthesis here means options
        // follow; without one the module is invoked with null.
        char argH = srcFormat[srcOffset];
        object[] opts = (argH == '(') ? ParseFormatOption(ref srcOffset, argH, ",)") : null;

        object rv = fmtModule.Invoke(opts);

        // Skips everything after the module up to and including the closing terminator, leaving
        // the offset one past it.
        char ch = srcFormat[srcOffset++];
        while (!terminatorSet.Contains(ch))
            ch = srcFormat[srcOffset++];

        return rv;
    }
    private object[] ParseFormatOption(ref int srcOffset, char head, string terminatorSet)
    {
        var options = new List<object>();

        char ch = srcFormat[++srcOffset];
        while (!terminatorSet.Contains(ch))
        {
            // Separators and sign characters before an option are skipped, including the comma
            // between options.
            while (enableCharSet.Contains(ch))
                ch = srcFormat[++srcOffset];

            switch (ch)
            {
                case '\"':
                    options.Add(ParseString(ref srcOffset, null, ",)"));
                    break;

                case '%':
                    // Starting from 0 makes the number come only from the digits after the percent
                    // sign, so %2 yields argument 2.
                    options.Add(ParseFormatHashTag(ref srcOffset, 0, ",)"));
                    break;

                default:
                    if (digitSet.Contains(ch))
                        options.Add(ParseNumber(ref srcOffset, ch - '0', ",)"));
                    else
                        options.Add(ParseFormatModule(ref srcOffset, ch, ",)"));
                    break;
            }
            // After an option the offset sits on its terminator: a closing parenthesis ends the
            // list, otherwise the comma is stepped over.
            if (srcFormat[srcOffset] == ')')
                break;

            ch = srcFormat[++srcOffset];
        }
        return options.ToArray();
    }
    private int ParseNumber(ref int srcOffset, int number, string terminatorSet)
    {
        int baseNumber = number;
        bool isStillNumber = true;

        char ch;
        // Digits accumulate only until the first non-digit, but scanning still runs to the
        // terminator, so %3x% reads index 3 and drops x; for %12% the seed 1 and the next digit 2
        // give 12, and the offset ends on the closing percent sign.
        do
        {
            ch = srcFormat[++srcOffset];
            if (isStillNumber)
            {
                if (digitSet.Contains(ch))
                    baseNumber = baseNumber * 10 + (ch - '0');
                else
                    isStillNumber = false;
            }
        } while (!terminatorSet.Contains(ch));
        return baseNumber;
    }
    private string ParseString(ref int srcOffset, string head, string terminatorSet)
    {
        var buf = new StringBuilder(head);

        char ch;
        do
        {
            // A doubled quote appends one quote character; a single quote closes the string and
            // the rest up to the terminator is discarded, so the option "a""b" yields a"b.
            if ((ch = srcFormat[++srcOffset]) == '\"')
            {
                if ((ch = srcFormat[++srcOffset]) != '\"')
                    while (!terminatorSet.Contains(ch))
                        ch = srcFormat[++srcOffset];
                else
                    buf.Append(ch);
            }
            else
                buf.Append(ch);
        } while (!terminatorSet.Contains(ch));

        return buf.ToString();
    }
    private StringBuilder formatBuffer;
    private string srcFormat;
    private object[] formatArgs;
    private int formatArgsLen;
    /// <summary>
    /// Formats a string into a customized format.
    /// </summary>
    /// <param name="format"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public string Format(string format, params object[] args)
    {
        int fmtLength = format.Length;

        // These fields are replaced on every call and read by all parse helpers for the current
        // string.
        formatBuffer = new StringBuilder(fmtLength);
        srcFormat = format;
        formatArgs = args;
        formatArgsLen = args.Length;

        for (int i = 0; i < fmtLength; ++i)
        {
            char ch = format[i];
            if (ch == '%')
            {
                ++i;
                while ((i < fmtLength) && enableCharSet.Contains(ch = format[i]))
                    ++i;

                // For a doubled percent the skip loop stops on the second one, which is copied
                // through as a literal.
                if (ch == '%')
                    formatBuffer.Append(ch);
                else if (digitSet.Contains(ch))
                    formatBuffer.Append(ParseFormatHashTag(ref i, ch - '0', "%"));
                else
                {
                    formatBuffer.Append(ParseFormatModule(ref i, ch, "%"));
                    // Steps back because the module parser leaves i one past the closing percent
                    // sign, and the loop increment would otherwise skip the next character.
                    --i;
                }
            }
            else
                formatBuffer.Append(ch);
        }
        return formatBuffer.ToString();
    }
}
