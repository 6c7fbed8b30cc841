using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// File helpers for the hosts file.
/// </summary>
public sealed class SetupHelper
{
    private static bool writable;

    /// <summary>
    /// The hosts file that the editor shows and WriteFile writes.
    /// </summary>
    public static string HostsFile
    {
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)); }
    }

    /// <summary>
    /// Checks that the hosts file can be opened for writing, and remembers the answer.
    /// </summary>
    public static bool CheckHostsWritable()
    {
        try
        {
            using (new FileStream(HostsFile, FileMode.Open, FileAccess.Write)) { }
            writable = true;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            writable = false;
        }
        return writable;
    }

    /// <summary>
    /// Returns the answer of the last CheckHostsWritable check.
    /// </summary>
    public static bool IsHostsWritable()
    {
        return writable;
    }

    /// <summary>
    /// SHA-256 of the file as lower-case hex; empty when the file does not exist.
    /// </summary>
    public static string ComputeFileHash(string path)
    {
        if (!File.Exists(path)) return string.Empty;
        using (var sha = SHA256.Create())
        using (var stream = File.OpenRead(path))
        {
            var builder = new StringBuilder();
            foreach (byte b in sha.ComputeHash(stream))
                builder.Append(b.ToString("x2"));
            return builder.ToString();
        }
    }

    public static bool EqualsIgnoreCase(string a, string b)
    {
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    public static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
    {
        return attributes & ~attributesToRemove;
    }

    public static void SetAttributes(string path, FileAttributes attributes)
    {
        File.SetAttributes(path, attributes);
    }

    public static void WriteFile(string text)
    {
        File.WriteAllText(HostsFile, text);
    }
}
