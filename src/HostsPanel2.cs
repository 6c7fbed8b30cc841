using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The hosts list: the address and names of each entry of the hosts file.
/// </summary>
public sealed class HostsPanel2 : UserControl
{
    private Settings settings = new Settings();
    private ListView entryList;
    private ColumnHeader addressColumn;
    private ColumnHeader namesColumn;

    public HostsPanel2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Lists the entries of the hosts file, skipping blank lines and comments.
    /// </summary>
    public void RefreshEntries()
    {
        ApplyTheme();
        addressColumn.Text = Localizer2.Get("Address");
        namesColumn.Text = Localizer2.Get("Names");
        entryList.Items.Clear();
        if (!File.Exists(SetupHelper.HostsFile)) return;
        foreach (string line in File.ReadAllLines(SetupHelper.HostsFile))
        {
            string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
                entryList.Items.Add(new ListViewItem(new[] { words[0], string.Join(" ", words.Skip(1)) }));
        }
    }

    /// <summary>
    /// Applies the stored theme.
    /// </summary>
    public void ApplyTheme()
    {
        settings.Load();
        BackColor = settings.darkTeme ? Color.FromArgb(41, 39, 40) : SystemColors.Control;
        entryList.BackColor = BackColor;
        entryList.ForeColor = settings.darkTeme ? SystemColors.Control : Color.Black;
    }

    private void InitializeComponent()
    {
        entryList = new ListView();
        addressColumn = new ColumnHeader();
        namesColumn = new ColumnHeader();
        SuspendLayout();
        addressColumn.Width = 200;
        namesColumn.Width = 500;
        entryList.Columns.AddRange(new[] { addressColumn, namesColumn });
        entryList.Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
        entryList.FullRowSelect = true;
        entryList.Dock = DockStyle.Fill;
        entryList.View = View.Details;
        Controls.Add(entryList);
        Size = new Size(968, 556);
        ResumeLayout(false);
    }
}
