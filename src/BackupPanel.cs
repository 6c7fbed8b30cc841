/*
 * Lists stored hosts-file backups and lets the user view, apply, delete, export or import them.
 * RefreshBackups hides the action controls and fills the dropdown from BackupStore. Choosing an
 * item runs SelectBackupEvent, which checks the backup file against its stored encrypted hash and,
 * on a match, shows the decrypted text in BackupApplyBox and remembers the file in selectedBackup.
 * The apply and delete handlers act on that shared state. CommitChanges writes the box text to the
 * hosts file around a save-and-restore of its attributes, then records the new hash and time in
 * settings, and import and export move backups in and out through a password zip.
 */
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
///     HostUI
/// </summary>
public sealed class BackupPanel : UserControl
{
    #region Class Members

    /// <summary>
    ///     Keeps track o the Backups in the Backup directory.
    /// </summary>
    private readonly BackupStore backupStore = new BackupStore();

    /// <summary>
    ///     Keepstrack of the form settigns.
    /// </summary>
    private readonly Settings settings = new Settings();

    /// <summary>
    ///     Backup list.
    /// </summary>
    private List<BackupEntry> backups;

    /// <summary>
    ///     Currently selected back
    /// </summary>
    private string selectedBackup;

    /// <summary>
    ///     Date Encryption
    /// </summary>
    private readonly string key = "ENCRYPTION_KEY_PLACEHOLDER";

    /// <summary>
    ///     Directory of the system hosts file.
    /// </summary>
    private readonly string hostsDirectory = @"C:\Windows\System32\drivers\etc\";

    /// <summary>
    ///     Key of the stored backups.
    /// </summary>
    internal const string BackupKey = "BACKUP_KEY_PLACEHOLDER";

    /// <summary>
    ///     Password of the exported backup archives.
    /// </summary>
    private const string ArchivePassword = "ARCHIVE_PASSWORD_PLACEHOLDER";

    private IContainer components;
    /// <summary>
    /// Read-only multiline view of the decrypted backup; its Text is exactly what CommitChanges
    /// writes to the hosts file.
    /// </summary>
    private TextBox BackupApplyBox;
    private Label infoLabel;
    /// <summary>
    /// Item positions match the order of backupStore.Backups(), and the handlers index a freshly
    /// fetched list with SelectedIndex, so that order must stay the same between calls.
    /// </summary>
    private Bunifu.UI.WinForms.BunifuDropdown BackupDropdown;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton BackupApply;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton BackupDelete;
    private Label infoLabelThree;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton BackupExport;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton NewRestore;

    #endregion

    /// <summary>
    ///     Constructor
    /// </summary>
    public BackupPanel()
    {
        // Creates the child controls and wires their events; ApplyTheme and RefreshBackups touch
        // these controls, so they can only run after this call.
        InitializeComponent();
    }

    /// <summary>
    ///     Full path of the system hosts file.
    /// </summary>
    private static string HostsPath
    {
        // Built from the System special folder, e.g. C:\Windows\System32 combined with
        // drivers\etc\hosts gives C:\Windows\System32\drivers\etc\hosts.
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"drivers\etc\hosts"); }
    }

    /// <summary>
    ///     Public method exposes color changing for the private control.
    /// </summary>
    public void ApplyTheme()
    {
        // Settings are reloaded on every call, so a theme saved elsewhere applies the next time
        // this runs.
        settings.Load();
        if (settings.darkTeme)
        {
            BackColor = Color.FromArgb(41, 39, 40);
            BackupApplyBox.BackColor = Color.FromArgb(41, 39, 40);
            BackupApplyBox.ForeColor = SystemColors.Control;
            infoLabel.ForeColor = SystemColors.Control;
            infoLabelThree.ForeColor = SystemColors.Control;
        }
        else
        {
            BackColor = SystemColors.Control;
            BackupApplyBox.BackColor = SystemColors.Control;
            BackupApplyBox.ForeColor = Color.Black;
            infoLabel.ForeColor = Color.Black;
            infoLabelThree.ForeColor = Color.Black;
        }
    }

    /// <summary>
    ///     On control load
    /// </summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
    }

    /// <summary>
    ///     Public method that exposes the Initialization of this control. 
    /// </summary>
    public void RefreshBackups()
    {
        // Hide Buttons
        BackupApply.Visible = false;
        // These stay hidden until SelectBackupEvent verifies a selected backup, so the export,
        // delete and apply handlers only run after a selection.
        BackupDelete.Visible = false;
        // The dropdown is shown again below only when at least one backup exists.
        BackupDropdown.Visible = false;
        BackupApplyBox.Visible = false;
        infoLabelThree.Visible = false;
        BackupExport.Visible = false;
        ApplyTheme();


        // Empty text means "no verified backup"; ApplyBackupEvent and DeleteBackupEvent check its
        // length.
        BackupApplyBox.Text = string.Empty;
        infoLabel.Text = Localizer2.Get("Select a backup");
        BackupApply.ButtonText = Localizer2.Get("Apply Backup");
        BackupDelete.ButtonText = Localizer2.Get("Delete Backup");
        BackupExport.ButtonText = Localizer2.Get("Export Backup");
        NewRestore.ButtonText = Localizer2.Get("Import Backup");

        // Clearing first keeps a second refresh from listing every name twice.
        BackupDropdown.Items.Clear();
        BackupDropdown.Text = string.Empty;
        // Stored in the field, but the event handlers call backupStore.Backups() again instead of
        // reading this list.
        backups = backupStore.Backups();
        SetupHelper.CheckHostsWritable();
        if (backups.Count > 0)
        {
            BackupDropdown.Visible = true;
        }
        else
        {
            infoLabel.Text = Localizer2.Get("No backups found.");
        }

        // Adds names in list order, so dropdown index i stands for the backup at position i.
        for (var i = 0; i < backups.Count; i++)
        {
            BackupDropdown.Items.Add(backups.ElementAt(i).BackName);
        }
    }

    /// <summary>
    ///     Reloads the backup list.
    /// </summary>
    private void CreateBackupEvent(object sender, EventArgs e)
    {
        RefreshBackups();
    }

 

    /// <summary>
    ///     Export Event
    /// </summary>
    private void ExportEvent(object sender, EventArgs e)
    {
        // The export button is made visible only by SelectBackupEvent after a selection verifies,
        // so the index normally points at a real entry.
        var selectedIndex = BackupDropdown.SelectedIndex;
        var lists = backupStore.Backups();
        var backupPath = Program.GetDataDirectory() + "Backups/" +
                       lists.ElementAt(selectedIndex).FileName;
        // The encrypted backup is copied to the fixed name hosts.backup so the archive entry has
        // the name NewRestore_Click later looks up; true overwrites a leftover copy.
        File.Copy(backupPath, Program.GetDataDirectory() + "Backups/" + "hosts.backup", true);
        if (File.Exists(backupPath))
        {
            var saveFileDialog = new SaveFileDialog
            {
                FileName = lists.ElementAt(selectedIndex).BackName + ".hostsclean",
                Filter = "Backups(*.hostsclean)| *.hostsclean"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Entry names are written in UTF-8.
                using (var zip = new ZipFile(Encoding.GetEncoding("utf-8")))
                {
                    // Stored without compression, but still protected by the password set next.
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                    zip.Password = ArchivePassword;
                    // The empty archive directory puts the entry at the root, so its name is just
                    // hosts.backup.
                    zip.AddFile(Program.GetDataDirectory() + "Backups/" + "hosts.backup",
                        string.Empty);
                    zip.Save(saveFileDialog.FileName);
                }

                // Removes the temporary copy once the archive is saved.
                if (File.Exists(Program.GetDataDirectory() + "Backups/" + "hosts.backup"))
                {
                    File.Delete(Program.GetDataDirectory() + "Backups/" + "hosts.backup");
                }
            }
        }
    }

    /// <summary>
    ///     Creates a memory stream from the designated file within the password zip archive.
    /// </summary>
    /// <param name="zipLocation">Zip location path.</param>
    /// <param name="chosenFile">"Selected back."</param>
    /// <returns>Returns a MemoryStream contaning the contents of the file, empty when the file is
    /// no archive of that password or lacks the entry.</returns>
    private MemoryStream OpenRawContent(string zipLocation, string chosenFile)
    {
        var memoryStream = new MemoryStream();
        try
        {
            // A file that is not a zip, or a wrong password, raises ZipException, which the catch
            // below absorbs.
            using (var zip = ZipFile.Read(zipLocation))
            {
                zip.Password = ArchivePassword;
                // The indexer gives null for a missing entry, so ?. leaves the stream empty
                // instead of throwing.
                zip[chosenFile]?.Extract(memoryStream);
            }
        }
        catch (ZipException)
        {
            // Left empty: the caller's decryption then yields no text, and nothing is imported.
        }

        // Rewound because Extract leaves the position at the end; without this the caller would
        // read zero bytes.
        memoryStream.Seek(0L, SeekOrigin.Begin);
        return memoryStream;
    }

    private void NewRestore_Click(object sender, EventArgs e)
    {
        var openFileDialog = new OpenFileDialog { Filter = "Backups(*.hostsclean)| *.hostsclean" };
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            string decryptString = null;
            // The entry name must match the one ExportEvent writes.
            using (var memoryStream = OpenRawContent(openFileDialog.FileName, "hosts.backup"))
            {
                // The buffer is sized from the stream, so an empty stream gives a zero-length
                // buffer and an empty string for Decrypt.
                byte[] buffer = new byte[memoryStream.Length];
                memoryStream.Read(buffer, 0, buffer.Length);
                // Decoded with Encoding.Default, as stored files are in SelectBackupEvent, so both
                // paths give Decrypt text decoded the same way.
                decryptString = AesHelper.Decrypt(Encoding.Default.GetString(buffer), BackupKey);
                memoryStream.Close();
            }

            // A null result skips the import; any other text, empty included, is saved as a new
            // backup under a freshly created ID.
            if (decryptString != null)
            {
                var store = new BackupStore();
                // A separate BackupStore instance does the save; RefreshBackups then reloads the
                // list through backupStore.
                store.Save(BackupStore.createBackupID(), decryptString);
                Logger.Log("Backup successfully imported.");
                RefreshBackups();
            }
        }
    }

    /// <summary>
    /// Runs on each dropdown selection change. The stored MD5 value is decrypted with BackupKey and
    /// compared, ignoring case, with the hash computed from the backup file. A match fills the text
    /// box and shows the controls; a mismatch warns and removes the entry. If the file does not
    /// exist, nothing changes and the controls stay hidden.
    /// </summary>
    private void SelectBackupEvent(object sender, EventArgs e)
    {
        var lists = backupStore.Backups();
        if (File.Exists(Program.GetDataDirectory() + "Backups/" + lists.ElementAt(BackupDropdown.SelectedIndex).FileName))
        {
            if (SetupHelper.EqualsIgnoreCase(AesHelper.Decrypt(lists.ElementAt(BackupDropdown.SelectedIndex).MD5, BackupKey),
                SetupHelper.ComputeFileHash(
                    Program.GetDataDirectory() + "Backups/" + lists.ElementAt(BackupDropdown.SelectedIndex).FileName)))
            {
                // Remembered for DeleteBackupEvent, which acts on it later.
                selectedBackup = lists.ElementAt(BackupDropdown.SelectedIndex).FileName;
                using (var fileStream = File.OpenRead(Program.GetDataDirectory() + "Backups/" +
                                                      lists.ElementAt(BackupDropdown.SelectedIndex).FileName))
                {
                    var array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, array.Length);
                    // Backup files hold encrypted text; it is decoded with Encoding.Default before
                    // decryption, the same way import does.
                    BackupApplyBox.Text = AesHelper.Decrypt(Encoding.Default.GetString(array), BackupKey);
                }

                // The apply button appears only when the hosts file can be written. The other
                // actions appear for every verified backup.
                if (SetupHelper.IsHostsWritable())
                {
                    BackupApply.Visible = true;
                }

                BackupDelete.Visible = true;
                BackupApplyBox.Visible = true;
                infoLabelThree.Visible = true;
                BackupExport.Visible = true;
                // Shows the entry's creation time through the localized format string.
                infoLabelThree.Text = Localizer2.GetFormat("Backup Created: {0}",
                    new object[] { lists.ElementAt(BackupDropdown.SelectedIndex).DateTime });
                return;
            }

            // On a checksum mismatch the entry is deleted by its BackName,
            // and the list is reloaded.
            var toast = new NotificationForm(
                this, Localizer2.Get("Hosts Backup"),
                Localizer2.Get("The checksum on this file commits to it being corrupted. Please try a different file."),
                Color.Red, 1);
            toast.Show();
            backupStore.Delete(lists.ElementAt(BackupDropdown.SelectedIndex).BackName);
            // Rebuilds the dropdown and hides the action controls again, clearing the selection.
            RefreshBackups();
        }
    }

    /// <summary>
    /// Writes the shown backup to the hosts file only when BackupApplyBox has text; otherwise it
    /// shows a red notice and changes nothing.
    /// </summary>
    private void ApplyBackupEvent(object sender, EventArgs e)
    {
        if (BackupApplyBox.Text.Length == 0)
        {
            var toast = new NotificationForm(
                this, Localizer2.Get("Hosts Backup"),
                Localizer2.Get("No back selected."),
                Color.Red, 1);
            toast.Show();
        }
        else
        {
            CommitChanges();
            var toast = new NotificationForm(
                this, Localizer2.Get("Backup info"),
                Localizer2.Get("Backup Loaded!"),
                Color.Green, 0);
            toast.Show();
        }
    }

    /// <summary>
    /// Deletes the file remembered in selectedBackup, then refreshes, which empties the box so a
    /// second click is refused until a new selection.
    /// </summary>
    private void DeleteBackupEvent(object sender, EventArgs e)
    {
        if (BackupApplyBox.Text.Length == 0)
        {
            var toast = new NotificationForm(
                this, Localizer2.Get("Hosts Backup"),
                Localizer2.Get("No back selected."),
                Color.Red, 1);
            toast.Show();
        }
        else
        {
            backupStore.Delete(selectedBackup);
            var toast = new NotificationForm(
                this, Localizer2.Get("Backup info"),
                Localizer2.Get("Backup Successfully Saved!"),
                Color.Green, 0);
            toast.Show();
            RefreshBackups();
        }
    }

    /// <summary>
    /// Clears the given flags with a bitwise AND of their complement, e.g. ReadOnly|Hidden|Archive
    /// (1+2+32 = 35) minus ReadOnly gives 35 &amp; ~1 = 34, which is Hidden|Archive.
    /// </summary>
    private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
    {
        return attributes & ~attributesToRemove;
    }

    /// <summary>
    /// Records whether the hosts file was read-only or hidden, clears those flags, writes
    /// BackupApplyBox.Text, puts the flags back, then stores the hash and time of the new file.
    /// </summary>
    public void CommitChanges()
    {
        var readOnly = false;
        var hidden = false;
        if (SetupHelper.CheckHostsWritable())
        {
            // This first read only records the original flags, so they can be restored after the
            // write.
            var attributes = File.GetAttributes(HostsPath);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                readOnly = true;
            }

            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                hidden = true;
            }

            attributes = File.GetAttributes(HostsPath);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                SetupHelper.SetAttributes(HostsPath, attributes);
            }

            // Read again because SetAttributes above changed the file; reusing the older value
            // would set ReadOnly back while clearing Hidden.
            attributes = File.GetAttributes(HostsPath);
            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                attributes = RemoveAttribute(attributes, FileAttributes.Hidden);
                SetupHelper.SetAttributes(HostsPath, attributes);
            }
        }

        // Runs whether or not CheckHostsWritable() was true.
        SetupHelper.WriteFile(BackupApplyBox.Text);
        // Restored by OR with the current attributes, so other flags the file has after the write
        // are kept.
        if (readOnly)
        {
            SetupHelper.SetAttributes(HostsPath, File.GetAttributes(HostsPath) | FileAttributes.ReadOnly);
        }

        if (hidden)
        {
            SetupHelper.SetAttributes(HostsPath,
                File.GetAttributes(HostsPath) | FileAttributes.Hidden);
        }

        // The hash of the hosts file just written and the timestamp are stored encrypted with key,
        // and Save persists both together.
        settings.MD5Hosts = AesHelper.Encrypt(SetupHelper.ComputeFileHash(HostsPath), key);
        // DateTime.Now.ToString() uses the current culture's format before encryption.
        settings.MD5HostsDate = AesHelper.Encrypt(DateTime.Now.ToString(), key);
        settings.Save();
    }

    /// <summary>
    /// Disposes the designer container along with the control when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places the eight child controls and wires the dropdown's SelectedIndexChanged and
    /// each button's Click to its handler; the button texts set here are replaced by localized text
    /// in RefreshBackups.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(BackupPanel));
        var applyHoverState = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        var deleteHoverState = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        var exportHoverState = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        var restoreHoverState = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        BackupApplyBox = new TextBox();
        infoLabel = new Label();
        BackupDropdown = new Bunifu.UI.WinForms.BunifuDropdown();
        BackupApply = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        BackupDelete = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        infoLabelThree = new Label();
        BackupExport = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        NewRestore = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        SuspendLayout();
        // 
        // BackupApplyBox
        // 
        BackupApplyBox.AcceptsReturn = true;
        BackupApplyBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        BackupApplyBox.BorderStyle = BorderStyle.None;
        BackupApplyBox.Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
        BackupApplyBox.Location = new Point(0, 100);
        BackupApplyBox.Multiline = true;
        BackupApplyBox.Name = "BackupApplyBox";
        BackupApplyBox.ReadOnly = true;
        BackupApplyBox.ScrollBars = ScrollBars.Vertical;
        BackupApplyBox.Size = new Size(755, 408);
        BackupApplyBox.TabIndex = 18;
        // 
        // infoLabel
        // 
        infoLabel.AutoSize = true;
        infoLabel.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
        infoLabel.Location = new Point(122, 10);
        infoLabel.Name = "infoLabel";
        infoLabel.Size = new Size(522, 19);
        infoLabel.TabIndex = 20;
        infoLabel.Text = "infoLabel";
        // 
        // BackupDropdown
        // 
        BackupDropdown.BackColor = SystemColors.Control;
        BackupDropdown.BorderRadius = 2;
        BackupDropdown.Cursor = Cursors.Hand;
        BackupDropdown.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
        BackupDropdown.DisabledColor = Color.Gray;
        BackupDropdown.DrawMode = DrawMode.OwnerDrawFixed;
        BackupDropdown.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Thin;
        BackupDropdown.DropDownStyle = ComboBoxStyle.DropDownList;
        BackupDropdown.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
        BackupDropdown.FillDropDown = true;
        BackupDropdown.FillIndicator = false;
        BackupDropdown.FlatStyle = FlatStyle.Flat;
        BackupDropdown.Font = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold);
        BackupDropdown.ForeColor = Color.White;
        BackupDropdown.FormattingEnabled = true;
        BackupDropdown.Icon = null;
        BackupDropdown.IndicatorColor = Color.White;
        BackupDropdown.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
        BackupDropdown.ItemBackColor = Color.FromArgb(42, 42, 49);
        BackupDropdown.ItemBorderColor = Color.FromArgb(42, 42, 49);
        BackupDropdown.ItemForeColor = Color.GhostWhite;
        BackupDropdown.ItemHeight = 20;
        BackupDropdown.ItemHighLightColor = Color.LightSlateGray;
        BackupDropdown.Location = new Point(3, 32);
        BackupDropdown.Name = "BackupDropdown";
        BackupDropdown.Size = new Size(274, 26);
        BackupDropdown.TabIndex = 24;
        BackupDropdown.Text = null;
        BackupDropdown.SelectedIndexChanged += SelectBackupEvent;
        // 
        // BackupApply
        // 
        BackupApply.BackColor = Color.Transparent;
        BackupApply.BackgroundImage = (Image)resources.GetObject("BackupApply.BackgroundImage");
        BackupApply.ButtonText = "Apply Backup";
        BackupApply.ButtonTextMarginLeft = 0;
        BackupApply.Cursor = Cursors.Hand;
        BackupApply.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        BackupApply.DisabledFillColor = Color.Gray;
        BackupApply.DisabledForecolor = Color.White;
        BackupApply.Font = new Font(FontFamily.GenericSansSerif, 11.25f, FontStyle.Bold);
        BackupApply.ForeColor = Color.White;
        BackupApply.IconLeftCursor = Cursors.Default;
        BackupApply.IconPadding = 10;
        BackupApply.IconRightCursor = Cursors.Default;
        BackupApply.IdleBorderColor = Color.FromArgb(0, 123, 148);
        BackupApply.IdleBorderRadius = 3;
        BackupApply.IdleBorderThickness = 1;
        BackupApply.IdleFillColor = Color.FromArgb(0, 150, 181);
        BackupApply.IdleIconLeftImage = null;
        BackupApply.IdleIconRightImage = null;
        BackupApply.Location = new Point(3, 61);
        BackupApply.Name = "BackupApply";
        applyHoverState.BorderColor = Color.FromArgb(0, 150, 181);
        applyHoverState.BorderRadius = 1;
        applyHoverState.BorderThickness = 1;
        applyHoverState.FillColor = Color.FromArgb(0, 123, 148);
        applyHoverState.IconLeftImage = null;
        applyHoverState.IconRightImage = null;
        BackupApply.onHoverState = applyHoverState;
        BackupApply.Size = new Size(274, 33);
        BackupApply.TabIndex = 25;
        BackupApply.TextAlign = ContentAlignment.MiddleCenter;
        BackupApply.Click += ApplyBackupEvent;
        // 
        // BackupDelete
        // 
        BackupDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        BackupDelete.BackColor = Color.Transparent;
        BackupDelete.BackgroundImage = (Image)resources.GetObject("BackupDelete.BackgroundImage");
        BackupDelete.ButtonText = "Delete Backup";
        BackupDelete.ButtonTextMarginLeft = 0;
        BackupDelete.Cursor = Cursors.Hand;
        BackupDelete.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        BackupDelete.DisabledFillColor = Color.Gray;
        BackupDelete.DisabledForecolor = Color.White;
        BackupDelete.Font = new Font(FontFamily.GenericSansSerif, 11.25f, FontStyle.Bold);
        BackupDelete.ForeColor = Color.White;
        BackupDelete.IconLeftCursor = Cursors.Default;
        BackupDelete.IconPadding = 10;
        BackupDelete.IconRightCursor = Cursors.Default;
        BackupDelete.IdleBorderColor = Color.DarkRed;
        BackupDelete.IdleBorderRadius = 3;
        BackupDelete.IdleBorderThickness = 1;
        BackupDelete.IdleFillColor = Color.Red;
        BackupDelete.IdleIconLeftImage = null;
        BackupDelete.IdleIconRightImage = null;
        BackupDelete.Location = new Point(629, 61);
        BackupDelete.Name = "BackupDelete";
        deleteHoverState.BorderColor = Color.Red;
        deleteHoverState.BorderRadius = 1;
        deleteHoverState.BorderThickness = 1;
        deleteHoverState.FillColor = Color.DarkRed;
        deleteHoverState.IconLeftImage = null;
        deleteHoverState.IconRightImage = null;
        BackupDelete.onHoverState = deleteHoverState;
        BackupDelete.Size = new Size(123, 33);
        BackupDelete.TabIndex = 26;
        BackupDelete.TextAlign = ContentAlignment.MiddleCenter;
        BackupDelete.Click += DeleteBackupEvent;
        // 
        // infoLabelThree
        // 
        infoLabelThree.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        infoLabelThree.AutoSize = true;
        infoLabelThree.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
        infoLabelThree.Location = new Point(283, 34);
        infoLabelThree.Name = "infoLabelThree";
        infoLabelThree.Size = new Size(180, 19);
        infoLabelThree.TabIndex = 27;
        infoLabelThree.Text = "infoLabelThree";
        // 
        // BackupExport
        // 
        BackupExport.BackColor = Color.Transparent;
        BackupExport.BackgroundImage = (Image)resources.GetObject("BackupExport.BackgroundImage");
        BackupExport.ButtonText = "Export Backup";
        BackupExport.ButtonTextMarginLeft = 0;
        BackupExport.Cursor = Cursors.Hand;
        BackupExport.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        BackupExport.DisabledFillColor = Color.Gray;
        BackupExport.DisabledForecolor = Color.White;
        BackupExport.Font = new Font(FontFamily.GenericSansSerif, 11.25f, FontStyle.Bold);
        BackupExport.ForeColor = Color.White;
        BackupExport.IconLeftCursor = Cursors.Default;
        BackupExport.IconPadding = 10;
        BackupExport.IconRightCursor = Cursors.Default;
        BackupExport.IdleBorderColor = Color.FromArgb(0, 123, 148);
        BackupExport.IdleBorderRadius = 3;
        BackupExport.IdleBorderThickness = 1;
        BackupExport.IdleFillColor = Color.FromArgb(0, 150, 181);
        BackupExport.IdleIconLeftImage = null;
        BackupExport.IdleIconRightImage = null;
        BackupExport.Location = new Point(448, 61);
        BackupExport.Name = "BackupExport";
        exportHoverState.BorderColor = Color.FromArgb(0, 150, 181);
        exportHoverState.BorderRadius = 1;
        exportHoverState.BorderThickness = 1;
        exportHoverState.FillColor = Color.FromArgb(0, 123, 148);
        exportHoverState.IconLeftImage = null;
        exportHoverState.IconRightImage = null;
        BackupExport.onHoverState = exportHoverState;
        BackupExport.Size = new Size(175, 33);
        BackupExport.TabIndex = 28;
        BackupExport.TextAlign = ContentAlignment.MiddleCenter;
        BackupExport.Click += ExportEvent;
        // 
        // NewRestore
        // 
        NewRestore.BackColor = Color.Transparent;
        NewRestore.BackgroundImage = (Image)resources.GetObject("NewRestore.BackgroundImage");
        NewRestore.ButtonText = "Import Backup";
        NewRestore.ButtonTextMarginLeft = 0;
        NewRestore.Cursor = Cursors.Hand;
        NewRestore.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        NewRestore.DisabledFillColor = Color.Gray;
        NewRestore.DisabledForecolor = Color.White;
        NewRestore.Font = new Font(FontFamily.GenericSansSerif, 11.25f, FontStyle.Bold);
        NewRestore.ForeColor = Color.White;
        NewRestore.IconLeftCursor = Cursors.Default;
        NewRestore.IconPadding = 10;
        NewRestore.IconRightCursor = Cursors.Default;
        NewRestore.IdleBorderColor = Color.SpringGreen;
        NewRestore.IdleBorderRadius = 3;
        NewRestore.IdleBorderThickness = 1;
        NewRestore.IdleFillColor = Color.MediumSpringGreen;
        NewRestore.IdleIconLeftImage = null;
        NewRestore.IdleIconRightImage = null;
        NewRestore.Location = new Point(283, 61);
        NewRestore.Name = "NewRestore";
        restoreHoverState.BorderColor = Color.MediumSeaGreen;
        restoreHoverState.BorderRadius = 1;
        restoreHoverState.BorderThickness = 1;
        restoreHoverState.FillColor = Color.SpringGreen;
        restoreHoverState.IconLeftImage = null;
        restoreHoverState.IconRightImage = null;
        NewRestore.onHoverState = restoreHoverState;
        NewRestore.Size = new Size(162, 33);
        NewRestore.TabIndex = 29;
        NewRestore.TextAlign = ContentAlignment.MiddleCenter;
        NewRestore.Click += NewRestore_Click;
        // 
        // BackupPanel
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        Controls.Add(NewRestore);
        Controls.Add(BackupExport);
        Controls.Add(infoLabelThree);
        Controls.Add(BackupDelete);
        Controls.Add(BackupApply);
        Controls.Add(BackupDropdown);
        Controls.Add(infoLabel);
        Controls.Add(BackupApplyBox);
        Name = "BackupPanel";
        Size = new Size(755, 511);
        ResumeLayout(false);
        PerformLayout();
    }
}
