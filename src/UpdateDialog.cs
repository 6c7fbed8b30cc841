/*
 * Shows a borderless dialog that compares the running version with the cached latest release. It
 * offers to start an updater, to close, or to remember the release as skipped. The constructor
 * builds the controls and initializes Localizer2. It then applies a dark or light palette from
 * Settings and fills the texts from UpdateChecker's release. Update runs Update.exe from the
 * working directory with the quoted version, Skip closes, and Skip this version saves the version
 * into settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;
using Bunifu.Framework.UI;
using HostsClean;

public sealed class UpdateDialog : Form
{
    private static readonly Encoding cp1251 = Encoding.GetEncoding(1251);
    private static readonly Encoding utf8 = Encoding.UTF8;

    /// <summary>
    /// Loaded once for the theme and loaded again just before saving a skipped version.
    /// </summary>
    private Settings settings = new Settings();

    private VersionInfo versionInfo;
    /// <summary>
    /// Remembered so the skip button saves exactly the version that was shown.
    /// </summary>
    private string newVersion;

    private System.ComponentModel.IContainer components;
    private Label titleLabel;
    private Label currentVersionLabel;
    private Label newVersionLabel;
    private TextBox descriptionBox;
    private Label whatsNewLabel;
    private BunifuImageButton closeButton;
    private BunifuElipse elipse;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton updateButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton skipButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton skipVersionButton;

    public UpdateDialog()
    {
        InitializeComponent();
        Localizer2.InitializeManager();
        this.ApplyTheme();
        PopulateDetails();
    }

    /// <summary>
    /// The designer defaults are already dark, so dark mode recolors only some controls, while
    /// light mode also restyles the description box and whatsNewLabel.
    /// </summary>
    private void ApplyTheme()
    {
        this.settings.Load();
        if (this.settings.darkTeme == true)
        {
            this.BackColor = Color.FromArgb(41, 39, 40);
            this.closeButton.BackColor = Color.FromArgb(41, 39, 40);
            this.titleLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.currentVersionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.newVersionLabel.ForeColor = System.Drawing.SystemColors.Control;
        }
        else
        {
            this.BackColor = SystemColors.Control;
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.titleLabel.ForeColor = Color.FromArgb(41, 39, 40);
            this.currentVersionLabel.ForeColor = Color.FromArgb(41, 39, 40);
            this.newVersionLabel.ForeColor = Color.FromArgb(41, 39, 40);
            this.whatsNewLabel.ForeColor = Color.FromArgb(41, 39, 40);
            this.descriptionBox.BackColor = System.Drawing.SystemColors.Control;
            this.descriptionBox.ForeColor = Color.FromArgb(41, 39, 40);
        }
    }
    /// <summary>
    /// Turns the string back into code page 1251 bytes and reads them as UTF-8, restoring text
    /// whose UTF-8 bytes had been read as 1251; characters missing from 1251 become '?' first.
    /// </summary>
    private static string Recode(string s)
    {
        return utf8.GetString(cp1251.GetBytes(s));
    }
    /// <summary>
    /// When nothing is cached, this starts a background check and goes on without waiting for its
    /// result.
    /// </summary>
    public void PopulateDetails()
    {
        versionInfo = UpdateChecker.GetLatestVersion();
        if (versionInfo == null)
        {
            UpdateChecker.StartUpdateCheck();
        }
        else
        {
            versionInfo = UpdateChecker.GetLatestVersion();
        }
        titleLabel.Text = Localizer2.Get("Title");
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        titleLabel.AutoSize = false;
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // Puts the label's right edge at the middle of the form, using its width before the new
        // text: a 447-wide form and a 112-wide label give x = 223 - 112 = 111.
        currentVersionLabel.Location = new Point(this.Width / 2 - currentVersionLabel.Width, currentVersionLabel.Location.Y);
        currentVersionLabel.Text = Localizer2.GetFormat("CurrentVer", new object[] {
            Program.CurrentVersion.ToString(),
        });
        newVersionLabel.Location = new Point(this.Width / 2 - newVersionLabel.Width, newVersionLabel.Location.Y);
        newVersion = versionInfo.newVersion;
        newVersionLabel.Text = Localizer2.GetFormat("NewVer", new object[] {
            this.newVersion,
        });
        whatsNewLabel.Location = new Point(this.Width / 2 - whatsNewLabel.Width, whatsNewLabel.Location.Y);
        whatsNewLabel.Text = Localizer2.Get("InfoUpdate");

        // The description holds parts separated by backticks, and empty parts are dropped. For
        // "A`B", a culture named exactly "ja" shows "A" and any other culture shows "B".
        string[] text = Recode(versionInfo.description).Split(new char[]
        {
            '`'
        }, StringSplitOptions.RemoveEmptyEntries);
        descriptionBox.Text = text[System.Globalization.CultureInfo.CurrentCulture.ToString().Equals("ja") ? 0 : 1];
        skipButton.ButtonText = Localizer2.Get("Skip");
        updateButton.ButtonText = Localizer2.Get("Update");
        skipVersionButton.ButtonText = Localizer2.Get("Skip this version");
    }
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Releases mouse capture and sends WM_NCLBUTTONDOWN with HTCAPTION, so Windows treats the
    /// press as a title-bar drag and the borderless form can be moved.
    /// </summary>
    private void UpdateDialog_MouseDown(object sender, MouseEventArgs e)
    {
        this.Capture = false;
        Message m = Message.Create(this.Handle, 0xa1, new IntPtr(0x2), IntPtr.Zero);
        this.WndProc(ref m);
    }
    private void SkipButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void UpdateButton_Click(object sender, EventArgs e)
    {
        // The relative path is resolved against the current working directory.
        if (File.Exists("Update.exe"))
        {
            Process.Start("Update.exe", QuoteArgument(versionInfo.newVersion));
            Close();
        }
        else
        {
            // When the updater is missing, a message box is shown, and the dialog closes once it
            // is dismissed.
            new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.IOof).SetTitleText(Localizer2.Get("Not Found")).SetMessageText(Localizer2.Get("Can't  found Update.exe\nMake sure it is in same\ntemporary path")).ShowDialogBox();
            Close();
        }
    }

    /// <summary>
    /// Removes embedded quotes and trailing backslashes, which would escape the closing quote, then
    /// wraps the value: 1.2.3\ becomes "1.2.3". Null or empty is returned unchanged.
    /// </summary>
    private static string QuoteArgument(string value)
    {
        return string.IsNullOrEmpty(value) ? value : "\"" + value.Replace("\"", string.Empty).TrimEnd('\\') + "\"";
    }

    /// <summary>
    /// Reloads before saving so settings changed since construction are kept, and replaces any
    /// previously skipped version.
    /// </summary>
    private void SkipVersionButton_Click(object sender, EventArgs e)
    {
        settings.Load();
        settings.SkipVersions = newVersion;
        settings.Save();
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDialog));
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        this.titleLabel = new Label();
        this.currentVersionLabel = new Label();
        this.newVersionLabel = new Label();
        this.descriptionBox = new TextBox();
        this.whatsNewLabel = new Label();
        this.closeButton = new BunifuImageButton();
        this.elipse = new BunifuElipse(this.components);
        this.updateButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.skipButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.skipVersionButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new Font("Century Gothic", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.titleLabel.ForeColor = Color.White;
        this.titleLabel.Location = new Point(67, 9);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new Size(319, 34);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "Update available";
        // 
        // currentVersionLabel
        // 
        this.currentVersionLabel.AutoSize = true;
        this.currentVersionLabel.Cursor = Cursors.Hand;
        this.currentVersionLabel.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.currentVersionLabel.ForeColor = Color.White;
        this.currentVersionLabel.Location = new Point(12, 61);
        this.currentVersionLabel.Name = "currentVersionLabel";
        this.currentVersionLabel.Size = new Size(112, 15);
        this.currentVersionLabel.TabIndex = 1;
        this.currentVersionLabel.Text = "Current version";
        // 
        // newVersionLabel
        // 
        this.newVersionLabel.AutoSize = true;
        this.newVersionLabel.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.newVersionLabel.ForeColor = Color.White;
        this.newVersionLabel.Location = new Point(12, 83);
        this.newVersionLabel.Name = "newVersionLabel";
        this.newVersionLabel.Size = new Size(126, 15);
        this.newVersionLabel.TabIndex = 2;
        this.newVersionLabel.Text = "New version";
        // 
        // descriptionBox
        // 
        this.descriptionBox.BackColor = Color.FromArgb(41, 39, 40);
        this.descriptionBox.BorderStyle = BorderStyle.None;
        this.descriptionBox.Font = new Font("Century Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.descriptionBox.ForeColor = Color.White;
        this.descriptionBox.Location = new Point(15, 130);
        this.descriptionBox.Multiline = true;
        this.descriptionBox.Name = "descriptionBox";
        this.descriptionBox.ReadOnly = true;
        this.descriptionBox.ScrollBars = ScrollBars.Vertical;
        this.descriptionBox.Size = new Size(420, 190);
        this.descriptionBox.TabIndex = 3;
        // 
        // whatsNewLabel
        // 
        this.whatsNewLabel.AutoSize = true;
        this.whatsNewLabel.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.whatsNewLabel.ForeColor = Color.White;
        this.whatsNewLabel.Location = new Point(12, 111);
        this.whatsNewLabel.Name = "whatsNewLabel";
        this.whatsNewLabel.Size = new Size(70, 15);
        this.whatsNewLabel.TabIndex = 4;
        this.whatsNewLabel.Text = "What's new";
        // 
        // closeButton
        // 
        this.closeButton.Cursor = Cursors.Hand;
        this.closeButton.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.closeButton.ForeColor = Color.White;
        this.closeButton.Image = ((Image)(resources.GetObject("closeButton.Image")));
        this.closeButton.ImageActive = null;
        this.closeButton.Location = new Point(400, 8);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new Size(35, 35);
        this.closeButton.SizeMode = PictureBoxSizeMode.Zoom;
        this.closeButton.TabIndex = 6;
        this.closeButton.TabStop = false;
        this.closeButton.Zoom = 10;
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);
        // 
        // elipse
        // 
        this.elipse.ElipseRadius = 5;
        this.elipse.TargetControl = this;
        // 
        // updateButton
        // 
        this.updateButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.updateButton.BackColor = Color.Transparent;
        this.updateButton.BackgroundImage = ((Image)(resources.GetObject("updateButton.BackgroundImage")));
        this.updateButton.ButtonText = "Update";
        this.updateButton.ButtonTextMarginLeft = 0;
        this.updateButton.Cursor = Cursors.Hand;
        this.updateButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.updateButton.DisabledFillColor = Color.Gray;
        this.updateButton.DisabledForecolor = Color.White;
        this.updateButton.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold);
        this.updateButton.ForeColor = Color.White;
        this.updateButton.IconLeftCursor = Cursors.Default;
        this.updateButton.IconPadding = 10;
        this.updateButton.IconRightCursor = Cursors.Default;
        this.updateButton.IdleBorderColor = Color.FromArgb(0, 199, 123);
        this.updateButton.IdleBorderRadius = 3;
        this.updateButton.IdleBorderThickness = 1;
        this.updateButton.IdleFillColor = Color.FromArgb(51, 165, 99);
        this.updateButton.IdleIconLeftImage = null;
        this.updateButton.IdleIconRightImage = null;
        this.updateButton.Location = new Point(6, 328);
        this.updateButton.Name = "updateButton";
        stateProperties1.BorderColor = Color.FromArgb(51, 165, 99);
        stateProperties1.BorderRadius = 1;
        stateProperties1.BorderThickness = 1;
        stateProperties1.FillColor = Color.FromArgb(0, 199, 123);
        stateProperties1.IconLeftImage = null;
        stateProperties1.IconRightImage = null;
        this.updateButton.onHoverState = stateProperties1;
        this.updateButton.Size = new Size(98, 37);
        this.updateButton.TabIndex = 17;
        this.updateButton.TextAlign = ContentAlignment.MiddleCenter;
        this.updateButton.Click += new EventHandler(this.UpdateButton_Click);
        // 
        // skipButton
        // 
        this.skipButton.BackColor = Color.Transparent;
        this.skipButton.BackgroundImage = ((Image)(resources.GetObject("skipButton.BackgroundImage")));
        this.skipButton.ButtonText = "Skip";
        this.skipButton.ButtonTextMarginLeft = 0;
        this.skipButton.Cursor = Cursors.Hand;
        this.skipButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.skipButton.DisabledFillColor = Color.Gray;
        this.skipButton.DisabledForecolor = Color.White;
        this.skipButton.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold);
        this.skipButton.ForeColor = Color.White;
        this.skipButton.IconLeftCursor = Cursors.Default;
        this.skipButton.IconPadding = 10;
        this.skipButton.IconRightCursor = Cursors.Default;
        this.skipButton.IdleBorderColor = Color.FromArgb(153, 0, 0);
        this.skipButton.IdleBorderRadius = 3;
        this.skipButton.IdleBorderThickness = 1;
        this.skipButton.IdleFillColor = Color.Red;
        this.skipButton.IdleIconLeftImage = null;
        this.skipButton.IdleIconRightImage = null;
        this.skipButton.Location = new Point(340, 328);
        this.skipButton.Name = "skipButton";
        stateProperties2.BorderColor = Color.Red;
        stateProperties2.BorderRadius = 1;
        stateProperties2.BorderThickness = 1;
        stateProperties2.FillColor = Color.FromArgb(153, 0, 0);
        stateProperties2.IconLeftImage = null;
        stateProperties2.IconRightImage = null;
        this.skipButton.onHoverState = stateProperties2;
        this.skipButton.Size = new Size(95, 37);
        this.skipButton.TabIndex = 35;
        this.skipButton.TextAlign = ContentAlignment.MiddleCenter;
        this.skipButton.Click += new EventHandler(this.SkipButton_Click);
        // 
        // skipVersionButton
        // 
        this.skipVersionButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.skipVersionButton.BackColor = Color.Transparent;
        this.skipVersionButton.BackgroundImage = ((Image)(resources.GetObject("skipVersionButton.BackgroundImage")));
        this.skipVersionButton.ButtonText = "Skip this version";
        this.skipVersionButton.ButtonTextMarginLeft = 0;
        this.skipVersionButton.Cursor = Cursors.Hand;
        this.skipVersionButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.skipVersionButton.DisabledFillColor = Color.Gray;
        this.skipVersionButton.DisabledForecolor = Color.White;
        this.skipVersionButton.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.skipVersionButton.ForeColor = Color.White;
        this.skipVersionButton.IconLeftCursor = Cursors.Default;
        this.skipVersionButton.IconPadding = 10;
        this.skipVersionButton.IconRightCursor = Cursors.Default;
        this.skipVersionButton.IdleBorderColor = Color.FromArgb(0, 93, 112);
        this.skipVersionButton.IdleBorderRadius = 3;
        this.skipVersionButton.IdleBorderThickness = 1;
        this.skipVersionButton.IdleFillColor = Color.FromArgb(0, 123, 148);
        this.skipVersionButton.IdleIconLeftImage = null;
        this.skipVersionButton.IdleIconRightImage = null;
        this.skipVersionButton.Location = new Point(110, 328);
        this.skipVersionButton.Name = "skipVersionButton";
        stateProperties3.BorderColor = Color.FromArgb(0, 123, 148);
        stateProperties3.BorderRadius = 1;
        stateProperties3.BorderThickness = 1;
        stateProperties3.FillColor = Color.FromArgb(0, 93, 112);
        stateProperties3.IconLeftImage = null;
        stateProperties3.IconRightImage = null;
        this.skipVersionButton.onHoverState = stateProperties3;
        this.skipVersionButton.Size = new Size(224, 37);
        this.skipVersionButton.TabIndex = 36;
        this.skipVersionButton.TextAlign = ContentAlignment.MiddleCenter;
        this.skipVersionButton.Click += new EventHandler(this.SkipVersionButton_Click);
        // 
        // UpdateDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(41, 39, 40);
        this.ClientSize = new Size(447, 374);
        this.Controls.Add(this.skipVersionButton);
        this.Controls.Add(this.skipButton);
        this.Controls.Add(this.updateButton);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.whatsNewLabel);
        this.Controls.Add(this.descriptionBox);
        this.Controls.Add(this.newVersionLabel);
        this.Controls.Add(this.currentVersionLabel);
        this.Controls.Add(this.titleLabel);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "UpdateDialog";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Update";
        this.MouseDown += new MouseEventHandler(this.UpdateDialog_MouseDown);
        ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
