using System.IO;
using Newtonsoft.Json;

/// <summary>
/// The user's settings, kept as one JSON file in the application data directory.
/// </summary>
public sealed class Settings
{
    public string language = "英语";
    public bool warning = true;
    public bool darkTeme = true;
    public bool autoUpdate = true;
    public string SkipVersions = string.Empty;
    public bool smallMenu;
    public string MD5Hosts;
    public string MD5HostsDate;
    public bool BackAutoName = true;

    private static string FilePath
    {
        get { return Path.Combine(Program.GetDataDirectory(), "settings.json"); }
    }

    public bool Exists()
    {
        return File.Exists(FilePath);
    }

    /// <summary>
    /// Reads the stored values over the current ones; with no file the current values stay.
    /// </summary>
    public void Load()
    {
        if (!Exists()) return;
        JsonConvert.PopulateObject(File.ReadAllText(FilePath), this);
        if (SkipVersions == null) SkipVersions = string.Empty;
    }

    public void Save()
    {
        File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
    }
}
