/*
 * Shows the state of a saved hosts copy and backs up or restores the system hosts file.
 * RefreshStatus redraws the panel: ApplyTheme loads settings, labels show the safe copy's path,
 * hash and dates, UpdateHostsStatus compares the stored encrypted checksum with the copy's current
 * hash, and the backup record sets the toggle. The button stores a new encrypted checksum, and the
 * toggle either backs up the system hosts file or writes the saved text back. Both handlers end
 * with RefreshStatus, so ucSettings and fileBackup are the shared state the redraw reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Bunifu.Framework.UI;
using Bunifu.UI.WinForms.BunifuButton;
using Bunifu.ToggleSwitch;

/// <summary>
/// Главная панель
/// </summary>
public sealed class HostsPanel : UserControl {
    /// <summary>
    /// Shared by every method; ApplyTheme reloads it on each RefreshStatus, so values set in a
    /// handler must be saved before that call.
    /// </summary>
    Settings ucSettings = new Settings();
    /// <summary>
    /// Relative name, so DirectoryInfo and FileInfo resolve it against the current working
    /// directory; the safe copy is expected at SafeHosts\hosts.
    /// </summary>
    string hostsSafeDir = "SafeHosts";
    /// <summary>
    /// Used for both MD5Hosts and MD5HostsDate; encryption and decryption must use the same key, or
    /// the decrypted checksum will not match the computed hash.
    /// </summary>
    string secretKey = "<secret-key>";
    /// <summary>
    /// Backup
    /// </summary>
    HostsBackup fileBackup = new HostsBackup();
    /// <summary>
    /// Only builds the controls, so labels keep their designer text until a caller runs
    /// RefreshStatus.
    /// </summary>
    public HostsPanel() {
        InitializeComponent();
    }
    /// <summary>
    /// Update information
    /// </summary>
    public void RefreshStatus() {
        // Must run first because it loads ucSettings, which the checksum checks below read.
        ApplyTheme();
        var directoryInfo = new DirectoryInfo(hostsSafeDir);
        label1.Text = Localizer2.Get("File");
        label2.Text = Localizer2.GetFormat("sp", new object[] { directoryInfo.FullName });
        label3.Text = Localizer2.GetFormat("Updated", new object[] { directoryInfo.LastWriteTime });
        label13.Text = Localizer2.Get("TextSafe");
        label14.Text = Localizer2.Get("TextModified");
        label7.Text = Localizer2.Get("SafeInformation");

        // Called before IsHostsWritable is read; its own return value is ignored here.
        SetupHelper.CheckHostsWritable();
        // When writable, the safe copy's hash and date are shown and the button and status row are
        // enabled; otherwise they are disabled or hidden.
        if (SetupHelper.IsHostsWritable()) {
            FileInfo file = new FileInfo(hostsSafeDir + "\\hosts");
            label5.Text = Localizer2.GetFormat("Path", new object[] { SetupHelper.ComputeFileHash(hostsSafeDir + "\\hosts") });
            label6.Text = Localizer2.GetFormat("Updated", new object[] { file.LastWriteTime });
            bunifuButton1.Enabled = true;
            bunifuCheckbox1.Visible = true;
            label12.Visible = true;
        } else {
            bunifuButton1.Enabled = false;
            bunifuCheckbox1.Visible = false;
            label12.Visible = false;
        }
        label9.Text = Localizer2.Get("CurrentInformation");
        // Both stored values are needed before decrypting; if either is null, both labels show the
        // unknown text.
        if (ucSettings.MD5Hosts != null && ucSettings.MD5HostsDate != null) {
            label10.Text = Localizer2.GetFormat("MD5", new object[] { AesHelper.Decrypt(ucSettings.MD5Hosts, secretKey) });
            label11.Text = Localizer2.GetFormat("MD5Date", new object[] {
                AesHelper.Decrypt(ucSettings.MD5HostsDate.ToString(), secretKey) });
        } else {
            label10.Text = Localizer2.GetFormat("MD5", new object[] { Localizer2.Get("TextUnknown") });
            label11.Text = Localizer2.GetFormat("MD5Date", new object[] { Localizer2.Get("TextUnknown") });
        }

        // Only the caption changes with whether a checksum exists; the click handler does the same
        // work in both cases.
        if (ucSettings.MD5Hosts == null) {
            bunifuButton1.ButtonText = Localizer2.Get("TextImportSettings");
        } else {
            bunifuButton1.ButtonText = Localizer2.Get("TextCreateHosts");
        }

        UpdateHostsStatus();
        // The toggle mirrors whether a backup record exists, so switching it off later means
        // restoring.
        if (fileBackup.FileExist()) {
            label18.Visible = true;
            bunifuToggleSwitch1.Value = true;
            fileBackup.FileReader();
            label18.Text = Localizer2.GetFormat("BackupDate", new object[] { fileBackup.DateTime });
        } else {
            bunifuToggleSwitch1.Value = false;
            label18.Visible = false;
        }
    }

    /// <summary>
    /// Hashes the safe copy, encrypts the hash and the current time, and saves them. Save comes
    /// before RefreshStatus because ApplyTheme calls ucSettings.Load, which then reads the new
    /// values.
    /// </summary>
    private void bunifuButton1_Click(object sender, EventArgs e) {
        ucSettings.MD5Hosts = AesHelper.Encrypt(SetupHelper.ComputeFileHash(hostsSafeDir + "\\hosts"), secretKey);
        ucSettings.MD5HostsDate =
            AesHelper.Encrypt(DateTime.Now.ToString(), secretKey);
        ucSettings.Save();
        RefreshStatus();
        NotificationForm notify = new NotificationForm(this, Localizer2.Get("TextFiles"), Localizer2.Get("TextwasUpdated"),
            Color.SeaGreen, 0);
        notify.Show();
    }
    public void UpdateHostsStatus() {
        // The check runs only when a checksum has been stored and the hosts file can be written. In
        // every other case the state is shown as unknown in amber.
        if (ucSettings.MD5Hosts != null && SetupHelper.CheckHostsWritable()) {
            // Logs the comparison as True or False, then repeats the same decrypt and hash for the
            // branch. The match ignores case, so "AB12" and "ab12" count as equal.
            Logger.WriteTextBox(
                    "Sha256 " +
                    SetupHelper.EqualsIgnoreCase
                    (AesHelper.Decrypt(ucSettings.MD5Hosts,
                        secretKey),
                    SetupHelper.ComputeFileHash(hostsSafeDir +
                    "\\hosts"))
                        .ToString());
            if (SetupHelper.EqualsIgnoreCase(AesHelper.Decrypt(ucSettings.MD5Hosts,
                secretKey),
                SetupHelper.ComputeFileHash(hostsSafeDir + "\\hosts"))) {
                bunifuCheckbox1.Checked = true;
                label12.Text = Localizer2.Get("TextUpToDate");
                label12.ForeColor = Color.Green;
            } else {
                bunifuCheckbox1.Checked = false;
                label12.Text = Localizer2.Get("TextNotUpToDate");
                label12.ForeColor = Color.Red;
            }
        } else {
            bunifuCheckbox1.Checked = false;
            label12.Text = Localizer2.Get("Unknown");
            label12.ForeColor = Color.FromArgb(153, 99, 00);
            Logger.WriteTextBox("No data for comparison!");
        }
    }
    /// <summary>
    /// Reloads settings, then colours the background and a fixed set of labels; label12 is left out
    /// because UpdateHostsStatus sets its colour.
    /// </summary>
    public void ApplyTheme() {
        ucSettings.Load();
        if (ucSettings.darkTeme) {
            this.BackColor = Color.FromArgb(41, 39, 40);
            label1.ForeColor = System.Drawing.SystemColors.Control;
            label2.ForeColor = System.Drawing.SystemColors.Control;
            label3.ForeColor = System.Drawing.SystemColors.Control;
            label7.ForeColor = System.Drawing.SystemColors.Control;
            label5.ForeColor = System.Drawing.SystemColors.Control;
            label6.ForeColor = System.Drawing.SystemColors.Control;
            label10.ForeColor = System.Drawing.SystemColors.Control;
            label11.ForeColor = System.Drawing.SystemColors.Control;
            label9.ForeColor = System.Drawing.SystemColors.Control;
            label13.ForeColor = System.Drawing.SystemColors.Control;
            label14.ForeColor = System.Drawing.SystemColors.Control;
            label18.ForeColor = System.Drawing.SystemColors.Control;
        } else {
            this.BackColor = System.Drawing.SystemColors.Control;
            label1.ForeColor = Color.Black;
            label2.ForeColor = Color.Black;
            label3.ForeColor = Color.Black;
            label7.ForeColor = Color.Black;
            label5.ForeColor = Color.Black;
            label6.ForeColor = Color.Black;
            label10.ForeColor = Color.Black;
            label11.ForeColor = Color.Black;
            label9.ForeColor = Color.Black;
            label13.ForeColor = Color.Black;
            label14.ForeColor = Color.Black;
            label18.ForeColor = Color.Black;
        }
    }
    /// <summary>
    /// On makes a backup, but only if CheckHostsWritable succeeds; otherwise nothing happens before
    /// the refresh. Off restores the saved text.
    /// </summary>
    private void bunifuToggleSwitch1_Click(object sender, EventArgs e) {
        if (bunifuToggleSwitch1.Value == true) {
            if (SetupHelper.CheckHostsWritable()) {
                // The original flags are recorded before they are cleared, so the backup keeps the
                // file's state from before this handler ran.
                bool read_only = false;
                bool hidden = false;
                FileAttributes fileAttributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.System), 
                    "drivers/etc/hosts"));
                if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    read_only = true;
                if ((fileAttributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    hidden = true;
                {
                    fileAttributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.System), "drivers/etc/hosts"));
                    if (((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)) {
                        fileAttributes = SetupHelper.RemoveAttribute(
                            fileAttributes, FileAttributes.ReadOnly);
                        SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.System), "drivers/etc/hosts"), fileAttributes);
                    }
                    fileAttributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.System), "drivers/etc/hosts"));
                    if ((fileAttributes & FileAttributes.Hidden) == FileAttributes.Hidden) {
                        fileAttributes = SetupHelper.RemoveAttribute(
                            fileAttributes, FileAttributes.Hidden);
                        SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.System), "drivers/etc/hosts"), fileAttributes);
                    }
                }
                // The timestamp uses dots and a hyphen and contains no colon or slash.
                string backupDate = DateTime.Now.ToString("dd.MM.yyy-HH.mm.ss");
                string backupText = File.ReadAllText(Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.System), "drivers/etc/hosts"));
                // This key is separate from secretKey; the restore branch must decrypt with the
                // same one.
                fileBackup.Text = AesHelper.Encrypt(backupText, "<backup-key>");
                fileBackup.DateTime = backupDate;
                fileBackup.Hidden = hidden;
                fileBackup.ReadOnly = read_only;
                fileBackup.FileWriter();
                SetupHelper.WriteFile("\\Backup\\hosts " + backupDate);
            }
        } else {
            // Loads the record, writes the decrypted text through WriteFile, then deletes the
            // backup file in the data directory so the next refresh finds no backup.
            fileBackup.FileReader();
            SetupHelper.WriteFile(AesHelper.Decrypt(fileBackup.Text, "<backup-key>"));
            File.Delete(Program.GetDataDirectory() + "\\Backup\\backup");
        }
        // Brings the toggle, backup date label and checksum status in line with what the branch
        // just changed.
        RefreshStatus();
    }
    /// <summary>
    /// InitializeComponent never assigns components, so it stays null and the null check skips it.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent() {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::HostsPanel));
        global::Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties1 = new global::Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        global::Bunifu.ToggleSwitch.ToggleState toggleState1 = new global::Bunifu.ToggleSwitch.ToggleState();
        global::Bunifu.ToggleSwitch.ToggleState toggleState2 = new global::Bunifu.ToggleSwitch.ToggleState();
        global::Bunifu.ToggleSwitch.ToggleState toggleState3 = new global::Bunifu.ToggleSwitch.ToggleState();
        this.label1 = new global::System.Windows.Forms.Label();
        this.label2 = new global::System.Windows.Forms.Label();
        this.label3 = new global::System.Windows.Forms.Label();
        this.label7 = new global::System.Windows.Forms.Label();
        this.label5 = new global::System.Windows.Forms.Label();
        this.label6 = new global::System.Windows.Forms.Label();
        this.label10 = new global::System.Windows.Forms.Label();
        this.label11 = new global::System.Windows.Forms.Label();
        this.label9 = new global::System.Windows.Forms.Label();
        this.bunifuCheckbox1 = new global::Bunifu.Framework.UI.BunifuCheckbox();
        this.bunifuButton1 = new global::Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.label12 = new global::System.Windows.Forms.Label();
        this.bunifuToggleSwitch1 = new global::Bunifu.ToggleSwitch.BunifuToggleSwitch();
        this.label13 = new global::System.Windows.Forms.Label();
        this.label14 = new global::System.Windows.Forms.Label();
        this.label18 = new global::System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label1.Location = new global::System.Drawing.Point(5, 2);
        this.label1.Name = "label1";
        this.label1.Size = new global::System.Drawing.Size(198, 19);
        this.label1.TabIndex = 0;
        this.label1.Text = "Информация о файле";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label2.Location = new global::System.Drawing.Point(27, 23);
        this.label2.Name = "label2";
        this.label2.Size = new global::System.Drawing.Size(243, 19);
        this.label2.TabIndex = 1;
        this.label2.Text = "Путь к безопасному hosts";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label3.Location = new global::System.Drawing.Point(27, 43);
        this.label3.Name = "label3";
        this.label3.Size = new global::System.Drawing.Size(153, 19);
        this.label3.TabIndex = 2;
        this.label3.Text = "Дата обновления";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label7.Location = new global::System.Drawing.Point(5, 65);
        this.label7.Name = "label7";
        this.label7.Size = new global::System.Drawing.Size(171, 19);
        this.label7.TabIndex = 3;
        this.label7.Text = "Текущая информация";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label5.Location = new global::System.Drawing.Point(27, 106);
        this.label5.Name = "label5";
        this.label5.Size = new global::System.Drawing.Size(63, 19);
        this.label5.TabIndex = 5;
        this.label5.Text = "Размер";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label6.Location = new global::System.Drawing.Point(27, 87);
        this.label6.Name = "label6";
        this.label6.Size = new global::System.Drawing.Size(90, 19);
        this.label6.TabIndex = 4;
        this.label6.Text = "Дата и Время:";
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label10.Location = new global::System.Drawing.Point(27, 148);
        this.label10.Name = "label10";
        this.label10.Size = new global::System.Drawing.Size(135, 19);
        this.label10.TabIndex = 6;
        this.label10.Text = "Контрольная сумма";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label11.Location = new global::System.Drawing.Point(27, 167);
        this.label11.Name = "label11";
        this.label11.Size = new global::System.Drawing.Size(144, 19);
        this.label11.TabIndex = 7;
        this.label11.Text = "Дата обновления";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label9.Location = new global::System.Drawing.Point(5, 125);
        this.label9.Name = "label9";
        this.label9.Size = new global::System.Drawing.Size(81, 19);
        this.label9.TabIndex = 10;
        this.label9.Text = "Состояние";
        // 
        // bunifuCheckbox1
        // 
        this.bunifuCheckbox1.BackColor = global::System.Drawing.Color.FromArgb(51, 205, 117);
        this.bunifuCheckbox1.ChechedOffColor = global::System.Drawing.Color.FromArgb(132, 135, 140);
        this.bunifuCheckbox1.Checked = true;
        this.bunifuCheckbox1.CheckedOnColor = global::System.Drawing.Color.FromArgb(51, 205, 117);
        this.bunifuCheckbox1.Enabled = false;
        this.bunifuCheckbox1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.bunifuCheckbox1.ForeColor = global::System.Drawing.Color.White;
        this.bunifuCheckbox1.Location = new global::System.Drawing.Point(96, 124);
        this.bunifuCheckbox1.Name = "bunifuCheckbox1";
        this.bunifuCheckbox1.Size = new global::System.Drawing.Size(20, 20);
        this.bunifuCheckbox1.TabIndex = 11;
        // 
        // bunifuButton1
        // 
        this.bunifuButton1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
        | global::System.Windows.Forms.AnchorStyles.Right));
        this.bunifuButton1.BackColor = global::System.Drawing.Color.Transparent;
        this.bunifuButton1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("bunifuButton1.BackgroundImage")));
        this.bunifuButton1.ButtonText = "Создать hosts";
        this.bunifuButton1.ButtonTextMarginLeft = 0;
        this.bunifuButton1.Cursor = global::System.Windows.Forms.Cursors.Hand;
        this.bunifuButton1.DisabledBorderColor = global::System.Drawing.Color.FromArgb(161, 161, 161);
        this.bunifuButton1.DisabledFillColor = global::System.Drawing.Color.Gray;
        this.bunifuButton1.DisabledForecolor = global::System.Drawing.Color.White;
        this.bunifuButton1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11.25F, global::System.Drawing.FontStyle.Bold);
        this.bunifuButton1.ForeColor = global::System.Drawing.Color.White;
        this.bunifuButton1.IconLeftCursor = global::System.Windows.Forms.Cursors.Default;
        this.bunifuButton1.IconPadding = 10;
        this.bunifuButton1.IconRightCursor = global::System.Windows.Forms.Cursors.Default;
        this.bunifuButton1.IdleBorderColor = global::System.Drawing.Color.FromArgb(0, 199, 123);
        this.bunifuButton1.IdleBorderRadius = 3;
        this.bunifuButton1.IdleBorderThickness = 1;
        this.bunifuButton1.IdleFillColor = global::System.Drawing.Color.FromArgb(51, 165, 99);
        this.bunifuButton1.IdleIconLeftImage = null;
        this.bunifuButton1.IdleIconRightImage = null;
        this.bunifuButton1.Location = new global::System.Drawing.Point(595, 148);
        this.bunifuButton1.Name = "bunifuButton1";
        stateProperties1.BorderColor = global::System.Drawing.Color.FromArgb(51, 165, 99);
        stateProperties1.BorderRadius = 1;
        stateProperties1.BorderThickness = 1;
        stateProperties1.FillColor = global::System.Drawing.Color.FromArgb(0, 199, 123);
        stateProperties1.IconLeftImage = null;
        stateProperties1.IconRightImage = null;
        this.bunifuButton1.onHoverState = stateProperties1;
        this.bunifuButton1.Size = new global::System.Drawing.Size(157, 37);
        this.bunifuButton1.TabIndex = 12;
        this.bunifuButton1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
        this.bunifuButton1.Click += new global::System.EventHandler(this.bunifuButton1_Click);
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label12.Location = new global::System.Drawing.Point(122, 124);
        this.label12.Name = "label12";
        this.label12.Size = new global::System.Drawing.Size(63, 19);
        this.label12.TabIndex = 13;
        this.label12.Text = "Неизвестно";
        // 
        // bunifuToggleSwitch1
        // 
        this.bunifuToggleSwitch1.Animation = 3;
        this.bunifuToggleSwitch1.BackColor = global::System.Drawing.Color.Transparent;
        this.bunifuToggleSwitch1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("bunifuToggleSwitch1.BackgroundImage")));
        this.bunifuToggleSwitch1.Cursor = global::System.Windows.Forms.Cursors.Hand;
        this.bunifuToggleSwitch1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.bunifuToggleSwitch1.Location = new global::System.Drawing.Point(19, 237);
        this.bunifuToggleSwitch1.Name = "bunifuToggleSwitch1";
        this.bunifuToggleSwitch1.Size = new global::System.Drawing.Size(35, 20);
        this.bunifuToggleSwitch1.TabIndex = 33;
        toggleState1.BackColor = global::System.Drawing.Color.Empty;
        toggleState1.BackColorInner = global::System.Drawing.Color.Empty;
        toggleState1.BorderColor = global::System.Drawing.Color.FromArgb(236, 0, 140);
        toggleState1.BorderColorInner = global::System.Drawing.Color.Empty;
        toggleState1.BorderRadius = 1;
        toggleState1.BorderRadiusInner = 1;
        toggleState1.BorderThickness = 1;
        toggleState1.BorderThicknessInner = 1;
        this.bunifuToggleSwitch1.ToggleStateDisabled = toggleState1;
        toggleState2.BackColor = global::System.Drawing.Color.Gray;
        toggleState2.BackColorInner = global::System.Drawing.Color.White;
        toggleState2.BorderColor = global::System.Drawing.Color.Gray;
        toggleState2.BorderColorInner = global::System.Drawing.Color.White;
        toggleState2.BorderRadius = 17;
        toggleState2.BorderRadiusInner = 15;
        toggleState2.BorderThickness = 1;
        toggleState2.BorderThicknessInner = 1;
        this.bunifuToggleSwitch1.ToggleStateOff = toggleState2;
        toggleState3.BackColor = global::System.Drawing.Color.Cyan;
        toggleState3.BackColorInner = global::System.Drawing.Color.White;
        toggleState3.BorderColor = global::System.Drawing.Color.Cyan;
        toggleState3.BorderColorInner = global::System.Drawing.Color.White;
        toggleState3.BorderRadius = 17;
        toggleState3.BorderRadiusInner = 14;
        toggleState3.BorderThickness = 1;
        toggleState3.BorderThicknessInner = 1;
        this.bunifuToggleSwitch1.ToggleStateOn = toggleState3;
        this.bunifuToggleSwitch1.Value = false;
        this.bunifuToggleSwitch1.Click += new global::System.EventHandler(this.bunifuToggleSwitch1_Click);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label13.Location = new global::System.Drawing.Point(15, 215);
        this.label13.Name = "label13";
        this.label13.Size = new global::System.Drawing.Size(189, 19);
        this.label13.TabIndex = 32;
        this.label13.Text = "Резервная копия файла";
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label14.Location = new global::System.Drawing.Point(5, 196);
        this.label14.Name = "label14";
        this.label14.Size = new global::System.Drawing.Size(126, 19);
        this.label14.TabIndex = 31;
        this.label14.Text = "Защита hosts";
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.label18.Location = new global::System.Drawing.Point(69, 237);
        this.label18.Name = "label18";
        this.label18.Size = new global::System.Drawing.Size(162, 19);
        this.label18.TabIndex = 34;
        this.label18.Text = "Дата резервной копии";
        // 
        // HostsPanel
        // 
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.label18);
        this.Controls.Add(this.bunifuToggleSwitch1);
        this.Controls.Add(this.label13);
        this.Controls.Add(this.label14);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.bunifuButton1);
        this.Controls.Add(this.bunifuCheckbox1);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Name = "HostsPanel";
        this.Size = new global::System.Drawing.Size(755, 511);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private IContainer components;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label7;
    private Label label5;
    private Label label6;
    private Label label10;
    private Label label11;
    private Label label9;
    /// <summary>
    /// Disabled in the designer, so it only shows state; UpdateHostsStatus sets Checked.
    /// </summary>
    private BunifuCheckbox bunifuCheckbox1;
    private BunifuButton bunifuButton1;
    private Label label12;
    /// <summary>
    /// Its Click handler reads Value to choose between backup and restore.
    /// </summary>
    private BunifuToggleSwitch bunifuToggleSwitch1;
    private Label label13;
    private Label label14;
    private Label label18;
}
