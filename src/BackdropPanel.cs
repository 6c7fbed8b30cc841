using System.Windows.Forms;

/// <summary>
/// The panel behind the others; nothing brings it to the front.
/// </summary>
public sealed class BackdropPanel : UserControl
{
}
