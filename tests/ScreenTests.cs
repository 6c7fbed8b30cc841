using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Bunifu.ToggleSwitch;
using Bunifu.UI.WinForms.BunifuButton;
using Xunit;

public class ScreenTests
{
    public ScreenTests()
    {
        Sandbox.Reset();
    }

    [Theory]
    [InlineData("hostsButton", "hostsPanel")]
    [InlineData("hostsListButton", "hostsPanel2")]
    [InlineData("settingsButton", "generalSettingsControl")]
    [InlineData("editorButton", "hostsEditorControl")]
    [InlineData("backupButton", "backupPanel")]
    [InlineData("languageButton", "languagePanel")]
    public void EachMenuButtonShowsItsPanel(string button, string panel)
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, button));
            Assert.Equal(0, main.Controls.GetChildIndex(Ui.Get<Control>(main, panel)));
            Assert.Equal(Ui.Get<Button>(main, button).Top, Ui.Get<Panel>(main, "selectionIndicator").Top);
        });
    }

    [Fact]
    public void TheMenuToggleIsKeptAndTheCloseButtonEndsTheProgram()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<BunifuImageButton>(main, "menuToggleButton"));
            Assert.Equal(51, Ui.Get<Panel>(main, "menuPanel").Width);
            Assert.True(Sandbox.Stored().smallMenu);
            main = Ui.Start();
            Assert.Equal(51, Ui.Get<Panel>(main, "menuPanel").Width);
            Ui.Click(Ui.Get<BunifuImageButton>(main, "menuToggleButton"));
            Assert.Equal(209, Ui.Get<Panel>(main, "menuPanel").Width);
            Ui.Click(Ui.Get<BunifuImageButton>(main, "closeButton"));
            Assert.True(main.IsDisposed);
        });
        Assert.False(Sandbox.Stored().smallMenu);
    }

    [Fact]
    public void TheSettingsSwitchesShowAndSaveTheSettings()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "settingsButton"));
            var panel = Ui.Get<GeneralSettingsControl>(main, "generalSettingsControl");
            var dark = Ui.Get<BunifuToggleSwitch>(panel, "darkThemeToggle");
            Assert.True(dark.Value);
            Assert.False(Ui.Get<BunifuToggleSwitch>(panel, "autoUpdateToggle").Value);
            Assert.True(Ui.Get<BunifuToggleSwitch>(panel, "autoNameToggle").Value);
            Assert.Equal(Color.FromArgb(41, 39, 40), main.BackColor);
            Ui.Click(dark);
            Assert.Equal(SystemColors.Control, main.BackColor);
            Assert.Equal(SystemColors.Control, panel.BackColor);
            Ui.Click(Ui.Get<BunifuToggleSwitch>(panel, "autoUpdateToggle"));
            Ui.Click(Ui.Get<BunifuToggleSwitch>(panel, "autoNameToggle"));
            Ui.Click(Ui.Get<Button>(main, "hostsListButton"));
            Assert.Equal(SystemColors.Control, Ui.Get<HostsPanel2>(main, "hostsPanel2").BackColor);
        });
        Settings settings = Sandbox.Stored();
        Assert.False(settings.darkTeme);
        Assert.True(settings.autoUpdate);
        Assert.False(settings.BackAutoName);
    }

    [Fact]
    public void TheHostsListShowsTheEntriesOfTheHostsFile()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "hostsListButton"));
            var list = Ui.Get<ListView>(Ui.Get<HostsPanel2>(main, "hostsPanel2"), "entryList");
            Assert.Equal(new[] { "127.0.0.1|localhost", "::1|localhost", "0.0.0.0|ads.example tracker.example" },
                list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text));
        });
    }

    [Fact]
    public void TheEditorWritesTheHostsFileOnlyWhenConfirmed()
    {
        File.SetAttributes(Sandbox.HostsFile, FileAttributes.ReadOnly);
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "editorButton"));
            var editor = Ui.Get<HostsEditorControl>(main, "hostsEditorControl");
            var text = Ui.Get<TextBox>(editor, "hostsTextBox");
            Assert.Equal(Sandbox.SampleHosts, text.Text);
            Assert.True(Ui.Get<BunifuToggleSwitch>(editor, "readOnlyToggle").Value);
            var write = Ui.Get<BunifuButton>(editor, "writeButton");

            text.Text = "0.0.0.0 declined.example\n";
            Ui.OnShown<SettingsDialog>(dialog => Ui.Click(Ui.Get<BunifuButton>(dialog, "secondaryButton")));
            Ui.Click(write);
            Assert.Equal(Sandbox.SampleHosts, File.ReadAllText(Sandbox.HostsFile));

            text.Text = "0.0.0.0 written.example\n";
            Ui.Click(Ui.Get<BunifuToggleSwitch>(editor, "readOnlyToggle"));
            string confirm = null;
            Ui.OnShown<SettingsDialog>(dialog =>
            {
                var primary = Ui.Get<BunifuButton>(dialog, "primaryButton");
                confirm = primary.Visible ? primary.ButtonText : null;
                Ui.Click(primary);
            });
            Ui.Click(write);
            Assert.Equal("Apply", confirm);
            Assert.Equal("0.0.0.0 written.example\n", File.ReadAllText(Sandbox.HostsFile));
            Assert.Equal(FileAttributes.Normal, File.GetAttributes(Sandbox.HostsFile) & (FileAttributes.ReadOnly | FileAttributes.Normal));
            Assert.NotNull(Sandbox.Stored().MD5Hosts);
            Assert.Equal(Color.FromArgb(0, 148, 123), Ui.Notification().BackColor);

            text.Text = string.Empty;
            Ui.Click(write);
            Assert.Equal(Color.Red, Ui.Notification().BackColor);
            Assert.Equal("0.0.0.0 written.example\n", File.ReadAllText(Sandbox.HostsFile));
        });
    }

    /// <summary>
    /// Choosing the file is not reached here: the dialog's filter is a hidden string, which the
    /// stand-in gives as digits that no file dialog takes.
    /// </summary>
    [Fact]
    public void AdvancedModeShowsItsButtonsAndAsksBeforeLoadingAFile()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            Ui.Click(Ui.Get<Button>(main, "editorButton"));
            var editor = Ui.Get<HostsEditorControl>(main, "hostsEditorControl");
            var load = Ui.Get<BunifuButton>(editor, "loadFromFileButton");
            Assert.False(load.Visible);
            Ui.Click(Ui.Get<BunifuToggleSwitch>(editor, "advancedToggle"));
            Assert.True(load.Visible && Ui.Get<BunifuButton>(editor, "saveAsButton").Visible && Ui.Get<BunifuButton>(editor, "applyAttributesButton").Visible);
            bool asked = false;
            Ui.OnShown<SettingsDialog>(dialog =>
            {
                asked = Ui.Get<BunifuButton>(dialog, "primaryButton").Visible;
                Ui.Click(Ui.Get<BunifuButton>(dialog, "secondaryButton"));
            });
            Ui.Click(load);
            Assert.True(asked);
        });
        Assert.Equal(Sandbox.SampleHosts, File.ReadAllText(Sandbox.HostsFile));
    }

    [Fact]
    public void TheHostsPanelStoresAndChecksTheSafeCopyChecksum()
    {
        Ui.Run(() =>
        {
            MainForm2 main = Ui.Start();
            var panel = Ui.Get<HostsPanel>(main, "hostsPanel");
            var state = Ui.Get<Label>(panel, "label12");
            Assert.Equal("Path: " + Path.Combine(Sandbox.System, "SafeHosts"), Ui.Get<Label>(panel, "label2").Text);
            Assert.Equal("Unknown", state.Text);
            Ui.Click(Ui.Get<BunifuButton>(panel, "bunifuButton1"));
            Assert.Equal("Up to date", state.Text);
            Assert.Equal("Stored checksum: " + SetupHelper.ComputeFileHash("SafeHosts\\hosts"), Ui.Get<Label>(panel, "label10").Text);
            Assert.Equal("Updated", Ui.Get<Label>(Ui.Notification(), "titleLabel").Text);
            File.AppendAllText("SafeHosts\\hosts", "0.0.0.0 added.example\n");
            Ui.Click(Ui.Get<Button>(main, "hostsButton"));
            Assert.Equal("Not up to date", state.Text);
        });
    }

    [Fact]
    public void NotificationsFadeAndClose()
    {
        Ui.Run(() =>
        {
            var panel = Ui.Get<HostsPanel>(Ui.Start(), "hostsPanel");
            var faded = new NotificationForm(panel, "info", "title", Color.SeaGreen, 0);
            faded.Show();
            Ui.Pump(300);
            Assert.True(faded.Opacity > 0.7);
            var closed = new NotificationForm(panel, "info", "title", Color.Red, 1);
            closed.Show();
            Ui.Click(Ui.Get<BunifuImageButton>(closed, "closeButton"));
            Assert.True(closed.IsDisposed);
            Ui.Pump(5000);
            Assert.True(faded.IsDisposed);
        });
    }
}
