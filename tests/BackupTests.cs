using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bunifu.ToggleSwitch;
using Bunifu.UI.WinForms;
using Bunifu.UI.WinForms.BunifuButton;
using Ionic.Zip;
using Xunit;

public class BackupTests
{
    private readonly BackupStore store = new BackupStore();

    public BackupTests()
    {
        Sandbox.Reset();
    }

    private static string Text(BackupEntry entry)
    {
        return AesHelper.Decrypt(File.ReadAllText(Sandbox.Data + "Backups/" + entry.FileName), BackupPanel.BackupKey);
    }

    private static void ClickEditorBackup(MainForm2 main)
    {
        Ui.Click(Ui.Get<Button>(main, "editorButton"));
        var editor = Ui.Get<HostsEditorControl>(main, "hostsEditorControl");
        Ui.Click(Ui.Get<BunifuToggleSwitch>(editor, "advancedToggle"));
        Ui.Click(Ui.Get<BunifuButton>(editor, "backupButton"));
    }

    [Fact]
    public void TheEditorBacksUpUnderAnAutomaticName()
    {
        Ui.Run(() => ClickEditorBackup(Ui.Start()));
        BackupEntry entry = store.Backups().Single();
        Assert.Matches(@"^Backup \d\d\.\d\d\.\d{4}-\d\d\.\d\d\.\d\d$", entry.BackName);
        Assert.Equal(Sandbox.SampleHosts, Text(entry));
    }

    [Fact]
    public void WithoutAutomaticNamesTheEditorAsksTheName()
    {
        var settings = Sandbox.Stored();
        settings.BackAutoName = false;
        settings.Save();
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.OnShown<PasswordPrompt>(prompt => Ui.Get<Button>(prompt, "cancelButton").PerformClick());
            ClickEditorBackup(main);
            Assert.Empty(store.Backups());
            Ui.OnShown<PasswordPrompt>(prompt =>
            {
                Ui.Get<TextBox>(prompt, "nameBox").Text = "before the move";
                Ui.Get<Button>(prompt, "okButton").PerformClick();
            });
            Ui.Click(Ui.Get<BunifuButton>(Ui.Get<HostsEditorControl>(main, "hostsEditorControl"), "backupButton"));
        });
        Assert.Equal("before the move", store.Backups().Single().BackName);
    }

    [Fact]
    public void TheBackupPanelVerifiesAppliesAndDeletes()
    {
        store.Save("first", "0.0.0.0 first.example\n");
        store.Save("second", "0.0.0.0 second.example\n");
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "backupButton"));
            var panel = Ui.Get<BackupPanel>(main, "backupPanel");
            var dropdown = Ui.Get<BunifuDropdown>(panel, "BackupDropdown");
            Assert.Equal(new[] { "first", "second" }, dropdown.Items.Cast<string>());
            Ui.Click(Ui.Get<BunifuButton>(panel, "BackupApply"));
            Assert.Equal("No backup\nselected.", Ui.Get<Label>(Ui.Notification(), "titleLabel").Text);

            dropdown.SelectedIndex = 1;
            Assert.Equal("0.0.0.0 second.example\n", Ui.Get<TextBox>(panel, "BackupApplyBox").Text);
            Assert.Equal("Backup Created: " + store.Backups()[1].DateTime, Ui.Get<Label>(panel, "infoLabelThree").Text);
            Ui.Click(Ui.Get<BunifuButton>(panel, "BackupApply"));
            Assert.Equal("0.0.0.0 second.example\n", File.ReadAllText(Sandbox.HostsFile));
            Assert.Equal(SetupHelper.ComputeFileHash(Sandbox.HostsFile), AesHelper.Decrypt(Sandbox.Stored().MD5Hosts, Ui.Get<string>(panel, "key")));
            Assert.NotNull(Sandbox.Stored().MD5HostsDate);

            Ui.Click(Ui.Get<BunifuButton>(panel, "BackupDelete"));
            Assert.Equal(new[] { "first" }, dropdown.Items.Cast<string>());

            File.AppendAllText(Sandbox.Data + "Backups/" + store.Backups()[0].FileName, "altered");
            dropdown.SelectedIndex = 0;
            Assert.Equal("Corrupted\nbackup. Try\nanother one.", Ui.Get<Label>(Ui.Notification(), "titleLabel").Text);
            Assert.Empty(dropdown.Items);
        });
        Assert.Empty(store.Backups());
        Assert.Equal(new[] { "Backups.json", "Backups.md5" }, Directory.GetFiles(Sandbox.Data + "Backups").Select(Path.GetFileName).OrderBy(n => n));
    }

    [Fact]
    public void ABackupIsDeletedByItsNameOrItsFileName()
    {
        store.Save("by name", "a");
        store.Save("by file", "b");
        store.Save("kept", "c");
        store.Delete("by name");
        store.Delete(store.Backups().Single(b => b.BackName == "by file").FileName);
        Assert.Equal("kept", store.Backups().Single().BackName);
        Assert.Equal("c", Text(store.Backups().Single()));
    }

    [Fact]
    public void ABackupIsExportedToAnArchiveAndImportedBack()
    {
        store.Save("exported", "0.0.0.0 exported.example\n");
        string archive = Path.Combine(Sandbox.Root, "exported.hostsclean");
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "backupButton"));
            var panel = Ui.Get<BackupPanel>(main, "backupPanel");
            Ui.Get<BunifuDropdown>(panel, "BackupDropdown").SelectedIndex = 0;
            Ui.ChooseFile(archive);
            Ui.Click(Ui.Get<BunifuButton>(panel, "BackupExport"));
            Ui.ChooseFile(archive);
            Ui.Click(Ui.Get<BunifuButton>(panel, "NewRestore"));
        });
        Assert.Equal(2, store.Backups().Count);
        Assert.Equal("0.0.0.0 exported.example\n", Text(store.Backups()[1]));
        Assert.False(File.Exists(Sandbox.Data + "Backups/hosts.backup"));
    }

    [Theory]
    [InlineData("another password", BackupPanel.BackupKey, "hosts.backup")]
    [InlineData("ARCHIVE_PASSWORD_PLACEHOLDER", "another key", "hosts.backup")]
    [InlineData("ARCHIVE_PASSWORD_PLACEHOLDER", BackupPanel.BackupKey, "other.backup")]
    [InlineData(null, null, null)]
    public void AForeignArchiveOrAnotherFileIsNotImported(string password, string key, string entry)
    {
        string archive = Path.Combine(Sandbox.Root, "foreign.hostsclean");
        File.WriteAllText(archive, "0.0.0.0 not.an.archive\n");
        if (entry != null)
            using (var zip = new ZipFile())
            {
                zip.Password = password;
                zip.AddEntry(entry, AesHelper.Encrypt("0.0.0.0 foreign.example", key));
                zip.Save(archive);
            }
        Ui.Run(() =>
        {
            var panel = new BackupPanel();
            Ui.ChooseFile(archive);
            Ui.Click(Ui.Get<BunifuButton>(panel, "NewRestore"));
        });
        Assert.Empty(store.Backups());
    }

    [Fact]
    public void TheProtectionSwitchBacksUpAndRestoresTheHostsFile()
    {
        const string written = "127.0.0.1 localhost\n10.0.0.5 intranet.example wiki.example\n";
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "editorButton"));
            var editor = Ui.Get<HostsEditorControl>(main, "hostsEditorControl");
            Ui.Get<TextBox>(editor, "hostsTextBox").Text = written;
            Ui.OnShown<SettingsDialog>(dialog => Ui.Click(Ui.Get<BunifuButton>(dialog, "primaryButton")));
            Ui.Click(Ui.Get<BunifuButton>(editor, "writeButton"));
            var panel = Ui.Get<HostsPanel>(main, "hostsPanel");
            var protection = Ui.Get<BunifuToggleSwitch>(panel, "bunifuToggleSwitch1");
            Ui.Click(protection);
            var backup = new HostsBackup();
            Assert.True(backup.FileExist());
            backup.FileReader();
            Assert.Equal(written, AesHelper.Decrypt(backup.Text, "<backup-key>"));
            Assert.Equal("Backed up on " + backup.DateTime, Ui.Get<Label>(panel, "label18").Text);
            Assert.NotEqual(written, File.ReadAllText(Sandbox.HostsFile));

            Ui.Click(protection);
            Assert.False(protection.Value);
            Assert.False(new HostsBackup().FileExist());
            Assert.Equal(written, File.ReadAllText(Sandbox.HostsFile));
        });
    }
}
