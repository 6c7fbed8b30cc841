using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks the name of a new backup.
/// </summary>
public sealed class PasswordPrompt : Form
{
    private Label promptLabel;
    private TextBox nameBox;
    private Button okButton;
    private Button cancelButton;

    public PasswordPrompt()
    {
        InitializeComponent();
        Text = Localizer2.Get("Backup name");
        promptLabel.Text = Localizer2.Get("Backup name");
        okButton.Text = Localizer2.Get("OK");
        cancelButton.Text = Localizer2.Get("Cancel");
    }

    /// <summary>
    /// True once OK closed the dialog.
    /// </summary>
    public bool Accepted { get; private set; }

    public string Password
    {
        get { return nameBox.Text; }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Accepted = true;
        Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        promptLabel = new Label();
        nameBox = new TextBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        promptLabel.AutoSize = true;
        promptLabel.Location = new Point(12, 12);
        nameBox.Location = new Point(12, 36);
        nameBox.Size = new Size(290, 20);
        okButton.Location = new Point(146, 68);
        okButton.Size = new Size(75, 25);
        okButton.Click += OkButton_Click;
        cancelButton.Location = new Point(227, 68);
        cancelButton.Size = new Size(75, 25);
        cancelButton.Click += CancelButton_Click;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(314, 105);
        Controls.Add(promptLabel);
        Controls.Add(nameBox);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ResumeLayout(false);
        PerformLayout();
    }
}
