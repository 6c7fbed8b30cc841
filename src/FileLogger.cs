using System;
using System.IO;
using System.Text;

/// <summary>
/// Logs to Backups.md5 in the Backups directory. Messages are joined by "|" with no line breaks.
/// </summary>
public sealed class FileLogger : LogBase
{
    /// <summary>
    /// Stream of the log file.
    /// </summary>
    private FileStream logStream;

    /// <summary>
    /// Constructor
    /// </summary>
    public FileLogger()
    {
        try
        {
            // Any earlier file is deleted, so the log holds only messages written since this
            // instance was created.
            if (Directory.Exists(Program.GetDataDirectory() + "Backups/"))
            {
                if (File.Exists(Program.GetDataDirectory() + "Backups/" + "Backups.md5"))
                {
                    File.Delete(Program.GetDataDirectory() + "Backups/" + "Backups.md5");
                }

                this.logStream = new FileStream(Program.GetDataDirectory() + "Backups/" + "Backups.md5", FileMode.OpenOrCreate);
            }
            else
            {
                // The directory is created first because FileStream does not create missing
                // directories.
                Directory.CreateDirectory(Program.GetDataDirectory() + "Backups/");
                this.logStream =
                    new FileStream(Program.GetDataDirectory() + "Backups/" + "Backups.md5", FileMode.OpenOrCreate);
            }
        }
        catch (Exception e)
        {
            // Errors are only printed; construction still completes.
            Console.WriteLine(e.StackTrace);
        }
    }

    /// <summary>
    /// Writes a message into the designated log file.
    /// </summary>
    /// <param name="message"></param>
    protected override void WriteLine(string message)
    {
        // Without a log file (it could not be opened) nothing is written here.
        if (logStream == null) return;
        // "|" ends every message: "a" then "b" gives "a|b|".
        var bytes = Encoding.UTF8.GetBytes(message + "|");
        logStream.Write(bytes, 0, bytes.Length);
        // Flushed at once, so the file can be read while the program runs.
        logStream.Flush();
    }
}
