using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

/// <summary>
/// A stored backup: its name, the file holding its encrypted text, the encrypted hash of that file
/// and when it was made.
/// </summary>
public sealed class BackupEntry
{
    public string BackName { get; set; }
    public string FileName { get; set; }
    public string MD5 { get; set; }
    public string DateTime { get; set; }
}

/// <summary>
/// The backups in the Backups directory, listed in the order they were stored.
/// </summary>
public sealed class BackupStore
{
    private static string Folder
    {
        get { return Program.GetDataDirectory() + "Backups/"; }
    }

    private static string IndexPath
    {
        get { return Folder + "Backups.json"; }
    }

    public static string CreateName()
    {
        return "Backup " + System.DateTime.Now.ToString("dd.MM.yyyy-HH.mm.ss");
    }

    public static string createBackupID()
    {
        return Guid.NewGuid().ToString("N");
    }

    public List<BackupEntry> Backups()
    {
        if (!File.Exists(IndexPath)) return new List<BackupEntry>();
        return JsonConvert.DeserializeObject<List<BackupEntry>>(File.ReadAllText(IndexPath));
    }

    /// <summary>
    /// Deletes the backups whose back name or file name is the given name.
    /// </summary>
    public void Delete(string name)
    {
        var all = Backups();
        foreach (var entry in all.Where(b => b.BackName == name || b.FileName == name))
            File.Delete(Folder + entry.FileName);
        Write(all.Where(b => b.BackName != name && b.FileName != name).ToList());
    }

    /// <summary>
    /// Stores the text, encrypted with the backup key, under the given name.
    /// </summary>
    public void Save(string name, string text)
    {
        Directory.CreateDirectory(Folder);
        var entry = new BackupEntry { BackName = name, FileName = createBackupID(), DateTime = System.DateTime.Now.ToString() };
        File.WriteAllText(Folder + entry.FileName, AesHelper.Encrypt(text, BackupPanel.BackupKey));
        entry.MD5 = AesHelper.Encrypt(SetupHelper.ComputeFileHash(Folder + entry.FileName), BackupPanel.BackupKey);
        var all = Backups();
        all.Add(entry);
        Write(all);
    }

    private static void Write(List<BackupEntry> all)
    {
        File.WriteAllText(IndexPath, JsonConvert.SerializeObject(all, Formatting.Indented));
    }
}
