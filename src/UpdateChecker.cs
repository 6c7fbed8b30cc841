/*
 * Fetches release information on background threads and keeps the newest release in a static
 * field. StartUpdateCheck starts two threads. One downloads a JSON array of releases from the
 * ReleasesUrl app setting and stores its first entry as a VersionInfo. The other runs
 * UpdateChecker2. The stored release stays null until the version thread finishes, and a network
 * failure stores the current version with empty texts.
 */
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using HostsClean;
using Newtonsoft.Json.Linq;

public sealed class UpdateChecker
{
    /// <summary>
    /// Written by the version thread and read by UI code such as UpdateDialog, so readers may see
    /// null while a check is still running.
    /// </summary>
    private static VersionInfo latestVersion;
    public static VersionInfo GetLatestVersion()
    {
        return latestVersion;
    }
    public static void StartUpdateCheck()
    {
        var versionThread = new Thread(CheckVersion) { Name = "HostsCleanUpdateVersion" };

        Logger.Info("Execute Thread > HostsCleanUpdateVersion");
        versionThread.Start();
        var dataThread = new Thread(UpdateData) { Name = "HostsCleanUpdateData" };
        dataThread.Start();
    }
    private static void UpdateData()
    {
        var checker = new UpdateChecker2();
        try
        {
            checker.CheckForUpdates();
        }
        catch (WebException ex)
        {
            // An unreachable update site ends this check, not the program.
            Logger.Error("can't communicate with the update site", ex);
        }
    }
    private static void CheckVersion()
    {
        // Sets the process-wide TLS protocol before the HTTPS request is made.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        using (var wc = new WebClient()) {
            wc.Headers.Add("user-agent", Program.UserAgent);
            try
            {
                var json = wc.DownloadString(ConfigurationManager.AppSettings["ReleasesUrl"]);
                // Only the first array element is read as the latest release.
                var jObject = JObject.Parse(JArray.Parse(json)[0].ToString());
                latestVersion = new VersionInfo(jObject);
            }
            catch (WebException ex)
            {
                // Stores the running version so later readers get a value instead of null after a
                // failed request.
                latestVersion = new VersionInfo(Program.CurrentVersion, string.Empty, string.Empty);
                Logger.Error("can't communicate with the server try again later :( ", ex);

                // Only protocol errors carry an HTTP response, whose numeric and named status code
                // is printed.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;
                    Console.WriteLine("Status Code : {0} ({1})", (int)response.StatusCode, response.StatusCode);
                }
            }
        }
    }
}
