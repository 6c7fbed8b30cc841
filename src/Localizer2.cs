using System;
using System.IO;

using HostsClean.Localization;

/// <summary>
/// The program's texts in the chosen language. The packages ship in the localization folder
/// beside the program, one folder a language.
/// </summary>
public static class Localizer2
{
    private static LocalizationContext context;

    public static string PackagesDirectory
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localization"); }
    }

    public static void InitializeManager()
    {
        if (context == null)
            context = new LocalizationContext();
    }

    /// <summary>
    /// Switches to the named language; without its package every key shows as itself.
    /// </summary>
    public static void SetCulture(string name)
    {
        var culture = new LocalizationContext(new LocalizationInfo(name), Path.Combine(PackagesDirectory, name));
        if (culture.IsFound())
            culture.SetPackage(new LocalizationPackage(culture.GetFilePath()));
        context = culture;
    }

    public static LocalizationPackage GetPackage()
    {
        return context == null ? null : context.GetPackage();
    }

    /// <summary>
    /// The text of the key, or the key itself when there is none.
    /// </summary>
    public static string Get(string key)
    {
        LocalizationPackage package = GetPackage();
        return (package == null ? null : package[key]) ?? key;
    }

    /// <summary>
    /// The text of the key with its {0}-style placeholders filled.
    /// </summary>
    public static string GetFormat(string key, object[] args)
    {
        return string.Format(Get(key), args);
    }
}
