using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One data folder and one working folder (the system folder stand-in) for the whole run, put back
/// to a sample hosts file and quiet settings before each test; the two update servers run on
/// 127.0.0.1 as the tests' App.config names them.
/// </summary>
public static class Sandbox
{
    public const string SampleHosts = "127.0.0.1 localhost\n# a comment\n::1 localhost\n0.0.0.0 ads.example tracker.example # blocked\n";
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "hostsclean-tests-" + Guid.NewGuid().ToString("N"));
    public static readonly string System = Path.Combine(Root, "system");
    public static readonly FileServer Site;
    public static FileServer Releases;

    static Sandbox()
    {
        Directory.CreateDirectory(System);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "appdata"));
        // Mono's file dialogs open on the desktop folder and stop at a message box where it is missing.
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Root);
        Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/asound.conf")));
        Environment.CurrentDirectory = System;
        Site = new FileServer("http://127.0.0.1:18432/");
        Site.Files["temp/latestVersion.txt"] = Encoding.ASCII.GetBytes("2.0.0.0");
        Site.Files["latestVersion.txt"] = Encoding.ASCII.GetBytes("no package here");
        StartReleases("v1.0");
    }

    public static string Data
    {
        get { return Program.GetDataDirectory(); }
    }

    public static string HostsFile
    {
        get { return Path.Combine(System, "-1379551948"); }
    }

    public static void StartReleases(string tag)
    {
        if (Releases == null) Releases = new FileServer("http://127.0.0.1:18431/");
        Releases.Files["releases"] = Encoding.UTF8.GetBytes("[{\"tag_name\":\"" + tag + "\",\"body\":\"ja`Notes of " + tag + "\"}]");
    }

    public static void StopReleases()
    {
        if (Releases != null) Releases.Dispose();
        Releases = null;
    }

    /// <summary>
    /// Empties the data folder (but for the open log), writes the sample hosts file (one file under
    /// each name the code opens it by) and the safe copy, and saves settings with the warning and the
    /// update check off.
    /// </summary>
    public static Settings Reset()
    {
        string appData = Path.GetDirectoryName(Data);
        foreach (string file in Directory.GetFiles(appData)) File.Delete(file);
        foreach (string dir in Directory.GetDirectories(appData).Where(d => d != Data && d != Data + "Backups"))
            Directory.Delete(dir, true);
        foreach (string file in Directory.GetFiles(Data)) File.Delete(file);
        foreach (string dir in Directory.GetDirectories(Data)) Directory.Delete(dir, true);
        if (Directory.Exists(Data + "Backups"))
            foreach (string file in Directory.GetFiles(Data + "Backups").Where(f => !f.EndsWith("Backups.md5")))
                File.Delete(file);
        foreach (string file in Directory.GetFiles(System)) { File.SetAttributes(file, FileAttributes.Normal); File.Delete(file); }
        foreach (string dir in Directory.GetDirectories(System)) Directory.Delete(dir, true);
        // The code's three names of the hosts file name one file on Windows: here, hard links of one copy.
        File.WriteAllText(HostsFile, SampleHosts);
        Directory.CreateDirectory(Path.Combine(System, "drivers/etc"));
        Assert.Equal(0, link(HostsFile, Path.Combine(System, "drivers/etc/hosts")));
        Assert.Equal(0, link(HostsFile, Path.Combine(System, "drivers\\etc\\hosts")));
        foreach (string path in new[] { "SafeHosts/hosts", "SafeHosts\\hosts" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(System, path)));
            File.WriteAllText(Path.Combine(System, path), SampleHosts);
        }
        typeof(UpdateChecker).GetField("latestVersion", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        StartReleases("v1.0");
        Localizer2.SetCulture("英语");
        var settings = new Settings { warning = false, autoUpdate = false };
        settings.Save();
        return settings;
    }

    [DllImport("libc")]
    private static extern int link(string existing, string name);

    /// <summary>
    /// Waits until every update check started so far (each logs "Execute Thread >
    /// HostsCleanUpdateVersion") has ended: its version check has asked the releases server or
    /// failed to reach it, its package download has ended ("解压6。") or it failed to reach the
    /// update site, its package is deleted, and no thread of the checks (named HostsCleanUpdat...,
    /// as Linux shortens the names) is left.
    /// </summary>
    public static void WaitForUpdateChecks()
    {
        WaitFor(() =>
        {
            string log = File.Exists(Data + "Backups/Backups.md5") ? Log() : string.Empty;
            Func<string, int> count = text => Regex.Matches(log, Regex.Escape(text)).Count;
            int started = count("Execute Thread > HostsCleanUpdateVersion"), asked;
            FileServer.Asked.TryGetValue("releases", out asked);
            return asked + count("can't communicate with the server") == started
                && count("解压6。") + count("can't communicate with the update site") == started
                && !File.Exists(Path.Combine(System, "HostsClean-2.0.0.0.zip")) && !UpdateThreadsRunning();
        });
    }

    private static bool UpdateThreadsRunning()
    {
        foreach (string task in Directory.GetDirectories("/proc/self/task"))
        {
            try
            {
                if (File.ReadAllText(task + "/comm").StartsWith("HostsCleanUpdat")) return true;
            }
            catch (IOException)
            {
                // The thread ended meanwhile.
            }
        }
        return false;
    }

    public static Settings Stored()
    {
        var settings = new Settings();
        settings.Load();
        return settings;
    }

    /// <summary>
    /// Waits until the condition holds, failing after ten seconds.
    /// </summary>
    public static void WaitFor(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
            Thread.Sleep(50);
        }
    }

    public static string Log()
    {
        using (var stream = new FileStream(Data + "Backups/Backups.md5", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var reader = new StreamReader(stream))
            return reader.ReadToEnd();
    }
}

/// <summary>
/// Runs the forms on one thread of their own, clicks their controls and answers the dialogs they open.
/// </summary>
public static class Ui
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    private static readonly List<Timer> answers = new List<Timer>();

    static Ui()
    {
        var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { action(); }
            catch (Exception e) { error = e; }
            finally
            {
                answers.ForEach(t => t.Dispose());
                answers.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                done.Set();
            }
        });
        Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "the forms did not finish");
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// Answers the next visible form of type T once it is shown.
    /// </summary>
    public static void OnShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
    {
        var timer = new Timer { Interval = 50 };
        answers.Add(timer);
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            if (form == null) return;
            timer.Stop();
            answer(form);
        };
        timer.Start();
    }

    /// <summary>
    /// Picks the file in the open or save dialog that comes next.
    /// </summary>
    public static void ChooseFile(string path)
    {
        OnShown<Form>(form =>
        {
            var controls = All(form).ToList();
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }, form => form.GetType().Name == "DialogForm");
    }

    public static void Pump(int milliseconds)
    {
        var clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static void Click(object control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static NotificationForm Notification()
    {
        return Application.OpenForms.OfType<NotificationForm>().LastOrDefault();
    }

    public static MainForm2 Start()
    {
        var main = new MainForm2();
        main.Show();
        return main;
    }

    private static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandchild in All(child)) yield return grandchild;
        }
    }
}

/// <summary>
/// Serves fixed bytes by path on 127.0.0.1, counting the requests of each path over all servers.
/// </summary>
public sealed class FileServer : IDisposable
{
    public static readonly ConcurrentDictionary<string, int> Asked = new ConcurrentDictionary<string, int>();
    private readonly HttpListener listener = new HttpListener();
    public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();

    public FileServer(string prefix)
    {
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                byte[] body;
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                Asked.AddOrUpdate(path, 1, (key, asked) => asked + 1);
                context.Response.StatusCode = Files.TryGetValue(path, out body) ? 200 : 404;
                if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        listener.Close();
    }
}
