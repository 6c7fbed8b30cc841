/*
 * Holds what is needed to load an external language package: the localization entry, the directory
 * the package file lives in, the loaded package and the AppDomain it is kept in. The full
 * constructor stores the entry and directory and then checks for the package file, so IsFound
 * reflects the disk at construction time. After SetBasePath changes the directory, CheckFileExists
 * must be called again to refresh that flag. The parameterless constructor leaves every field at
 * its default, so IsFound is false and a base path must be set before GetFilePath is used.
 */
using System;
using System.IO;

using HostsClean.Localization;

/// <summary>
///  Provides a class used to define the collection of localized strings and text externally from the compiled application binaries.
/// </summary>
public sealed class LocalizationContext {
    /// <summary>
    /// Indicates whether the Package file exists.
    /// </summary>
    private bool found;
    /// <summary>
    /// Represents the localization entry instance.
    /// </summary>
    private LocalizationEntry entry;
    /// <summary>
    /// Represents the output directory for the localization package/language file.
    /// </summary>
    private string basePath;
    /// <summary>
    /// Represents the singleton for the Language Pack Instance.
    /// </summary>
    private HostsClean.Localization.LocalizationPackage package;
    /// <summary>
    /// Represents the application domain to isolate the pack file.
    /// </summary>
    private System.AppDomain domain;
    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationContext"/>
    /// </summary>
    public LocalizationContext()
    { }
    /// <summary>
    /// Initializes a new instance of the <see cref="LocalizationContext"/> class.
    /// </summary>
    /// <param name="info">:The specified <see cref="HostsClean.Localization.LocalizationInfo"/> describes the common language description instance.</param>
    /// <param name="directory">:The language package/language file output directory.</param>
    public LocalizationContext(HostsClean.Localization.LocalizationInfo info, string directory)
    {
        // The order matters: CheckFileExists builds its path from the base path, so SetBasePath
        // must run before it or the check combines a null directory.
        SetLocalization(info);
        SetBasePath(directory);
        CheckFileExists();
    }
    /// <summary>
    /// Returns the <see cref="LocalizationEntry"/> instance.
    /// </summary>
    public LocalizationEntry GetLocalization()
    {
        return entry;
    }
    /// <summary>
    /// Sets the <see cref="LocalizationEntry"/> instance.
    /// </summary>
    /// <param name="value"></param>
    public void SetLocalization(LocalizationEntry value)
    {
        entry = value;
    }
    /// <summary>
    /// Returns the language package/language file output directory.
    /// </summary>
    public string GetBasePath()
    {
        return basePath;
    }
    /// <summary>
    /// Sets the language package/language file output directory.
    /// </summary>
    /// <param name="value"></param>
    public void SetBasePath(string value)
    {
        basePath = value;
    }
    /// <summary>
    /// Returns the Language Package instance.
    /// </summary>
    public HostsClean.Localization.LocalizationPackage GetPackage()
    {
        return package;
    }
    /// <summary>
    /// Sets the <see cref="HostsClean.Localization.LocalizationPackage"/> instance.
    /// </summary>
    /// <param name="value"></param>
    public void SetPackage(HostsClean.Localization.LocalizationPackage value)
    {
        package = value;
    }
    /// <summary>
    /// Returns the <see cref="AppDomain"/> instance of the specified <see cref="LocalizationContext"/>
    /// </summary>
    public AppDomain GetDomain()
    {
        return domain;
    }
    /// <summary>
    /// Sets the <see cref="AppDomain"/> instance.
    /// </summary>
    /// <param name="value"></param>
    public void SetDomain(AppDomain value)
    {
        domain = value;
    }
    /// <summary>
    /// Returns the full path of the package file.
    /// </summary>
    public string GetFilePath()
    {
        // The file name is fixed, so every context with the same base path points at the same
        // package file; Path.Combine adds a separator only when the base path lacks one and throws
        // when the base path is null.
        return Path.Combine(GetBasePath(), StringLookup.hn(-1379556216));
    }
    /// <summary>
    /// Returns whether the package file was found by the last check.
    /// </summary>
    public bool IsFound()
    {
        return found;
    }
    /// <summary>
    /// Returns whether a Language Package instance is set.
    /// </summary>
    public bool HasPackage()
    {
        // Package presence is tracked apart from file presence: the file can be found while no
        // package is loaded, and this stays false until SetPackage receives a non-null value.
        return GetPackage() != null;
    }
    /// <summary>
    /// Checks whether the package file exists and stores the result.
    /// </summary>
    public bool CheckFileExists()
    {
        // The assignment both caches and returns the result; File.Exists returns false instead of
        // throwing for a missing path or one that cannot be accessed, so an access problem also
        // reads as not found.
        return found = File.Exists(GetFilePath());
    }
}
