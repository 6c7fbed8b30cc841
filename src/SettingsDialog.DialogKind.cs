public sealed partial class SettingsDialog
{
    public enum DialogKind
    {
        Question,
        Information,
        Warning,
        Error,
        IOof
    }
}
