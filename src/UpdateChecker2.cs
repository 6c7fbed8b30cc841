/*
 * Updates the installed client from a download site named in the application settings.
 * CheckForUpdates reads the latest version and compares it with the file version of the local
 * executable; when the local one is older or absent, it stops a running instance, fetches the
 * expected checksum and starts an asynchronous download of the package. The completion handler
 * compares a locally computed hash with that checksum and, on a match, replaces the installation
 * by extracting the package, deleting the package file either way. The onlineChecksum field
 * carries the checksum from the check to the handler.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Ionic.Zip;

/// <summary>
/// Provides the client update check.
/// </summary>
public sealed class UpdateChecker2 {

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateChecker2"/> class.
    /// </summary>
    public UpdateChecker2() {
    }
    //在线下载目录的地址，取自设置 UpdateSite。
    private static readonly string updateSite = ConfigurationManager.AppSettings["UpdateSite"];
    //从在线下载目录获取的客户端最新版本信息。
    private string onlineChecksum;
    //存储本地文件校验值的字符串变量。
    private string localChecksum;

    /// <summary>
    /// Checks for and downloads a client update.
    /// </summary>
    public void CheckForUpdates()
    {
        // One WebClient serves every request; the string downloads are synchronous and finish
        // before the file download starts. Relative paths are appended directly to the site
        // address, so the configured value must end with a slash.
        WebClient versionClient = new WebClient();
        //存储最新客户端版本信息的字符串变量。整体形式例如：1.0.0.2
        String latestVersion = versionClient.DownloadString(updateSite + "temp/latestVersion.txt");
        Logger.Write("latestVersion=" + latestVersion);

        if (File.Exists("HostsClean.exe"))
        {
            //存储主客户端本机可执行文件的FileVersionInfo对象。
            FileVersionInfo exeFileVersionInfo = FileVersionInfo.GetVersionInfo("HostsClean.exe");
            Logger.Write("app.FileVersion=" + exeFileVersionInfo.FileVersion + "\t" + "latestVersion=" + latestVersion);
            Logger.Write("app.FileVersion.CompareTo(latestVersion)=" + new HostsClean.Versions(exeFileVersionInfo.FileVersion).CompareTo(new HostsClean.Versions(latestVersion)));

            // The download starts only when the comparison returns exactly -1; an equal or newer
            // local version leaves everything unchanged.
            if (new HostsClean.Versions(exeFileVersionInfo.FileVersion).CompareTo(new HostsClean.Versions(latestVersion)) == -1)
            {
                int i = 0;
                //检测客户端相关进程，未关闭则杀死相关进程。
                Process[] procSetup = System.Diagnostics.Process.GetProcessesByName("HostsClean");
                // Only the first matching process is killed, and the half-second pause gives it
                // time to exit and release its files before they are replaced.
                if (procSetup.Length != 0)
                {
                    Logger.Write("procSetup=HostsClean");
                    Console.WriteLine(procSetup[0].ProcessName);
                    Console.WriteLine(StringLookup.hn(-1379560173) + ++i + StringLookup.hn(-1379556996));
                    procSetup[0].Kill();
                    Thread.Sleep(500);
                }


                Logger.Write("开始下载1。");
                //获取客户端在线下载目录下存储的客户端最新版本信息。
                onlineChecksum = versionClient.DownloadString(updateSite + "latestVersion.txt");
                Logger.Write("开始下载。");
                //分配客户端压缩包的下载完成后的触发事件。
                versionClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Client_DownloadFileCompleted);
                //下载客户端压缩包。
                versionClient.DownloadFileAsync(new Uri(updateSite + "HostsClean-2.0.0.0.zip"), "HostsClean-2.0.0.0.zip");
                Logger.Write("开始下载2。");
            }
        }
        else
        {

            // With no local executable the version comparison is skipped and the same
            // stop-and-download path runs unconditionally.
            Process[] procSetup = System.Diagnostics.Process.GetProcessesByName("HostsClean");
            if (procSetup.Length != 0)
            {
                Logger.Write("procSetup=HostsClean");
                Console.WriteLine(procSetup[0].ProcessName);
                procSetup[0].Kill();
                Thread.Sleep(500);
            }

            Logger.Write("开始下载1。");
            onlineChecksum = versionClient.DownloadString(updateSite + "latestVersion.txt");
            Logger.Write("开始下载。");
            versionClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Client_DownloadFileCompleted);
            versionClient.DownloadFileAsync(new Uri(updateSite + "HostsClean-2.0.0.0.zip"), "HostsClean-2.0.0.0.zip");
            Logger.Write("开始下载2。");
        }

    }
    //客户端压缩包下载完成后执行。
    private void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
    {
        Logger.Write("解压1。");
        //计算客户端本机安装目录下文件的校验值，用于与在线获取的版本信息比较。
        localChecksum = SetupHelper.ComputeFileHash(Directory.GetCurrentDirectory() + StringLookup.hn(-1379559550));

        Logger.Write("解压3。");
        Logger.Write("Output ParameterOutput\n本地最新客户端版本号：" + onlineChecksum + "\n本地局部客户端获取的客户端版本号：" + localChecksum);
        //如果下载成功，且本地校验值与在线获取的版本信息相同，则解压压缩包。
        if (e.Error == null && !e.Cancelled && SetupHelper.EqualsIgnoreCase(localChecksum, onlineChecksum))
        {
            Logger.Write("解压4。");
            //旧客户端只在压缩包通过校验后才删除，下载或校验失败时保留原有安装。
            if (File.Exists("HostsClean.exe"))
            {
                //删除主客户端本机可执行文件。
                File.Delete("HostsClean.exe");

                //如果客户端本机安装目录下的localization子目录存在，则删除。
                if (Directory.Exists(Directory.GetCurrentDirectory() + @"\localization"))
                    //删除该文件夹及该文件夹下的所有文件
                    Directory.Delete(Directory.GetCurrentDirectory() + @"\localization", true);
            }
            // Extraction overwrites existing files silently; files absent from the package remain,
            // apart from the executable and localization folder deleted above.
            using (ZipFile installZip = ZipFile.Read("HostsClean-2.0.0.0.zip"))
            {
                foreach (ZipEntry entry in installZip)
                {
                    //将ZIP包中的所有文件解压到客户端本机安装目录下。
                    entry.Extract(System.IO.Directory.GetCurrentDirectory(), ExtractExistingFileAction.OverwriteSilently);
                }
            }

            Logger.Write("解压5。");
            //删除压缩包文件。
            File.Delete("HostsClean-2.0.0.0.zip");
            Logger.Write("解压6。");
        }
        else
        {
            // On failure, cancellation or a checksum mismatch the existing installation stays
            // untouched; File.Delete does not throw when the package file is absent.
            Logger.Write("解压2。");
            Logger.Write("解压6。");
            //删除压缩包文件。
            File.Delete("HostsClean-2.0.0.0.zip");
        }
    }
}
