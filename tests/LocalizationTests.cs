using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bunifu.UI.WinForms.BunifuButton;
using HostsClean.Localization;
using Xunit;

[Scoped("Caption")]
[Scoped("Absent")]
public class LocalizerSample
{
    public string Caption;

    [Option(null)]
    public string Derived;

    [Option("explicit key")]
    public string Keyed;

    [Option("ignored key", true)]
    public string TranslateAll { get; set; }

    [Option(7)]
    public string Numbered;

    [Option("no text")]
    public string Missing;

    [Scoped("Text")]
    public Label Title = new Label();
}

public class LocalizationTests
{
    public LocalizationTests()
    {
        Sandbox.Reset();
    }

    [Fact]
    public void CaptionsAndFormattedTextsFollowTheChosenLanguage()
    {
        var settings = Sandbox.Stored();
        settings.language = "简体中文";
        settings.Save();
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            var hostsPanel = Ui.Get<HostsPanel>(main, "hostsPanel");
            Assert.Equal("安全副本", Ui.Get<Label>(hostsPanel, "label1").Text);
            Assert.Equal("路径：" + Path.Combine(Sandbox.System, "SafeHosts"), Ui.Get<Label>(hostsPanel, "label2").Text);
            Ui.Click(Ui.Get<Button>(main, "backupButton"));
            var backupPanel = Ui.Get<BackupPanel>(main, "backupPanel");
            Assert.Equal("应用备份", Ui.Get<BunifuButton>(backupPanel, "BackupApply").ButtonText);
        });
    }

    [Fact]
    public void TheLanguagePanelSwitchesTheProgramAndKeepsTheChoice()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "languageButton"));
            var panel = Ui.Get<MainForm>(main, "languagePanel");
            var list = Ui.Get<ListBox>(panel, "languageList");
            Assert.Equal(new[] { "简体中文", "英语" }, list.Items.Cast<string>().OrderBy(s => s).ToArray());
            Assert.Equal("Language", Ui.Get<Label>(panel, "titleLabel").Text);
            list.SelectedItem = "简体中文";
            Ui.Click(list);
            Assert.Equal("语言", Ui.Get<Label>(panel, "titleLabel").Text);
            Ui.Click(Ui.Get<Button>(main, "hostsButton"));
            Assert.Equal("安全副本", Ui.Get<Label>(Ui.Get<HostsPanel>(main, "hostsPanel"), "label1").Text);
        });
        Assert.Equal("简体中文", Sandbox.Stored().language);
        Localizer2.SetCulture("英语");
        Ui.Run(() => Ui.Start());
        Assert.Equal("应用", Localizer2.Get("Apply"));
    }

    [Fact]
    public void AMissingTextShowsItsKey()
    {
        Assert.Equal("no such text", Localizer2.Get("no such text"));
        Assert.Equal("Backup Created: today", Localizer2.GetFormat("Backup Created: {0}", new object[] { "today" }));
        Localizer2.SetCulture("Klingon");
        Assert.Null(Localizer2.GetPackage());
        Assert.Equal("Apply", Localizer2.Get("Apply"));
        Assert.Equal("Updated: now", Localizer2.GetFormat("Updated: {0}", new object[] { "now" }));
    }

    [Fact]
    public void TheAttributeLocalizerDerivesKeysFromTypeAndMemberNames()
    {
        string path = Path.Combine(Sandbox.Root, "sample-package.json");
        File.WriteAllText(path, "{ \"LocalizerSample-Caption\": \"class scope\", \"LocalizerSample-Derived\": \"derived\", " +
            "\"explicit key\": \"keyed\", \"LocalizerSample-TranslateAll\": \"all\", \"7\": \"numbered\", " +
            "\"LocalizerSample-Title.Text\": \"member scope\", \"LocalizerSample-Absent\": \"never used\" }");
        var localizer = new Localizer();
        localizer.SetPackage(new LocalizationPackage(path));
        localizer.SetFallbackText("fallback");
        var sample = new LocalizerSample();
        localizer.Localize(sample);
        Assert.Equal("class scope", sample.Caption);
        Assert.Equal("derived", sample.Derived);
        Assert.Equal("keyed", sample.Keyed);
        Assert.Equal("all", sample.TranslateAll);
        Assert.Equal("numbered", sample.Numbered);
        Assert.Equal("fallback", sample.Missing);
        Assert.Equal("member scope", sample.Title.Text);
    }
}
