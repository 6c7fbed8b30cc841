/*
 * Starts the desktop application: it sets up Windows Forms rendering, initializes localization and
 * starts the update check, then picks the interface language, shows an optional warning and runs
 * the main form until it closes. On a first run, with no settings file, the language comes from
 * the current culture and is saved; later runs apply the saved language. GetDataDirectory returns
 * the per-user application data folder, creating it on demand.
 */
using System;
using System.Globalization;

using HostsClean;

/// <summary>
/// Expose a public program entrance class.
/// </summary>
internal static class Program {
    /// <summary>
    /// Expose a static <code>Versions</code> instance.
    /// </summary>
    public static readonly Versions CurrentVersion = new Versions("HostsClean_New_1.0");
    public static readonly string EntryFile = "client.example";
    /// <summary>
    /// The user-agent header sent with the update requests.
    /// </summary>
    public static readonly string UserAgent = "HostsClean_New";
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
        System.Windows.Forms.Application.EnableVisualStyles();
        // Must run before any window is created, so it precedes the warning dialog and the main
        // form.
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        Logger.Write("程序开始");
        Localizer2.InitializeManager();
        UpdateChecker.StartUpdateCheck();

        Settings settings = new Settings();
        String culture = CultureInfo.CurrentCulture.ToString();
        Logger.Write("配置文件管理器" + settings.Exists().ToString());
        if (!settings.Exists())
        {
            // Only the exact culture name zh-CN selects the Chinese language; every other culture,
            // including other Chinese ones, gets the English setting.
            if (culture.Equals("zh-CN"))
            {
                settings.language = "简体中文";
                Localizer2.SetCulture("简体中文");
            }
            else
            {
                settings.language = "英语";
                Localizer2.SetCulture("英语");
            }
            settings.Save();
        }
        else
        {
            settings.Load();
            Localizer2.SetCulture(settings.language);

        }
        Logger.Write("语言：" + settings.language + "文件。");
        Logger.Write("启动警告：" + settings.warning.ToString());
        // The warning is shown modally before the main form, and after the culture is set so its
        // texts are localized.
        if (settings.warning)
        {
            new SettingsDialog()
                .SetDialogKind(SettingsDialog.DialogKind.Warning)
                .SetTitleText(Localizer2.Get("warning"))
                .SetMessageText(Localizer2.Get("URGENT!"))
                .ShowDialogBox();
        }
        Logger.Write("初始化完成！");

        System.Windows.Forms.Application.Run(new MainForm2());
    }

    /// <summary>
    /// Returns the application data directory, creating it when it is missing.
    /// </summary>
    /// <returns></returns>
    public static string GetDataDirectory() {
        string dataDirectory = System.IO.Path.Combine(System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.ApplicationData), StringLookup.hn(-1379549185));

        // Creation happens only when the folder is missing, so repeated calls return the same
        // existing path.
        if (!System.IO.Directory.Exists(dataDirectory))
            System.IO.Directory.CreateDirectory(dataDirectory);
        return dataDirectory;
    }
}
