// Stand-in for the program's hidden-string table. It decodes nothing: every id is returned as its
// own digits, so each hidden string is a distinct, stable token (a file name, a font name, a
// resource key or a localisation key of that name).
using System.Globalization;

public static class StringLookup
{
    public static string hn(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string Get(int id)
    {
        return hn(id);
    }
}
