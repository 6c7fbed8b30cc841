using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Bunifu.UI.WinForms.BunifuButton;
using HostsClean;
using Xunit;

public class CoreTests : IDisposable
{
    public CoreTests()
    {
        Sandbox.Reset();
    }

    public void Dispose()
    {
        Sandbox.WaitForUpdateChecks();
    }

    private static void RunProgram(string culture, Action<SettingsDialog> onWarning)
    {
        Ui.Run(() =>
        {
            CultureInfo machine = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Ui.OnShown(onWarning);
            Ui.OnShown<MainForm2>(main => main.Close());
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = machine;
            }
        });
    }

    [Theory]
    [InlineData("zh-CN", "简体中文", "警告")]
    [InlineData("en-US", "英语", "Warning")]
    public void FirstStartFollowsTheMachineLanguageAndWarns(string culture, string language, string warningTitle)
    {
        File.Delete(Path.Combine(Sandbox.Data, "settings.json"));
        string shownTitle = null;
        RunProgram(culture, dialog =>
        {
            shownTitle = dialog.Text;
            Ui.Click(Ui.Get<BunifuButton>(dialog, "thirdButton"));
        });
        Assert.True(new Settings().Exists());
        Assert.Equal(language, Sandbox.Stored().language);
        Assert.Equal(warningTitle, shownTitle);
        Assert.True(Sandbox.Stored().warning);
    }

    [Theory]
    [InlineData("dontShowCheckBox", false)]
    [InlineData("dontShowLabel", false)]
    [InlineData(null, true)]
    public void TheWarningIsDroppedOnlyWhenTicked(string tick, bool warnAgain)
    {
        var settings = Sandbox.Stored();
        settings.warning = true;
        settings.Save();
        Ui.Run(() =>
        {
            Ui.OnShown<SettingsDialog>(dialog =>
            {
                if (tick != null) Ui.Click(Ui.Get<object>(dialog, tick));
                Ui.Click(Ui.Get<BunifuButton>(dialog, "thirdButton"));
            });
            new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.Warning).SetTitleText("t").SetMessageText("m").ShowDialogBox();
        });
        Assert.Equal(warnAgain, Sandbox.Stored().warning);
    }

    [Fact]
    public void NoWarningOnceDropped()
    {
        bool warned = false;
        RunProgram("en-US", dialog => { warned = true; dialog.Close(); });
        Assert.False(warned);
    }

    [Fact]
    public void TheStartIsLoggedToTheFileAndTheConsole()
    {
        var console = new StringWriter();
        TextWriter original = Console.Out;
        Console.SetOut(console);
        try
        {
            RunProgram("en-US", dialog => dialog.Close());
            Logger.Error("failed " + GetHashCode(), new InvalidOperationException());
        }
        finally
        {
            Console.SetOut(original);
        }
        foreach (string line in new[] { "--[Write]程序开始", "--[Write]语言：英语文件。", "--[Write]初始化完成！", "--[Error]failed " + GetHashCode() })
        {
            Assert.Contains(line + "|", Sandbox.Log());
            Assert.Contains(line + Environment.NewLine, console.ToString());
        }

        // A log file that cannot be opened (here a folder stands at its path) takes the lines without an error.
        string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Sandbox.Root, "unwritable"));
        try
        {
            Directory.CreateDirectory(Program.GetDataDirectory() + "Backups/Backups.md5");
            LogTarget unopened = new FileLogger();
            unopened.Log(LogSource.Write, "not in a file");
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
        }
    }

    [Fact]
    public void MessageFormatterCallsItsModules()
    {
        var modules = new Hashtable
        {
            { "upper", new MethodInvoker(args => ((string)args[0]).ToUpperInvariant()) },
            { "twice", new MethodInvoker(args => 2 * (int)args[0]) },
            { "none", new MethodInvoker(args => args == null ? "no options" : "options") },
        };
        IFormatter formatter = new MessageFormatter(modules);
        Assert.Equal("100% hosts WORLD and ABC", formatter.Format("100%% hosts %upper(%0)% and %upper(\"abc\")%", "world"));
        Assert.Equal("world, 24 and no options", formatter.Format("%0%, %twice(12)% and %none%", "world"));
        Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => formatter.Format("%lower(%0)%", "x"));
    }

    [Fact]
    public void AesTextOpensOnlyWithItsKey()
    {
        string secret = AesHelper.Encrypt("0.0.0.0 ads.example", "key one");
        Assert.Equal("0.0.0.0 ads.example", AesHelper.Decrypt(secret, "key one"));
        Assert.Null(AesHelper.Decrypt(secret, "key two"));
        Assert.Null(AesHelper.Decrypt("not base64!", "key one"));
        Assert.Null(AesHelper.Decrypt(null, "key one"));
    }

    [Fact]
    public void VersionsCompareByNumber()
    {
        Assert.Equal("1.0", Program.CurrentVersion.ToString());
        Assert.True(new Versions("v1.10").CompareTo(new Versions("v1.9")) > 0);
        Assert.True(new Versions("v2.0.0").CompareTo(Program.CurrentVersion) > 0);
        Assert.Equal(0, new Versions("v1").CompareTo(Program.CurrentVersion));
    }

    [Fact]
    public void FileHashIsSha256AndEmptyForAMissingFile()
    {
        File.WriteAllText("abc.txt", "abc");
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", SetupHelper.ComputeFileHash("abc.txt"));
        Assert.Equal(string.Empty, SetupHelper.ComputeFileHash("missing.txt"));
    }
}
