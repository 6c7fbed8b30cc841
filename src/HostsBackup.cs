using System.IO;
using Newtonsoft.Json;

/// <summary>
/// The protection copy of the hosts file: its encrypted text, date and attributes, kept in one
/// file in the application data directory.
/// </summary>
public sealed class HostsBackup
{
    public string Text { get; set; }
    public string DateTime { get; set; }
    public bool Hidden { get; set; }
    public bool ReadOnly { get; set; }

    private static string FilePath
    {
        get { return Program.GetDataDirectory() + "\\Backup\\backup"; }
    }

    public bool FileExist()
    {
        return File.Exists(FilePath);
    }

    public void FileReader()
    {
        JsonConvert.PopulateObject(File.ReadAllText(FilePath), this);
    }

    public void FileWriter()
    {
        Directory.CreateDirectory(Program.GetDataDirectory() + "\\Backup");
        File.WriteAllText(FilePath, JsonConvert.SerializeObject(this));
    }
}
