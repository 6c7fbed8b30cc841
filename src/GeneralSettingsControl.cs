using System;
using System.Drawing;
using System.Windows.Forms;
using Bunifu.ToggleSwitch;

/// <summary>
/// The settings panel: a switch for each setting that no other screen sets, saved at once.
/// </summary>
public sealed class GeneralSettingsControl : UserControl
{
    private Settings settings = new Settings();
    private Label titleLabel;
    private Label darkThemeLabel;
    private Label autoUpdateLabel;
    private Label autoNameLabel;
    private BunifuToggleSwitch darkThemeToggle;
    private BunifuToggleSwitch autoUpdateToggle;
    private BunifuToggleSwitch autoNameToggle;

    public GeneralSettingsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the stored values and the texts of the current language.
    /// </summary>
    public void ApplySettingsToView()
    {
        ApplyTheme();
        titleLabel.Text = Localizer2.Get("Settings");
        darkThemeLabel.Text = Localizer2.Get("Dark theme");
        autoUpdateLabel.Text = Localizer2.Get("Automatic updates");
        autoNameLabel.Text = Localizer2.Get("Automatic backup names");
        darkThemeToggle.Value = settings.darkTeme;
        autoUpdateToggle.Value = settings.autoUpdate;
        autoNameToggle.Value = settings.BackAutoName;
    }

    public void ApplyTheme()
    {
        settings.Load();
        Color text = settings.darkTeme ? SystemColors.Control : Color.Black;
        BackColor = settings.darkTeme ? Color.FromArgb(41, 39, 40) : SystemColors.Control;
        titleLabel.ForeColor = text;
        darkThemeLabel.ForeColor = text;
        autoUpdateLabel.ForeColor = text;
        autoNameLabel.ForeColor = text;
    }

    private void DarkThemeToggle_Click(object sender, EventArgs e)
    {
        settings.Load();
        settings.darkTeme = darkThemeToggle.Value;
        settings.Save();
        ApplyTheme();
        if (MainForm2.Instance != null)
            MainForm2.Instance.ApplyLocalizedText();
    }

    private void AutoUpdateToggle_Click(object sender, EventArgs e)
    {
        settings.Load();
        settings.autoUpdate = autoUpdateToggle.Value;
        settings.Save();
    }

    private void AutoNameToggle_Click(object sender, EventArgs e)
    {
        settings.Load();
        settings.BackAutoName = autoNameToggle.Value;
        settings.Save();
    }

    private void InitializeComponent()
    {
        titleLabel = new Label();
        darkThemeLabel = new Label();
        autoUpdateLabel = new Label();
        autoNameLabel = new Label();
        darkThemeToggle = new BunifuToggleSwitch();
        autoUpdateToggle = new BunifuToggleSwitch();
        autoNameToggle = new BunifuToggleSwitch();
        SuspendLayout();
        titleLabel.AutoSize = true;
        titleLabel.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
        titleLabel.Location = new Point(5, 2);
        darkThemeLabel.AutoSize = true;
        darkThemeLabel.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold);
        darkThemeLabel.Location = new Point(60, 40);
        darkThemeToggle.Location = new Point(15, 40);
        darkThemeToggle.Size = new Size(35, 20);
        darkThemeToggle.Cursor = Cursors.Hand;
        darkThemeToggle.Click += DarkThemeToggle_Click;
        autoUpdateLabel.AutoSize = true;
        autoUpdateLabel.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold);
        autoUpdateLabel.Location = new Point(60, 75);
        autoUpdateToggle.Location = new Point(15, 75);
        autoUpdateToggle.Size = new Size(35, 20);
        autoUpdateToggle.Cursor = Cursors.Hand;
        autoUpdateToggle.Click += AutoUpdateToggle_Click;
        autoNameLabel.AutoSize = true;
        autoNameLabel.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold);
        autoNameLabel.Location = new Point(60, 110);
        autoNameToggle.Location = new Point(15, 110);
        autoNameToggle.Size = new Size(35, 20);
        autoNameToggle.Cursor = Cursors.Hand;
        autoNameToggle.Click += AutoNameToggle_Click;
        Controls.Add(titleLabel);
        Controls.Add(darkThemeLabel);
        Controls.Add(darkThemeToggle);
        Controls.Add(autoUpdateLabel);
        Controls.Add(autoUpdateToggle);
        Controls.Add(autoNameLabel);
        Controls.Add(autoNameToggle);
        Size = new Size(755, 511);
        ResumeLayout(false);
        PerformLayout();
    }
}
