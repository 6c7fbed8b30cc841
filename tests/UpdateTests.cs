using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Bunifu.UI.WinForms.BunifuButton;
using Ionic.Zip;
using Xunit;

public class UpdateTests : IDisposable
{
    public UpdateTests()
    {
        var settings = Sandbox.Reset();
        settings.autoUpdate = true;
        settings.Save();
    }

    public void Dispose()
    {
        Sandbox.WaitForUpdateChecks();
    }

    private static HostsClean.VersionInfo Check()
    {
        UpdateChecker.StartUpdateCheck();
        Sandbox.WaitFor(() => UpdateChecker.GetLatestVersion() != null);
        return UpdateChecker.GetLatestVersion();
    }

    private static bool Offered()
    {
        bool offered = false;
        Ui.Run(() =>
        {
            Ui.OnShown<UpdateDialog>(dialog => { offered = true; dialog.Close(); });
            Ui.Start();
        });
        return offered;
    }

    [Fact]
    public void ANewerReleaseIsOfferedUntilItIsSkipped()
    {
        Sandbox.StartReleases("v2.0.0");
        Check();
        string[] shown = null;
        Ui.Run(() =>
        {
            Ui.OnShown<UpdateDialog>(dialog =>
            {
                shown = new[] { Ui.Get<Label>(dialog, "currentVersionLabel").Text, Ui.Get<Label>(dialog, "newVersionLabel").Text, Ui.Get<TextBox>(dialog, "descriptionBox").Text };
                Ui.Click(Ui.Get<BunifuButton>(dialog, "skipVersionButton"));
            });
            Ui.Start();
        });
        Assert.Equal(new[] { "Current version: 1.0", "New version: v2.0.0", "Notes of v2.0.0" }, shown);
        Assert.Equal("v2.0.0", Sandbox.Stored().SkipVersions);
        Assert.False(Offered());

        Sandbox.StartReleases("v2.1");
        typeof(UpdateChecker).GetField("latestVersion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        Check();
        Assert.True(Offered());
    }

    [Fact]
    public void UpdateStartsUpdateExeWithTheQuotedVersionOrSaysItIsMissing()
    {
        Sandbox.StartReleases("v2.0 beta");
        Check();
        string missing = null;
        Ui.Run(() =>
        {
            var dialog = new UpdateDialog();
            dialog.Show();
            Ui.OnShown<SettingsDialog>(notFound =>
            {
                missing = notFound.Text;
                Ui.Click(Ui.Get<BunifuButton>(notFound, "thirdButton"));
            });
            Ui.Click(Ui.Get<BunifuButton>(dialog, "updateButton"));
            Assert.True(dialog.IsDisposed);
        });
        Assert.Equal("Not Found", missing);

        File.WriteAllText("Update.exe", "#!/bin/sh\necho \"$#:$1\" > update-args.txt\n");
        Process.Start("chmod", "+x Update.exe").WaitForExit();
        Ui.Run(() =>
        {
            var dialog = new UpdateDialog();
            dialog.Show();
            Ui.Click(Ui.Get<BunifuButton>(dialog, "updateButton"));
            Assert.True(dialog.IsDisposed);
            dialog = new UpdateDialog();
            dialog.Show();
            Ui.Click(Ui.Get<BunifuImageButton>(dialog, "closeButton"));
            Assert.True(dialog.IsDisposed);
        });
        Sandbox.WaitFor(() => File.Exists("update-args.txt") && File.ReadAllText("update-args.txt").Length > 0);
        Assert.Equal("1:v2.0 beta\n", File.ReadAllText("update-args.txt"));
    }

    [Fact]
    public void UnreachableUpdateServersRecordTheCurrentVersion()
    {
        Sandbox.StopReleases();
        byte[] version;
        Sandbox.Site.Files.TryRemove("temp/latestVersion.txt", out version);
        HostsClean.VersionInfo latest;
        try
        {
            latest = Check();
            Sandbox.WaitForUpdateChecks();
        }
        finally
        {
            Sandbox.Site.Files["temp/latestVersion.txt"] = version;
        }
        Assert.Equal(0, latest.version.CompareTo(Program.CurrentVersion));
        Assert.Equal(string.Empty, latest.newVersion);
        Assert.False(Offered());
    }

    [Fact]
    public void AClientNewerThanTheSiteVersionIsNotUpdated()
    {
        // A client of version 13.0.3.27908 is newer than the site's 2.0.0.0, though it sorts before it as text.
        File.Copy(typeof(Newtonsoft.Json.JsonConvert).Assembly.Location, "HostsClean.exe");
        int asked = FileServer.Asked.GetOrAdd("latestVersion.txt", 0);
        new UpdateChecker2().CheckForUpdates();
        Assert.Equal(asked, FileServer.Asked.GetOrAdd("latestVersion.txt", 0));
        Assert.True(File.Exists("HostsClean.exe"));
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, false)]
    [InlineData(true, true)]
    [InlineData(false, true)]
    public void TheClientPackageIsUnpackedOnlyWhenItsChecksumMatches(bool matches, bool installed)
    {
        // An installed client of version 1.0.0.0, older than the site's 2.0.0.0, is replaced only by a package that passes the check.
        if (installed) File.Copy(typeof(Program).Assembly.Location, "HostsClean.exe");
        var package = new MemoryStream();
        using (var zip = new ZipFile())
        {
            zip.AddEntry("client.example", "new client");
            zip.Save(package);
        }
        byte[] bytes = package.ToArray();
        Sandbox.Site.Files["HostsClean-2.0.0.0.zip"] = bytes;
        Sandbox.Site.Files["latestVersion.txt"] = Encoding.ASCII.GetBytes(string.Concat(SHA256.Create().ComputeHash(bytes).Select(b => b.ToString("x2"))));
        // The client checks the file that this hidden name gives, beside the working folder.
        string checkedFile = Directory.GetCurrentDirectory() + "-1379559550";
        if (matches) File.WriteAllBytes(checkedFile, bytes);
        try
        {
            UpdateChecker.StartUpdateCheck();
            Sandbox.WaitForUpdateChecks();
        }
        finally
        {
            File.Delete(checkedFile);
        }
        Assert.Equal(matches, File.Exists("client.example"));
        Assert.Equal(installed && !matches, File.Exists("HostsClean.exe"));
    }
}
