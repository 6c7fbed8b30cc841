using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The language panel: lists the languages whose packages ship with the program; choosing one
/// keeps it in the settings and relabels the program.
/// </summary>
public sealed class MainForm : UserControl
{
    private Settings settings = new Settings();

    [Scoped("Text")]
    private Label titleLabel;

    [Scoped("Text")]
    private Label hintLabel;

    private ListBox languageList;

    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Fills the captions from the current package and lists the languages found.
    /// </summary>
    public void Localize()
    {
        var localizer = new Localizer();
        localizer.SetPackage(Localizer2.GetPackage());
        if (localizer.GetPackage() != null)
            localizer.Localize(this);
        settings.Load();
        Color text = settings.darkTeme ? SystemColors.Control : Color.Black;
        BackColor = settings.darkTeme ? Color.FromArgb(41, 39, 40) : SystemColors.Control;
        titleLabel.ForeColor = text;
        hintLabel.ForeColor = text;
        languageList.Items.Clear();
        if (Directory.Exists(Localizer2.PackagesDirectory))
        {
            foreach (string folder in Directory.GetDirectories(Localizer2.PackagesDirectory))
                languageList.Items.Add(Path.GetFileName(folder));
        }
        languageList.SelectedItem = settings.language;
    }

    private void LanguageList_Click(object sender, EventArgs e)
    {
        if (languageList.SelectedItem == null) return;
        settings.Load();
        settings.language = (string)languageList.SelectedItem;
        settings.Save();
        Localizer2.SetCulture(settings.language);
        if (MainForm2.Instance != null)
            MainForm2.Instance.ApplyLocalizedText();
        Localize();
    }

    private void InitializeComponent()
    {
        titleLabel = new Label();
        hintLabel = new Label();
        languageList = new ListBox();
        SuspendLayout();
        titleLabel.AutoSize = true;
        titleLabel.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
        titleLabel.Location = new Point(5, 2);
        hintLabel.AutoSize = true;
        hintLabel.Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
        hintLabel.Location = new Point(5, 28);
        languageList.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold);
        languageList.Location = new Point(8, 54);
        languageList.Size = new Size(274, 120);
        languageList.Click += LanguageList_Click;
        Controls.Add(titleLabel);
        Controls.Add(hintLabel);
        Controls.Add(languageList);
        Size = new Size(968, 556);
        ResumeLayout(false);
        PerformLayout();
    }
}
