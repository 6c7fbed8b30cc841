/*
 * Lets the user view and edit the system hosts file in a text box, write it back, and manage its
 * read-only and hidden attributes. A host calls LoadHostsContent, which applies the theme from
 * Settings, fills the text box only when SetupHelper reports the file writable, and enables or
 * disables the controls to match. WriteHosts and LoadFromFileClick both strip read-only and hidden
 * flags the file carries before calling SetupHelper.WriteFile, then set flags again afterwards,
 * while ApplyAttributesClick changes attributes alone. Backup, save-as and load-from-file act on
 * the file on disk, and the advanced toggle shows or hides their buttons. The configValues
 * settings object is shared: WriteHosts saves an encrypted hash and timestamp into it.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;


/// <summary>
/// Элемент управления для просмотра и правки файла Hosts
/// </summary>
public sealed partial class HostsEditorControl : UserControl
{
    /// <summary>
    /// Key passed to AesHelper.Encrypt when WriteHosts stores the file hash and write time in
    /// settings.
    /// </summary>
    String encryptionKey = StringLookup.Get(-1379550373);
    /// <summary>
    /// Prefix joined with a lookup string to form the path whose hash WriteHosts logs and stores.
    /// </summary>
    String hashBasePath = StringLookup.Get(-1379550428);

    /// <summary>
    /// Shared settings object; ApplyTheme and BackupHostsClick reload it from storage before
    /// reading it, and WriteHosts fills the hash fields and saves it, so values read here reflect
    /// the last Load call.
    /// </summary>
    Settings configValues = new Settings();
    SetupHelper setupHelper = new SetupHelper();

    /// <summary>
    /// Переопределяет метод базового класса
    /// </summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
    }


    public HostsEditorControl()
    {
        // Builds the controls and wires their click handlers; the editor stays empty and without
        // localized captions until a caller runs LoadHostsContent.
        InitializeComponent();
    }

    /// <summary>
    /// Reloads settings and colours the control for the dark or light theme, then forces the
    /// advanced toggle off and hides all five file-management buttons, so every call leaves the
    /// control in its basic view.
    /// </summary>
    public void ApplyTheme()
    {
        // Загружаем настройки
        this.configValues.Load();

        //Если выбрано тёмная тема, то её и задействуем для элементов
        if (this.configValues.darkTeme)
        {
            // Dark theme: the background and text box use near-black RGB values, and the text uses
            // the system control colour.
            BackColor = Color.FromArgb(41, 39, 40);
            titleLabel.ForeColor = SystemColors.Control;
            this.readOnlyLabel.ForeColor = SystemColors.Control;
            this.hiddenLabel.ForeColor = SystemColors.Control;
            hostsTextBox.BackColor = Color.FromArgb(41, 39, 42);
            hostsTextBox.ForeColor = SystemColors.Control;
            advancedLabel.ForeColor = SystemColors.Control;
        }

        else //задействуем светлую тему для элементов
        {
            BackColor = SystemColors.Control;
            this.readOnlyLabel.ForeColor = Color.Black;
            this.hiddenLabel.ForeColor = Color.Black;
            titleLabel.ForeColor = Color.Black;
            hostsTextBox.BackColor = SystemColors.Control;
            hostsTextBox.ForeColor = Color.Black;
            advancedLabel.ForeColor = Color.Black;
        }

        // Отключить сложные настройки
        advancedToggle.Value = false;
        // Caption for the off state, the same key AdvancedToggleClick uses when it hides the
        // buttons.
        advancedLabel.Text = Localizer2.Get(StringLookup.Get(-1379552508));
        
        // Скрываем элементы управления сложными настройками
        if (!advancedToggle.Value)
        {
            // The apply-attributes button is hidden here too, although AdvancedToggleClick never
            // shows it; LoadHostsContent makes it visible again when the file is writable.
            this.openButton.Visible = false;
            this.loadFromFileButton.Visible = false;
            this.backupButton.Visible = false;
            this.saveAsButton.Visible = false;
            this.applyAttributesButton.Visible = false;
        }
    }

    /// <summary>
    /// Refreshes the whole control: theme first, then content and control states depending on
    /// whether the hosts file is writable, then localized captions. LoadFromFileClick calls it
    /// again after replacing the file, so the text box and toggles show the new content.
    /// </summary>
    public void LoadHostsContent()
    {
        this.ApplyTheme();

        // Write and backup captions are set before the writability branch and the rest at the end,
        // so all captions are set in both branches.
        this.writeButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552537));
        this.backupButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552558));

        // SetupHelper.CheckHostsWritable runs before IsHostsWritable is queried below.
        SetupHelper.CheckHostsWritable();

        // The editor is filled and enabled only when SetupHelper.IsHostsWritable() returns true.
        if (SetupHelper.IsHostsWritable())
        {
            // Записываем строку в текстовое поле, считывая файл Hosts из пути в Windows
            // ReadAllText detects the encoding from a byte order mark and otherwise reads the file
            // as UTF-8.
            hostsTextBox.Text = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));
            // Сделать текстовое поле видимым
            hostsTextBox.Visible = true;
            // включить элементы 
            this.readOnlyToggle.Enabled = true;
            this.hiddenToggle.Enabled = true;
            this.writeButton.Enabled = true;
            this.saveAsButton.Enabled = true;
            this.backupButton.Enabled = true;
            // Made visible rather than enabled: ApplyTheme just hid it, so in this branch it
            // appears whatever the advanced toggle says; in the else branch it stays hidden.
            this.applyAttributesButton.Visible = true;
            this.loadFromFileButton.Enabled = true;
            this.openButton.Enabled = true;


            // В файле Hosts по пути Windows могут были заданы скрытные и атрибуты только для чтения, мы это сразу ощущаем
            FileAttributes attributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));

            // Bit test: attributes ReadOnly|Archive masked with ReadOnly leave ReadOnly, so the
            // toggle is switched on; a file with only Archive leaves zero and the toggle keeps its
            // current value.
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                readOnlyToggle.Value = true;
            }

            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                this.hiddenToggle.Value = true;
            }

        }
        // Иначе скрываем текстовое поле и отключаем кнопки управления файлом Hosts
        else
        {
            // Without write access the text box is hidden and the buttons are disabled, while the
            // Visible flags that ApplyTheme set stay as they are.
            hostsTextBox.Visible = false;
            this.hiddenToggle.Enabled = false;
            this.readOnlyToggle.Enabled = false;
            this.writeButton.Enabled = false;
            this.saveAsButton.Enabled = false;
            this.backupButton.Enabled = false;
            this.openButton.Enabled = false;
            this.loadFromFileButton.Enabled = false;
        }
        
        //обращаемся к языковому файлу за подписями элементов
        titleLabel.Text = Localizer2.Get(StringLookup.Get(-1379552586));
        this.readOnlyLabel.Text = Localizer2.Get(StringLookup.Get(-1379552595));
        this.hiddenLabel.Text = Localizer2.Get(StringLookup.Get(-1379552625));
        this.applyAttributesButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552671));
        this.openButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552698));
        this.loadFromFileButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552709));
        this.saveAsButton.ButtonText = Localizer2.Get(StringLookup.Get(-1379552737));

    }

    /// <summary>
    /// Writes the text box content to the hosts file after confirmation, then sets attributes from
    /// the toggles and records a hash and timestamp in settings.
    /// </summary>
    private void WriteHosts(object sender, EventArgs e)
    {
        // если текст не задан.
        if (hostsTextBox.Text == String.Empty)
        {
            // An empty text box is refused with a red notification and a log warning, and nothing
            // is written. Only exactly empty text counts; text of whitespace alone goes on.
            NotificationForm notif = new NotificationForm(this, Localizer2.Get(StringLookup.Get(-1379551798)), Localizer2.Get(StringLookup.Get(-1379553805)), Color.Red, 1);
            notif.Show();
            // Пишем в журнал
            Logger.Warning(StringLookup.Get(-1379553834));
            return;
        }
        // предупреждение перед записью содержимого в файл Hosts
        SettingsDialog alert = new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.Question)
        .SetTitleText(Localizer2.Get(StringLookup.Get(-1379553846)))
         .SetMessageText(Localizer2.Get(StringLookup.Get(-1379553882)));
        //Подтверждение пользователя
        alert.ShowDialogBox();
        // Only result 1 proceeds; any other answer from the dialog leaves the file untouched.
        if (alert.GetResult() == 1)
        {
            // Writing to a read-only file fails, so the flag is cleared before
            // SetupHelper.WriteFile runs.
            FileAttributes attri = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));
            // если файл в атрибутах только для чтения
            if ((attri & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Снимаем атрибут
                attri = SetupHelper.RemoveAttribute(attri, FileAttributes.ReadOnly);
                //задаем атрибут файлу Hosts
                SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)), attri);
            }
            // Attributes are read again so the hidden check sees the file as it is after the
            // read-only change.
            attri = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));
            //если файл атрибутом скрытого
            if ((attri & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                // то и ему снимаем атрибут
                attri = SetupHelper.RemoveAttribute(attri, FileAttributes.Hidden);
                // The attribute value without Hidden is passed to SetupHelper.SetAttributes.
                SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551956)), attri);
            }

            // Attributes after the write come from the toggles, not from the file's earlier state:
            // a file that was read-only stays writable if readOnlyToggle is off.
            SetupHelper.WriteFile(hostsTextBox.Text);

            //проверка для атрибута только чтение
            if (readOnlyToggle.Value == true)
            { 
                // OR adds ReadOnly to the current attributes and keeps the rest, so Archive
                // becomes Archive|ReadOnly.
                SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                    File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.ReadOnly);
            }

            //проверка для  скрытого атрибута
            if (hiddenToggle.Value == true)
            {
                SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                    File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.Hidden);
            }

            // В журнал заносим о установке правил
            Logger.Info(StringLookup.Get(-1379553902) + readOnlyToggle.Value.ToString());
            Logger.Info(StringLookup.Get(-1379553935) + hiddenToggle.Value.ToString());
            // The hash is computed here for the log and again below for settings, each time from
            // the file on disk.
            Logger.Info(StringLookup.Get(-1379553954) + SetupHelper.ComputeFileHash(this.hashBasePath + StringLookup.Get(-1379551998)));
            // Сохраняем контрольную сумму и дату записи
            NotificationForm notif = new NotificationForm(this, Localizer2.Get(StringLookup.Get(-1379553973)), Localizer2.Get(StringLookup.Get(-1379552888)), Color.FromArgb(0, 148, 123), 0);
            // The hash and the DateTime.Now text are encrypted with encryptionKey before being
            // stored; Save persists them, and the notification built above is shown only after
            // saving.
            this.configValues.MD5Hosts = AesHelper.Encrypt(SetupHelper.ComputeFileHash(this.hashBasePath + StringLookup.Get(-1379551998)), this.encryptionKey);
            this.configValues.MD5HostsDate = AesHelper.Encrypt(DateTime.Now.ToString(), this.encryptionKey);
            this.configValues.Save();
            notif.Show();
        }
    }

    private void HostsEditorControl_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Creates a backup named either by the user or automatically, depending on the BackAutoName
    /// setting, which is reloaded first.
    /// </summary>
    private void BackupHostsClick(object sender, EventArgs e)
    {
        this.configValues.Load();
        if (!this.configValues.BackAutoName)
        {
            // The text from the prompt's Password property becomes the backup name; if the prompt
            // is not accepted, no backup is made.
            PasswordPrompt window = new PasswordPrompt();
            window.ShowDialog();

            if (window.Accepted)
            {
                BackupHosts(window.Password);
            }
            return;
        }
        // With BackAutoName set, BackupStore.CreateName supplies the name and no prompt appears.
        BackupHosts(BackupStore.CreateName());

    }

    /// <summary>
    /// Reads the hosts file from disk and passes its text with the given name to BackupStore.Save,
    /// so edits still in the text box are not included.
    /// </summary>
    private void BackupHosts(string backupName)
    {
        // сохранить содержимое файла Hosts в резерв
        BackupStore backup = new BackupStore();
        // The notification is shown before the file is read and saved.
        NotificationForm notif = new NotificationForm(this, Localizer2.Get(StringLookup.Get(-1379552888)), Localizer2.Get(StringLookup.Get(-1379553989)), Color.BlueViolet, 0);
        notif.Show();
        // Считываем содержимое файла Hosts

        string hostsText = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));

        backup.Save(backupName, hostsText);
        Logger.Info(StringLookup.Get(-1379551749));
    }

    /// <summary>
    /// Copies the hosts file as it is on disk, not the text box content, to a file the user picks.
    /// </summary>
    private void SaveHostsAsClick(object sender, EventArgs e)
    {
        string hostsText = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));
        // The same filter lookup is used by the open dialog in LoadFromFileClick.
        SaveFileDialog sfd = new SaveFileDialog() { FileName = StringLookup.Get(-1379554018), Filter = StringLookup.Get(-1379554046) };

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            // Пишем содержимое файла Hosts в выбранный файл
            using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create))
            {
                // FileMode.Create above truncates an existing target, and Encoding.UTF8.GetBytes
                // adds no byte order mark, so the copy is plain UTF-8.
                byte[] txt = Encoding.UTF8.GetBytes(hostsText);
                fs.Write(txt, 0, txt.Length);
            }

            NotificationForm notif = new NotificationForm(this, Localizer2.Get(StringLookup.Get(-1379552888)), Localizer2.Get(StringLookup.Get(-1379554054)), Color.Green, 0);
            notif.Show();
        }
    }

    /// <summary>
    /// Replaces the hosts file with a chosen file after confirmation, keeping whatever read-only
    /// and hidden flags the hosts file had, then reloads the control.
    /// </summary>
    private void LoadFromFileClick(object sender, EventArgs e)
    {
        SettingsDialog alert = new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.Question).SetTitleText(Localizer2.Get(StringLookup.Get(-1379553846)))
            .SetMessageText(Localizer2.Get(StringLookup.Get(-1379554081)));
        alert.ShowDialogBox();
        if (alert.GetResult() == 1)
        {
            OpenFileDialog ofd = new OpenFileDialog() { Filter = StringLookup.Get(-1379554046) };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string hostsText = File.ReadAllText(ofd.FileName);
                // These record the file's original flags so they can be set again after the write,
                // unlike WriteHosts, which follows the toggles.
                bool readonlyHosts = false;
                bool hiddenHosts = false;
                FileAttributes attri = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));

                if ((attri & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    readonlyHosts = true;
                    attri = SetupHelper.RemoveAttribute(attri, FileAttributes.ReadOnly);
                    File.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)), attri);
                }

                attri = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));

                if ((attri & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    hiddenHosts = true;
                    attri = SetupHelper.RemoveAttribute(attri, FileAttributes.Hidden);
                    SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551956)), attri);
                }

                // The chosen file's text goes to SetupHelper.WriteFile exactly as ReadAllText
                // returned it.
                SetupHelper.WriteFile(hostsText);

                // Example: a hosts file that was ReadOnly|Hidden has ReadOnly cleared, is written,
                // then gets ReadOnly and Hidden added back by OR.
                if (readonlyHosts)
                {
                    SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                        File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.ReadOnly);
                }

                if (hiddenHosts)
                {
                    SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                        File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.Hidden);
                }
                // Обновляем состояние окна
                LoadHostsContent();
            }
        }
    }

    /// <summary>
    /// Asks a question whose two buttons carry localized captions, then starts a process according
    /// to the answer.
    /// </summary>
    private void OpenHostsClick(object sender, EventArgs e)
    {
        SettingsDialog warning = new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.Question)
           .SetMessageText(Localizer2.Get(StringLookup.Get(-1379554125)))
          .SetPrimaryButtonText(Localizer2.Get(StringLookup.Get(-1379554131)))
          .SetSecondaryButtonText(Localizer2.Get(StringLookup.Get(-1379554169)))
          .SetSecondaryColors(Color.Blue, Color.DarkBlue);
        warning.ShowDialogBox();

        // Result 0 and result 1 each start the same program with its own path under the system
        // folder; any other result starts nothing. GetResult is read twice, both times after the
        // dialog has closed.
        if (warning.GetResult() == 0)
        {
            Process.Start(StringLookup.Get(-1379554191), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379554208)));
        }

        if (warning.GetResult() == 1)
        {
            Process.Start(StringLookup.Get(-1379554191), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379554209)));
        }

    }


    /// <summary>
    /// On click, shows or hides the open, load, backup and save-as buttons according to
    /// advancedToggle.Value and swaps the label caption; applyAttributesButton is left as it is.
    /// </summary>
    private void AdvancedToggleClick(object sender, EventArgs e)
    {
        {
            if (!advancedToggle.Value)
            {
                // Скрываем сложные настройки
                advancedLabel.Text = Localizer2.Get(StringLookup.Get(-1379552508));
                this.openButton.Visible = false;
                this.loadFromFileButton.Visible = false;
                this.backupButton.Visible = false;
                this.saveAsButton.Visible = false;

            }
            else
            {
                // Показываем сложные настройки
                advancedLabel.Text = Localizer2.Get(StringLookup.Get(-1379554249));
                this.openButton.Visible = true;
                this.loadFromFileButton.Visible = true;
                this.backupButton.Visible = true;
                this.saveAsButton.Visible = true;
            }
        }
    }

    /// <summary>
    /// Установка атрибутов для файла Hosts
    /// </summary>
    private void ApplyAttributesClick(object sender, EventArgs e)
    {

        // Each flag is made to match its toggle on its own: on adds the bit with OR, off clears it
        // only if present. Example: read-only on and hidden off on a Hidden file gives
        // ReadOnly|Hidden, then ReadOnly alone.
        if (readOnlyToggle.Value)
        {
            SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.ReadOnly);
        }  

        else
        {
            FileAttributes attributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));
      
            // When the bit is absent, SetAttributes is not called at all.
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                attributes = SetupHelper.RemoveAttribute(attributes, FileAttributes.ReadOnly);
                File.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)), attributes);
            }

        }

        if (hiddenToggle.Value)
        {
            SetupHelper.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)),
                File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948))) | FileAttributes.Hidden);
        }

        else
        {
            FileAttributes attributes = File.GetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)));

            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                attributes = SetupHelper.RemoveAttribute(attributes, FileAttributes.Hidden);
                File.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringLookup.Get(-1379551948)), attributes);
            }

        }

        NotificationForm notif = new NotificationForm(this, Localizer2.Get(StringLookup.Get(-1379552888)), Localizer2.Get(StringLookup.Get(-1379554263)), Color.DarkMagenta, 0);
        notif.Show();
    }
}
