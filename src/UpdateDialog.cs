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

    private Settings settings = new Settings();

    private VersionInfo versionInfo;
    private string newVersion;

    private System.ComponentModel.IContainer components;
    private Label LABEL1;
    private Label L1;
    private Label L3;
    private TextBox bunifuCustomTextbox1;
    private Label L4;
    private BunifuImageButton BUNIFUIMAGEBUTTON1;
    private BunifuElipse bunifuElipse1;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuThinButton22;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuThinButton21;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuThinButton23;

    /// <summary>
    /// Controls must exist before theming, and the localizer must be ready before PopulateDetails
    /// reads texts.
    /// </summary>
    public UpdateDialog()
    {
        InitializeComponent();
        Localizer2.InitializeManager();
        this.ApplyTheme();
        PopulateDetails();
    }

    /// <summary>
    /// The designer defaults are the dark colours, so the text box is only recoloured in the light
    /// branch.
    /// </summary>
    private void ApplyTheme()
    {
        this.settings.Load();
        if (this.settings.darkTeme == true)
        {
            this.BackColor = Color.FromArgb(41, 39, 40);
            this.BUNIFUIMAGEBUTTON1.BackColor = Color.FromArgb(41, 39, 40);
            this.LABEL1.ForeColor = System.Drawing.SystemColors.Control;
            this.L1.ForeColor = System.Drawing.SystemColors.Control;
            this.L3.ForeColor = System.Drawing.SystemColors.Control;
        }
        else
        {
            this.BackColor = SystemColors.Control;
            this.BUNIFUIMAGEBUTTON1.BackColor = System.Drawing.SystemColors.Control;
            this.LABEL1.ForeColor = Color.FromArgb(41, 39, 40);
            this.L1.ForeColor = Color.FromArgb(41, 39, 40);
            this.L3.ForeColor = Color.FromArgb(41, 39, 40);
            this.L4.ForeColor = Color.FromArgb(41, 39, 40);
            this.bunifuCustomTextbox1.BackColor = System.Drawing.SystemColors.Control;
            this.bunifuCustomTextbox1.ForeColor = Color.FromArgb(41, 39, 40);
        }
    }
    /// <summary>
    /// Reinterprets code page 1251 bytes as UTF-8, reversing text that was UTF-8 wrongly decoded as
    /// 1251.
    /// </summary>
    private static string Recode(string s)
    {
        return utf8.GetString(cp1251.GetBytes(s));
    }
    public void PopulateDetails()
    {
        // The field is filled by the background check; when it is still empty, the check is
        // started here.
        versionInfo = UpdateChecker.GetLatestVersion();
        if (versionInfo == null)
        {
            UpdateChecker.StartUpdateCheck();
        }
        else
        {
            versionInfo = UpdateChecker.GetLatestVersion();
        }
        LABEL1.Text = Localizer2.Get("Title");
        LABEL1.TextAlign = ContentAlignment.MiddleCenter;
        LABEL1.AutoSize = false;
        LABEL1.TextAlign = ContentAlignment.MiddleCenter;
        // Puts the label's right edge at the form's centre using its designer width, e.g. 447 / 2
        // - 112 = 111.
        L1.Location = new Point(this.Width / 2 - L1.Width, L1.Location.Y);
        L1.Text = Localizer2.GetFormat("CurrentVer", new object[] {
            Program.setup.ToString(),
        });
        L3.Location = new Point(this.Width / 2 - L3.Width, L3.Location.Y);
        newVersion = versionInfo.newVersion;
        L3.Text = Localizer2.GetFormat("NewVer", new object[] {
            this.newVersion,
        });
        L4.Location = new Point(this.Width / 2 - L4.Width, L4.Location.Y);
        L4.Text = Localizer2.Get("InfoUpdate");

        // The description must hold at least two backtick-separated parts. The first is shown only
        // when the culture name is exactly "ja", the second otherwise.
        string[] text = Recode(versionInfo.description).Split(new char[]
        {
            '`'
        }, StringSplitOptions.RemoveEmptyEntries);
        bunifuCustomTextbox1.Text = text[System.Globalization.CultureInfo.CurrentCulture.ToString().Equals("ja") ? 0 : 1];
        bunifuThinButton21.ButtonText = Localizer2.Get("Skip");
        bunifuThinButton22.ButtonText = Localizer2.Get("Update");
        bunifuThinButton23.ButtonText = Localizer2.Get("Skip this version");
    }
    private void bunifuImageButton1_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void HeaderLabel_MouseDown(object sender, MouseEventArgs e)
    {
        // Capture is released so the message sent to the form's own window procedure can take over
        // the mouse.
        this.Capture = false;
        Message m = Message.Create(this.Handle, 0xa1, new IntPtr(0x2), IntPtr.Zero);
        this.WndProc(ref m);
    }
    /// <summary>
    /// Wired to bunifuThinButton21.
    /// </summary>
    private void BUNIFUIMAGEBUTTON1_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void bunifuThinButton22_Click(object sender, EventArgs e)
    {
        // Update.exe is looked up relative to the current working directory.
        if (File.Exists("Update.exe"))
        {
            Process.Start("Update.exe", QuoteArgument(versionInfo.newVersion));
            Close();
        }
        else
        {
            new SettingsDialog().SetDialogKind(SettingsDialog.DialogKind.IOof).SetTitleText(Localizer2.Get("Not Found")).SetMessageText(Localizer2.Get("Can't  found Update.exe\nMake sure it is in same\ntemporary path")).ShowDialogBox();
            Close();
        }
    }

    /// <summary>
    /// Embedded quotes and trailing backslashes are removed so the value stays one argument and no
    /// backslash escapes the closing quote, e.g. 1.2\ becomes "1.2". Null or empty is returned
    /// unchanged.
    /// </summary>
    private static string QuoteArgument(string value)
    {
        return string.IsNullOrEmpty(value) ? value : "\"" + value.Replace("\"", string.Empty).TrimEnd('\\') + "\"";
    }

    private void bunifuThinButton23_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Wired to bunifuThinButton23. Reloads before saving so settings changed since construction
    /// are kept, and replaces any previously skipped version.
    /// </summary>
    private void bunifuThinButton21_Click(object sender, EventArgs e)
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
        this.LABEL1 = new Label();
        this.L1 = new Label();
        this.L3 = new Label();
        this.bunifuCustomTextbox1 = new TextBox();
        this.L4 = new Label();
        this.BUNIFUIMAGEBUTTON1 = new BunifuImageButton();
        this.bunifuElipse1 = new BunifuElipse(this.components);
        this.bunifuThinButton22 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.bunifuThinButton21 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.bunifuThinButton23 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        ((System.ComponentModel.ISupportInitialize)(this.BUNIFUIMAGEBUTTON1)).BeginInit();
        this.SuspendLayout();
        // 
        // LABEL1
        // 
        this.LABEL1.AutoSize = true;
        this.LABEL1.Font = new Font("Century Gothic", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.LABEL1.ForeColor = Color.White;
        this.LABEL1.Location = new Point(67, 9);
        this.LABEL1.Name = "LABEL1";
        this.LABEL1.Size = new Size(319, 34);
        this.LABEL1.TabIndex = 0;
        this.LABEL1.Text = "Update available";
        // 
        // L1
        // 
        this.L1.AutoSize = true;
        this.L1.Cursor = Cursors.Hand;
        this.L1.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.L1.ForeColor = Color.White;
        this.L1.Location = new Point(12, 61);
        this.L1.Name = "L1";
        this.L1.Size = new Size(112, 15);
        this.L1.TabIndex = 1;
        this.L1.Text = "Current version";
        // 
        // L3
        // 
        this.L3.AutoSize = true;
        this.L3.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.L3.ForeColor = Color.White;
        this.L3.Location = new Point(12, 83);
        this.L3.Name = "L3";
        this.L3.Size = new Size(126, 15);
        this.L3.TabIndex = 2;
        this.L3.Text = "New version";
        // 
        // bunifuCustomTextbox1
        // 
        this.bunifuCustomTextbox1.BackColor = Color.FromArgb(41, 39, 40);
        this.bunifuCustomTextbox1.BorderStyle = BorderStyle.None;
        this.bunifuCustomTextbox1.Font = new Font("Century Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.bunifuCustomTextbox1.ForeColor = Color.White;
        this.bunifuCustomTextbox1.Location = new Point(15, 130);
        this.bunifuCustomTextbox1.Multiline = true;
        this.bunifuCustomTextbox1.Name = "bunifuCustomTextbox1";
        this.bunifuCustomTextbox1.ReadOnly = true;
        this.bunifuCustomTextbox1.ScrollBars = ScrollBars.Vertical;
        this.bunifuCustomTextbox1.Size = new Size(420, 190);
        this.bunifuCustomTextbox1.TabIndex = 3;
        // 
        // L4
        // 
        this.L4.AutoSize = true;
        this.L4.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.L4.ForeColor = Color.White;
        this.L4.Location = new Point(12, 111);
        this.L4.Name = "L4";
        this.L4.Size = new Size(70, 15);
        this.L4.TabIndex = 4;
        this.L4.Text = "What's new";
        // 
        // BUNIFUIMAGEBUTTON1
        // 
        this.BUNIFUIMAGEBUTTON1.Cursor = Cursors.Hand;
        this.BUNIFUIMAGEBUTTON1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.BUNIFUIMAGEBUTTON1.ForeColor = Color.White;
        this.BUNIFUIMAGEBUTTON1.Image = ((Image)(resources.GetObject("BUNIFUIMAGEBUTTON1.Image")));
        this.BUNIFUIMAGEBUTTON1.ImageActive = null;
        this.BUNIFUIMAGEBUTTON1.Location = new Point(400, 8);
        this.BUNIFUIMAGEBUTTON1.Name = "BUNIFUIMAGEBUTTON1";
        this.BUNIFUIMAGEBUTTON1.Size = new Size(35, 35);
        this.BUNIFUIMAGEBUTTON1.SizeMode = PictureBoxSizeMode.Zoom;
        this.BUNIFUIMAGEBUTTON1.TabIndex = 6;
        this.BUNIFUIMAGEBUTTON1.TabStop = false;
        this.BUNIFUIMAGEBUTTON1.Zoom = 10;
        this.BUNIFUIMAGEBUTTON1.Click += new EventHandler(this.bunifuImageButton1_Click);
        // 
        // bunifuElipse1
        // 
        this.bunifuElipse1.ElipseRadius = 5;
        this.bunifuElipse1.TargetControl = this;
        // 
        // bunifuThinButton22
        // 
        this.bunifuThinButton22.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.bunifuThinButton22.BackColor = Color.Transparent;
        this.bunifuThinButton22.BackgroundImage = ((Image)(resources.GetObject("bunifuThinButton22.BackgroundImage")));
        this.bunifuThinButton22.ButtonText = "Update";
        this.bunifuThinButton22.ButtonTextMarginLeft = 0;
        this.bunifuThinButton22.Cursor = Cursors.Hand;
        this.bunifuThinButton22.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.bunifuThinButton22.DisabledFillColor = Color.Gray;
        this.bunifuThinButton22.DisabledForecolor = Color.White;
        this.bunifuThinButton22.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold);
        this.bunifuThinButton22.ForeColor = Color.White;
        this.bunifuThinButton22.IconLeftCursor = Cursors.Default;
        this.bunifuThinButton22.IconPadding = 10;
        this.bunifuThinButton22.IconRightCursor = Cursors.Default;
        this.bunifuThinButton22.IdleBorderColor = Color.FromArgb(0, 199, 123);
        this.bunifuThinButton22.IdleBorderRadius = 3;
        this.bunifuThinButton22.IdleBorderThickness = 1;
        this.bunifuThinButton22.IdleFillColor = Color.FromArgb(51, 165, 99);
        this.bunifuThinButton22.IdleIconLeftImage = null;
        this.bunifuThinButton22.IdleIconRightImage = null;
        this.bunifuThinButton22.Location = new Point(6, 328);
        this.bunifuThinButton22.Name = "bunifuThinButton22";
        stateProperties1.BorderColor = Color.FromArgb(51, 165, 99);
        stateProperties1.BorderRadius = 1;
        stateProperties1.BorderThickness = 1;
        stateProperties1.FillColor = Color.FromArgb(0, 199, 123);
        stateProperties1.IconLeftImage = null;
        stateProperties1.IconRightImage = null;
        this.bunifuThinButton22.onHoverState = stateProperties1;
        this.bunifuThinButton22.Size = new Size(98, 37);
        this.bunifuThinButton22.TabIndex = 17;
        this.bunifuThinButton22.TextAlign = ContentAlignment.MiddleCenter;
        this.bunifuThinButton22.Click += new EventHandler(this.bunifuThinButton22_Click);
        // 
        // bunifuThinButton21
        // 
        this.bunifuThinButton21.BackColor = Color.Transparent;
        this.bunifuThinButton21.BackgroundImage = ((Image)(resources.GetObject("bunifuThinButton21.BackgroundImage")));
        this.bunifuThinButton21.ButtonText = "Skip";
        this.bunifuThinButton21.ButtonTextMarginLeft = 0;
        this.bunifuThinButton21.Cursor = Cursors.Hand;
        this.bunifuThinButton21.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.bunifuThinButton21.DisabledFillColor = Color.Gray;
        this.bunifuThinButton21.DisabledForecolor = Color.White;
        this.bunifuThinButton21.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold);
        this.bunifuThinButton21.ForeColor = Color.White;
        this.bunifuThinButton21.IconLeftCursor = Cursors.Default;
        this.bunifuThinButton21.IconPadding = 10;
        this.bunifuThinButton21.IconRightCursor = Cursors.Default;
        this.bunifuThinButton21.IdleBorderColor = Color.FromArgb(153, 0, 0);
        this.bunifuThinButton21.IdleBorderRadius = 3;
        this.bunifuThinButton21.IdleBorderThickness = 1;
        this.bunifuThinButton21.IdleFillColor = Color.Red;
        this.bunifuThinButton21.IdleIconLeftImage = null;
        this.bunifuThinButton21.IdleIconRightImage = null;
        this.bunifuThinButton21.Location = new Point(340, 328);
        this.bunifuThinButton21.Name = "bunifuThinButton21";
        stateProperties2.BorderColor = Color.Red;
        stateProperties2.BorderRadius = 1;
        stateProperties2.BorderThickness = 1;
        stateProperties2.FillColor = Color.FromArgb(153, 0, 0);
        stateProperties2.IconLeftImage = null;
        stateProperties2.IconRightImage = null;
        this.bunifuThinButton21.onHoverState = stateProperties2;
        this.bunifuThinButton21.Size = new Size(95, 37);
        this.bunifuThinButton21.TabIndex = 35;
        this.bunifuThinButton21.TextAlign = ContentAlignment.MiddleCenter;
        this.bunifuThinButton21.Click += new EventHandler(this.BUNIFUIMAGEBUTTON1_Click);
        // 
        // bunifuThinButton23
        // 
        this.bunifuThinButton23.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.bunifuThinButton23.BackColor = Color.Transparent;
        this.bunifuThinButton23.BackgroundImage = ((Image)(resources.GetObject("bunifuThinButton23.BackgroundImage")));
        this.bunifuThinButton23.ButtonText = "Skip this version";
        this.bunifuThinButton23.ButtonTextMarginLeft = 0;
        this.bunifuThinButton23.Cursor = Cursors.Hand;
        this.bunifuThinButton23.DisabledBorderColor = Color.FromArgb(161, 161, 161);
        this.bunifuThinButton23.DisabledFillColor = Color.Gray;
        this.bunifuThinButton23.DisabledForecolor = Color.White;
        this.bunifuThinButton23.Font = new Font("Century Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.bunifuThinButton23.ForeColor = Color.White;
        this.bunifuThinButton23.IconLeftCursor = Cursors.Default;
        this.bunifuThinButton23.IconPadding = 10;
        this.bunifuThinButton23.IconRightCursor = Cursors.Default;
        this.bunifuThinButton23.IdleBorderColor = Color.FromArgb(0, 93, 112);
        this.bunifuThinButton23.IdleBorderRadius = 3;
        this.bunifuThinButton23.IdleBorderThickness = 1;
        this.bunifuThinButton23.IdleFillColor = Color.FromArgb(0, 123, 148);
        this.bunifuThinButton23.IdleIconLeftImage = null;
        this.bunifuThinButton23.IdleIconRightImage = null;
        this.bunifuThinButton23.Location = new Point(110, 328);
        this.bunifuThinButton23.Name = "bunifuThinButton23";
        stateProperties3.BorderColor = Color.FromArgb(0, 123, 148);
        stateProperties3.BorderRadius = 1;
        stateProperties3.BorderThickness = 1;
        stateProperties3.FillColor = Color.FromArgb(0, 93, 112);
        stateProperties3.IconLeftImage = null;
        stateProperties3.IconRightImage = null;
        this.bunifuThinButton23.onHoverState = stateProperties3;
        this.bunifuThinButton23.Size = new Size(224, 37);
        this.bunifuThinButton23.TabIndex = 36;
        this.bunifuThinButton23.TextAlign = ContentAlignment.MiddleCenter;
        this.bunifuThinButton23.Click += new EventHandler(this.bunifuThinButton21_Click);
        // 
        // UpdateDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(41, 39, 40);
        this.ClientSize = new Size(447, 374);
        this.Controls.Add(this.bunifuThinButton23);
        this.Controls.Add(this.bunifuThinButton21);
        this.Controls.Add(this.bunifuThinButton22);
        this.Controls.Add(this.BUNIFUIMAGEBUTTON1);
        this.Controls.Add(this.L4);
        this.Controls.Add(this.bunifuCustomTextbox1);
        this.Controls.Add(this.L3);
        this.Controls.Add(this.L1);
        this.Controls.Add(this.LABEL1);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "UpdateDialog";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Update";
        this.MouseDown += new MouseEventHandler(this.HeaderLabel_MouseDown);
        ((System.ComponentModel.ISupportInitialize)(this.BUNIFUIMAGEBUTTON1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
