using System.Windows.Forms;

/// <summary>
/// The scan panel. Its menu button is hidden, so it holds nothing yet.
/// </summary>
public sealed class ScanForm : UserControl
{
}
