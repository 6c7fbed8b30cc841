using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm2 : Form
{
    public static MainForm2 Instance;
    private System.ComponentModel.IContainer components;
    private Bunifu.Framework.UI.BunifuImageButton helpButton;
    private Bunifu.Framework.UI.BunifuSeparator topSeparator;
    private Button hostsButton;
    private Panel selectionIndicator;
    private Button settingsButton;
    private Button hostsListButton;
    private Button editorButton;
    private Button backupButton;
    private Bunifu.Framework.UI.BunifuSeparator menuSeparator;
    private Button scanButton;
    private Panel menuPanel;
    private Bunifu.Framework.UI.BunifuImageButton menuToggleButton;
    private Label versionLabel;
    private Label titleLabel;
    private BunifuAnimatorNS.BunifuTransition transition;
    private Panel headerPanel;
    private Bunifu.Framework.UI.BunifuDragControl dragControl;
    private Bunifu.Framework.UI.BunifuElipse formElipse;
    private Bunifu.Framework.UI.BunifuImageButton closeButton;
    private Button languageButton;
    private HostsPanel hostsPanel;
    private GeneralSettingsControl generalSettingsControl;
    private HostsEditorControl hostsEditorControl;
    private HostsPanel2 hostsPanel2;
    private BackupPanel backupPanel;
    private ScanForm scanForm;
    private MainForm languagePanel;
    private Button spareButton;
    private BackdropPanel backdropPanel;
    private Bunifu.Framework.UI.BunifuElipse indicatorElipse;
    private Bunifu.Framework.UI.BunifuImageButton infoButton;
    Settings settings = new Settings(); //SetSttings

    public MainForm2()
    {
        InitializeComponent();

        Localizer2.InitializeManager();
        versionLabel.Text = Program.CurrentVersion.ToString();//show version

        settings.Load();
        Localizer2.SetCulture(settings.language);

        ApplyLocalizedText();

        hostsPanel.RefreshStatus();

        // Set only after localizing and refreshing the hosts panel, so anything reading Instance
        // during those calls still sees the previous value, null on first start.
        Instance = this;

        HighlightMenuButton(hostsButton, Color.FromArgb(178, 8, 55));

        hostsPanel.BringToFront();

        // Passing false applies the saved menu width and panel themes without flipping smallMenu.
        UpdateMenuLayout(false);

        // Fetched before the autoUpdate check, so this call runs even when updates are off.
        var versionInfo = UpdateChecker.GetLatestVersion();

        if (!settings.autoUpdate) return;

        // With no version info yet, a check is only started and no dialog appears on this start.
        if (versionInfo == null)
        {
            UpdateChecker.StartUpdateCheck();
            return;
        }

        versionInfo = UpdateChecker.GetLatestVersion();
        if (versionInfo.version.CompareTo(Program.CurrentVersion) > 0)
        {
            // With a skip list, the dialog shows only for a version newer than the skipped one;
            // with an empty list, for any version newer than the running one.
            if (settings.SkipVersions.Length > 0 && versionInfo.version.CompareTo(new HostsClean.Versions(settings.SkipVersions)) > 0)
            { 
                UpdateDialog updateDialog = new UpdateDialog();
                updateDialog.ShowDialog();
            }

            else if (settings.SkipVersions.Length == 0)
            {
                UpdateDialog updateDialog = new UpdateDialog();
                updateDialog.ShowDialog();
            }
        }
    }

    public void ApplyLocalizedText()
    {
        ApplyTheme();
        hostsButton.Text = Localizer2.Get(StringLookup.hn(-1379557035));
        hostsListButton.Text = Localizer2.Get(StringLookup.hn(-1379557041));
        settingsButton.Text = Localizer2.Get(StringLookup.hn(-1379557063));
        editorButton.Text = Localizer2.Get(StringLookup.hn(-1379557101));
        backupButton.Text = Localizer2.Get(StringLookup.hn(-1379557107));
        languageButton.Text = Localizer2.Get(StringLookup.hn(-1379557145));
    }//Configuration of language

    private void ApplyTheme()
    {
        // Settings are reloaded from storage on every call, so values saved by other panels take
        // effect and unsaved in-memory changes are discarded.
        settings.Load();

        if (settings.darkTeme)
        {
            this.BackColor = Color.FromArgb(41, 39, 40);
            menuPanel.BackColor = Color.FromArgb(41, 39, 40);

            titleLabel.ForeColor = SystemColors.Control;
            versionLabel.ForeColor = SystemColors.Control;
            hostsButton.ForeColor = SystemColors.Control;
            hostsListButton.ForeColor = SystemColors.Control;
            settingsButton.ForeColor = SystemColors.Control;
            editorButton.ForeColor = SystemColors.Control;
            backupButton.ForeColor = SystemColors.Control;
            languageButton.ForeColor = SystemColors.Control;
            spareButton.ForeColor = SystemColors.Control;
        }
        else
        {
            this.BackColor = SystemColors.Control;
            menuPanel.BackColor = SystemColors.Control;
            titleLabel.ForeColor = Color.Black;
            versionLabel.ForeColor = Color.Black;
            hostsButton.ForeColor = Color.Black;
            hostsListButton.ForeColor = Color.Black;
            settingsButton.ForeColor = Color.Black;
            editorButton.ForeColor = Color.Black;
            backupButton.ForeColor = Color.Black;
            languageButton.ForeColor = Color.Black;
            spareButton.ForeColor = Color.Black;
        }
    }
    #region SMALL BUTTONS IN "MENU BAR"
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void MainForm2_MouseDown(object sender, MouseEventArgs e)
    {
        Capture = false;
        // The form has no border, so a press on its body is handed to WndProc as a synthetic
        // message; mouse capture is released first so the press is not kept by the form.
        Message message = Message.Create(Handle, 161, new IntPtr(2), IntPtr.Zero);
        WndProc(ref message);
    }
    private void HelpButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(StringLookup.hn(-1379557167));
    }
    #endregion
    private void HostsButton_Click(object sender, EventArgs e)
    {
        hostsPanel.RefreshStatus();
        HighlightMenuButton(hostsButton, Color.FromArgb(178, 8, 55));
        hostsPanel.BringToFront();
    }
    private void HostsListButton_Click(object sender, EventArgs e)
    {
        hostsPanel2.RefreshEntries();
        HighlightMenuButton(hostsListButton, Color.FromArgb(178, 8, 55));
        hostsPanel2.BringToFront();
    }
    private void SettingsButton_Click(object sender, EventArgs e)
    {
        generalSettingsControl.ApplySettingsToView();
        HighlightMenuButton(settingsButton, Color.FromArgb(178, 8, 55));
        generalSettingsControl.BringToFront();
    }
    private void EditorButton_Click(object sender, EventArgs e)
    {
        hostsEditorControl.LoadHostsContent();
        HighlightMenuButton(editorButton, Color.Green);
        hostsEditorControl.BringToFront();
    }
    private void BackupButton_Click(object sender, EventArgs e)
    {
        backupPanel.RefreshBackups();
        HighlightMenuButton(backupButton, Color.Cyan);
        backupPanel.BringToFront();
    }
    private void ScanButton_Click(object sender, EventArgs e)
    {
        // Settings are written before the scan panel is shown.
        settings.Save();
        HighlightMenuButton(scanButton, Color.Aqua);
        scanForm.BringToFront();

    }
    private void HighlightMenuButton(Button button, Color color)
    {
        // Valid only because the indicator and the buttons share menuPanel, so Top is in the same
        // coordinates.
        selectionIndicator.Height = button.Height;
        selectionIndicator.Top = button.Top;
        selectionIndicator.BackColor = color;

    }//HIGH LIGHT ON OPEN MENU BUTTON

    private void MenuToggleButton_Click(object sender, EventArgs e)
    {
        UpdateMenuLayout(true);
    } //SMALL MENU BUTTON CLICK

    private void UpdateMenuLayout(bool toggleSize)
    {
        // Reload before flipping so the toggle works from the stored value, then Save persists it.
        settings.Load();
        if (toggleSize)
        {
            settings.smallMenu = !settings.smallMenu;
        }
        hostsEditorControl.ApplyTheme();

        hostsPanel2.ApplyTheme();

        backupPanel.ApplyTheme();

        hostsPanel.ApplyTheme();

        generalSettingsControl.ApplyTheme();

        if (!settings.smallMenu)
        {
            // 209 matches the designer width of menuPanel and the left edge of the content panels.
            menuPanel.Width = 209;
        }
        else
        {
            menuPanel.Width = 51;
        }

        settings.Save();

    }

    private void LanguageButton_Click(object sender, System.EventArgs e)
    {
        languagePanel.Localize();
        HighlightMenuButton(languageButton, Color.Cyan);
        languagePanel.BringToFront();
    }

    private void SpareButton_Click(object sender, EventArgs e)
    {

    }

    private void InfoButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(StringLookup.hn(-1379557204));
    }

    /// <summary>
    /// components owns the transition, drag control and both ellipses.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// All content panels are docked to fill the form; the visible one is whichever was last
    /// brought to front.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        BunifuAnimatorNS.Animation animation = new BunifuAnimatorNS.Animation();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        helpButton = new Bunifu.Framework.UI.BunifuImageButton();
        topSeparator = new Bunifu.Framework.UI.BunifuSeparator();
        hostsButton = new Button();
        selectionIndicator = new Panel();
        settingsButton = new Button();
        hostsListButton = new Button();
        editorButton = new Button();
        backupButton = new Button();
        menuSeparator = new Bunifu.Framework.UI.BunifuSeparator();
        scanButton = new Button();
        menuPanel = new Panel();
        spareButton = new Button();
        languageButton = new Button();
        menuToggleButton = new Bunifu.Framework.UI.BunifuImageButton();
        versionLabel = new Label();
        titleLabel = new Label();
        transition = new BunifuAnimatorNS.BunifuTransition(components);
        headerPanel = new Panel();
        infoButton = new Bunifu.Framework.UI.BunifuImageButton();
        closeButton = new Bunifu.Framework.UI.BunifuImageButton();
        generalSettingsControl = new GeneralSettingsControl();
        hostsEditorControl = new HostsEditorControl();
        hostsPanel = new HostsPanel();
        backdropPanel = new BackdropPanel();
        languagePanel = new MainForm();
        scanForm = new ScanForm();
        backupPanel = new BackupPanel();
        hostsPanel2 = new HostsPanel2();
        dragControl = new Bunifu.Framework.UI.BunifuDragControl(components);
        formElipse = new Bunifu.Framework.UI.BunifuElipse(components);
        indicatorElipse = new Bunifu.Framework.UI.BunifuElipse(components);
        ((System.ComponentModel.ISupportInitialize)helpButton).BeginInit();
        menuPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)menuToggleButton).BeginInit();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)infoButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)closeButton).BeginInit();
        SuspendLayout();
        // 
        // helpButton
        // 
        helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        helpButton.Cursor = Cursors.Hand;
        transition.SetDecoration(helpButton, BunifuAnimatorNS.DecorationType.None);
        helpButton.Font = new Font(StringLookup.hn(-1379549569), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        helpButton.ForeColor = Color.White;
        helpButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379557260));
        helpButton.ImageActive = null;
        helpButton.Location = new Point(900, 1);
        helpButton.Name = StringLookup.hn(-1379551277);
        helpButton.Size = new Size(31, 33);
        helpButton.SizeMode = PictureBoxSizeMode.Zoom;
        helpButton.TabIndex = 7;
        helpButton.TabStop = false;
        helpButton.Zoom = 10;
        helpButton.Click += new EventHandler(HelpButton_Click);
        // 
        // topSeparator
        // 
        topSeparator.BackColor = Color.Transparent;
        transition.SetDecoration(topSeparator, BunifuAnimatorNS.DecorationType.None);
        topSeparator.ForeColor = Color.Transparent;
        topSeparator.LineColor = Color.FromArgb(105, 105, 105);
        topSeparator.LineThickness = 1;
        topSeparator.Location = new Point(208, 35);
        topSeparator.Name = StringLookup.hn(-1379557280);
        topSeparator.Size = new Size(763, 2);
        topSeparator.TabIndex = 9;
        topSeparator.Transparency = 255;
        topSeparator.Vertical = false;
        topSeparator.Visible = false;
        // 
        // hostsButton
        // 
        hostsButton.Cursor = Cursors.Hand;
        transition.SetDecoration(hostsButton, BunifuAnimatorNS.DecorationType.None);
        hostsButton.FlatAppearance.BorderSize = 0;
        hostsButton.FlatStyle = FlatStyle.Flat;
        hostsButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        hostsButton.ForeColor = Color.White;
        hostsButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379557285));
        hostsButton.ImageAlign = ContentAlignment.MiddleLeft;
        hostsButton.Location = new Point(12, 39);
        hostsButton.Name = StringLookup.hn(-1379557035);
        hostsButton.Size = new Size(197, 54);
        hostsButton.TabIndex = 0;
        hostsButton.TabStop = false;
        hostsButton.Text = StringLookup.hn(-1379557313);
        hostsButton.TextAlign = ContentAlignment.MiddleLeft;
        hostsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        hostsButton.UseVisualStyleBackColor = true;
        hostsButton.Click += new EventHandler(HostsButton_Click);
        // 
        // selectionIndicator
        // 
        selectionIndicator.BackColor = Color.FromArgb(178, 8, 55);
        transition.SetDecoration(selectionIndicator, BunifuAnimatorNS.DecorationType.None);
        selectionIndicator.Location = new Point(1, 39);
        selectionIndicator.Name = StringLookup.hn(-1379557356);
        selectionIndicator.Size = new Size(10, 54);
        selectionIndicator.TabIndex = 4;
        // 
        // settingsButton
        // 
        settingsButton.Cursor = Cursors.Hand;
        transition.SetDecoration(settingsButton, BunifuAnimatorNS.DecorationType.None);
        settingsButton.FlatAppearance.BorderSize = 0;
        settingsButton.FlatStyle = FlatStyle.Flat;
        settingsButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        settingsButton.ForeColor = Color.White;
        settingsButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379557372));
        settingsButton.ImageAlign = ContentAlignment.MiddleLeft;
        settingsButton.Location = new Point(12, 267);
        settingsButton.Name = StringLookup.hn(-1379557063);
        settingsButton.Size = new Size(197, 54);
        settingsButton.TabIndex = 6;
        settingsButton.TabStop = false;
        settingsButton.Text = StringLookup.hn(-1379556360);
        settingsButton.TextAlign = ContentAlignment.MiddleLeft;
        settingsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        settingsButton.UseVisualStyleBackColor = true;
        settingsButton.Click += new EventHandler(SettingsButton_Click);
        // 
        // hostsListButton
        // 
        hostsListButton.Cursor = Cursors.Hand;
        transition.SetDecoration(hostsListButton, BunifuAnimatorNS.DecorationType.None);
        hostsListButton.FlatAppearance.BorderSize = 0;
        hostsListButton.FlatStyle = FlatStyle.Flat;
        hostsListButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        hostsListButton.ForeColor = Color.White;
        hostsListButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556387));
        hostsListButton.ImageAlign = ContentAlignment.MiddleLeft;
        hostsListButton.Location = new Point(12, 324);
        hostsListButton.Name = StringLookup.hn(-1379557041);
        hostsListButton.Size = new Size(197, 54);
        hostsListButton.TabIndex = 9;
        hostsListButton.TabStop = false;
        hostsListButton.Text = StringLookup.hn(-1379556431);
        hostsListButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        hostsListButton.UseVisualStyleBackColor = true;
        hostsListButton.Click += new EventHandler(HostsListButton_Click);
        // 
        // editorButton
        // 
        editorButton.Cursor = Cursors.Hand;
        transition.SetDecoration(editorButton, BunifuAnimatorNS.DecorationType.None);
        editorButton.FlatAppearance.BorderSize = 0;
        editorButton.FlatStyle = FlatStyle.Flat;
        editorButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        editorButton.ForeColor = Color.White;
        editorButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556450));
        editorButton.ImageAlign = ContentAlignment.MiddleLeft;
        editorButton.Location = new Point(12, 96);
        editorButton.Name = StringLookup.hn(-1379557101);
        editorButton.Size = new Size(197, 54);
        editorButton.TabIndex = 0;
        editorButton.TabStop = false;
        editorButton.Text = StringLookup.hn(-1379556494);
        editorButton.TextAlign = ContentAlignment.MiddleLeft;
        editorButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        editorButton.UseVisualStyleBackColor = true;
        editorButton.Click += new EventHandler(EditorButton_Click);
        // 
        // backupButton
        // 
        backupButton.Cursor = Cursors.Hand;
        transition.SetDecoration(backupButton, BunifuAnimatorNS.DecorationType.None);
        backupButton.FlatAppearance.BorderSize = 0;
        backupButton.FlatStyle = FlatStyle.Flat;
        backupButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        backupButton.ForeColor = Color.White;
        backupButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556503));
        backupButton.ImageAlign = ContentAlignment.MiddleLeft;
        backupButton.Location = new Point(12, 153);
        backupButton.Name = StringLookup.hn(-1379557107);
        backupButton.Size = new Size(197, 54);
        backupButton.TabIndex = 11;
        backupButton.TabStop = false;
        backupButton.Text = StringLookup.hn(-1379556531);
        backupButton.TextAlign = ContentAlignment.MiddleLeft;
        backupButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        backupButton.UseVisualStyleBackColor = true;
        backupButton.Click += new EventHandler(BackupButton_Click);
        // 
        // menuSeparator
        // 
        menuSeparator.Anchor = AnchorStyles.None;
        menuSeparator.AutoValidate = AutoValidate.EnablePreventFocusChange;
        menuSeparator.BackColor = Color.Transparent;
        transition.SetDecoration(menuSeparator, BunifuAnimatorNS.DecorationType.None);
        menuSeparator.ForeColor = Color.Transparent;
        menuSeparator.LineColor = Color.FromArgb(105, 105, 105);
        menuSeparator.LineThickness = 1;
        menuSeparator.Location = new Point(203, 19);
        menuSeparator.Name = StringLookup.hn(-1379556570);
        menuSeparator.RightToLeft = RightToLeft.No;
        menuSeparator.Size = new Size(10, 543);
        menuSeparator.TabIndex = 10;
        menuSeparator.Transparency = 255;
        menuSeparator.Vertical = true;
        menuSeparator.Visible = false;
        // 
        // scanButton
        // 
        transition.SetDecoration(scanButton, BunifuAnimatorNS.DecorationType.None);
        scanButton.FlatAppearance.BorderSize = 0;
        scanButton.FlatStyle = FlatStyle.Flat;
        scanButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        scanButton.ForeColor = Color.White;
        scanButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556591));
        scanButton.ImageAlign = ContentAlignment.MiddleLeft;
        scanButton.Location = new Point(7, 388);
        scanButton.Name = StringLookup.hn(-1379556619);
        scanButton.Size = new Size(197, 54);
        scanButton.TabIndex = 12;
        scanButton.TabStop = false;
        scanButton.Text = StringLookup.hn(-1379556625);
        scanButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        scanButton.UseVisualStyleBackColor = true;
        scanButton.Visible = false;
        scanButton.Click += new EventHandler(ScanButton_Click);
        // 
        // menuPanel
        // 
        menuPanel.BackColor = Color.Transparent;
        menuPanel.Controls.Add(spareButton);
        menuPanel.Controls.Add(languageButton);
        menuPanel.Controls.Add(menuToggleButton);
        menuPanel.Controls.Add(scanButton);
        menuPanel.Controls.Add(menuSeparator);
        menuPanel.Controls.Add(backupButton);
        menuPanel.Controls.Add(editorButton);
        menuPanel.Controls.Add(hostsListButton);
        menuPanel.Controls.Add(settingsButton);
        menuPanel.Controls.Add(selectionIndicator);
        menuPanel.Controls.Add(hostsButton);
        menuPanel.Cursor = Cursors.Default;
        transition.SetDecoration(menuPanel, BunifuAnimatorNS.DecorationType.None);
        menuPanel.Dock = DockStyle.Left;
        menuPanel.ForeColor = Color.Transparent;
        menuPanel.Location = new Point(0, 36);
        menuPanel.Name = StringLookup.hn(-1379556646);
        menuPanel.Size = new Size(209, 520);
        menuPanel.TabIndex = 6;
        // 
        // spareButton
        // 
        spareButton.Cursor = Cursors.Hand;
        transition.SetDecoration(spareButton, BunifuAnimatorNS.DecorationType.None);
        spareButton.FlatAppearance.BorderSize = 0;
        spareButton.FlatStyle = FlatStyle.Flat;
        spareButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        spareButton.ForeColor = Color.White;
        spareButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556657));
        spareButton.ImageAlign = ContentAlignment.MiddleLeft;
        spareButton.Location = new Point(3, 448);
        spareButton.Name = StringLookup.hn(-1379556701);
        spareButton.Size = new Size(197, 54);
        spareButton.TabIndex = 15;
        spareButton.TabStop = false;
        spareButton.Text = StringLookup.hn(-1379556707);
        spareButton.TextAlign = ContentAlignment.MiddleLeft;
        spareButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        spareButton.UseVisualStyleBackColor = true;
        spareButton.Visible = false;
        spareButton.Click += new EventHandler(SpareButton_Click);
        // 
        // languageButton
        // 
        languageButton.Cursor = Cursors.Hand;
        transition.SetDecoration(languageButton, BunifuAnimatorNS.DecorationType.None);
        languageButton.FlatAppearance.BorderSize = 0;
        languageButton.FlatStyle = FlatStyle.Flat;
        languageButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        languageButton.ForeColor = Color.White;
        languageButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379556762));
        languageButton.ImageAlign = ContentAlignment.MiddleLeft;
        languageButton.Location = new Point(12, 210);
        languageButton.Name = StringLookup.hn(-1379557145);
        languageButton.Size = new Size(197, 54);
        languageButton.TabIndex = 14;
        languageButton.TabStop = false;
        languageButton.Text = StringLookup.hn(-1379556774);
        languageButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        languageButton.UseVisualStyleBackColor = true;
        languageButton.Click += new EventHandler(LanguageButton_Click);
        // 
        // menuToggleButton
        // 
        menuToggleButton.Cursor = Cursors.Hand;
        transition.SetDecoration(menuToggleButton, BunifuAnimatorNS.DecorationType.None);
        menuToggleButton.Font = new Font(StringLookup.hn(-1379549438), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        menuToggleButton.ForeColor = Color.White;
        menuToggleButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379550932));
        menuToggleButton.ImageActive = null;
        menuToggleButton.Location = new Point(0, 4);
        menuToggleButton.Name = StringLookup.hn(-1379550952);
        menuToggleButton.Size = new Size(34, 30);
        menuToggleButton.SizeMode = PictureBoxSizeMode.Zoom;
        menuToggleButton.TabIndex = 13;
        menuToggleButton.TabStop = false;
        menuToggleButton.Zoom = 10;
        menuToggleButton.Click += new EventHandler(MenuToggleButton_Click);
        // 
        // versionLabel
        // 
        versionLabel.AutoSize = true;
        transition.SetDecoration(versionLabel, BunifuAnimatorNS.DecorationType.None);
        versionLabel.Font = new Font(StringLookup.hn(-1379549438), 12F, FontStyle.Bold);
        versionLabel.ForeColor = Color.White;
        versionLabel.Location = new Point(212, 9);
        versionLabel.Name = StringLookup.hn(-1379551056);
        versionLabel.Size = new Size(99, 19);
        versionLabel.TabIndex = 11;
        versionLabel.Text = StringLookup.hn(-1379549185);
        // 
        // titleLabel
        // 
        titleLabel.AutoSize = true;
        transition.SetDecoration(titleLabel, BunifuAnimatorNS.DecorationType.None);
        titleLabel.Font = new Font(StringLookup.hn(-1379549569), 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        titleLabel.ForeColor = Color.White;
        titleLabel.Location = new Point(0, -2);
        titleLabel.Name = StringLookup.hn(-1379551024);
        titleLabel.Size = new Size(207, 39);
        titleLabel.TabIndex = 12;
        titleLabel.Text = StringLookup.hn(-1379549185);
        // 
        // transition
        // 
        transition.AnimationType = BunifuAnimatorNS.AnimationType.HorizSlide;
        transition.Cursor = null;
        animation.AnimateOnlyDifferences = true;
        animation.BlindCoeff = (PointF)resources.GetObject(StringLookup.hn(-1379556827));
        animation.LeafCoeff = 0F;
        animation.MaxTime = 1F;
        animation.MinTime = 0F;
        animation.MosaicCoeff = (PointF)resources.GetObject(StringLookup.hn(-1379556839));
        animation.MosaicShift = (PointF)resources.GetObject(StringLookup.hn(-1379557894));
        animation.MosaicSize = 0;
        animation.Padding = new Padding(0);
        animation.RotateCoeff = 0F;
        animation.RotateLimit = 0F;
        animation.ScaleCoeff = (PointF)resources.GetObject(StringLookup.hn(-1379557921));
        animation.SlideCoeff = (PointF)resources.GetObject(StringLookup.hn(-1379557965));
        animation.TimeCoeff = 0F;
        animation.TransparencyCoeff = 0F;
        transition.DefaultAnimation = animation;
        transition.TimeStep = 7F;
        // 
        // headerPanel
        // 
        headerPanel.BackgroundImageLayout = ImageLayout.Zoom;
        headerPanel.Controls.Add(infoButton);
        headerPanel.Controls.Add(closeButton);
        headerPanel.Controls.Add(helpButton);
        headerPanel.Controls.Add(titleLabel);
        headerPanel.Controls.Add(versionLabel);
        transition.SetDecoration(headerPanel, BunifuAnimatorNS.DecorationType.None);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(0, 0);
        headerPanel.Name = StringLookup.hn(-1379557993);
        headerPanel.Size = new Size(968, 36);
        headerPanel.TabIndex = 14;
        // 
        // infoButton
        // 
        infoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        infoButton.Cursor = Cursors.Hand;
        transition.SetDecoration(infoButton, BunifuAnimatorNS.DecorationType.None);
        infoButton.Font = new Font(StringLookup.hn(-1379549569), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        infoButton.ForeColor = Color.White;
        infoButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379557992));
        infoButton.ImageActive = null;
        infoButton.Location = new Point(866, 1);
        infoButton.Name = StringLookup.hn(-1379558021);
        infoButton.Size = new Size(31, 33);
        infoButton.SizeMode = PictureBoxSizeMode.Zoom;
        infoButton.TabIndex = 16;
        infoButton.TabStop = false;
        infoButton.Zoom = 10;
        infoButton.Click += new EventHandler(InfoButton_Click);
        // 
        // closeButton
        // 
        closeButton.Cursor = Cursors.Hand;
        transition.SetDecoration(closeButton, BunifuAnimatorNS.DecorationType.None);
        closeButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379549614));
        closeButton.ImageActive = null;
        closeButton.Location = new Point(934, 1);
        closeButton.Name = StringLookup.hn(-1379549617);
        closeButton.Size = new Size(31, 33);
        closeButton.SizeMode = PictureBoxSizeMode.Zoom;
        closeButton.TabIndex = 15;
        closeButton.TabStop = false;
        closeButton.Zoom = 10;
        closeButton.Click += new EventHandler(CloseButton_Click);
        // 
        // generalSettingsControl
        // 
        transition.SetDecoration(generalSettingsControl, BunifuAnimatorNS.DecorationType.None);
        generalSettingsControl.Dock = DockStyle.Fill;
        generalSettingsControl.Location = new Point(209, 36);
        generalSettingsControl.Name = StringLookup.hn(-1379558064);
        generalSettingsControl.Size = new Size(759, 520);
        generalSettingsControl.TabIndex = 17;
        // 
        // hostsEditorControl
        // 
        transition.SetDecoration(hostsEditorControl, BunifuAnimatorNS.DecorationType.None);
        hostsEditorControl.Dock = DockStyle.Fill;
        hostsEditorControl.Location = new Point(209, 36);
        hostsEditorControl.Name = StringLookup.hn(-1379558069);
        hostsEditorControl.Size = new Size(759, 520);
        hostsEditorControl.TabIndex = 16;
        // 
        // hostsPanel
        // 
        transition.SetDecoration(hostsPanel, BunifuAnimatorNS.DecorationType.None);
        hostsPanel.Dock = DockStyle.Fill;
        hostsPanel.Font = new Font(StringLookup.hn(-1379549438), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        hostsPanel.Location = new Point(209, 36);
        hostsPanel.Name = StringLookup.hn(-1379558108);
        hostsPanel.Size = new Size(759, 520);
        hostsPanel.TabIndex = 15;
        // 
        // backdropPanel
        // 
        transition.SetDecoration(backdropPanel, BunifuAnimatorNS.DecorationType.None);
        backdropPanel.Dock = DockStyle.Fill;
        backdropPanel.Location = new Point(0, 0);
        backdropPanel.Name = StringLookup.hn(-1379551649);
        backdropPanel.Size = new Size(968, 556);
        backdropPanel.TabIndex = 22;
        // 
        // languagePanel
        // 
        transition.SetDecoration(languagePanel, BunifuAnimatorNS.DecorationType.None);
        languagePanel.Dock = DockStyle.Fill;
        languagePanel.Location = new Point(0, 0);
        languagePanel.Name = StringLookup.hn(-1379558125);
        languagePanel.Size = new Size(968, 556);
        languagePanel.TabIndex = 21;
        // 
        // scanForm
        // 
        transition.SetDecoration(scanForm, BunifuAnimatorNS.DecorationType.None);
        scanForm.Dock = DockStyle.Fill;
        scanForm.Location = new Point(0, 0);
        scanForm.Name = StringLookup.hn(-1379558134);
        scanForm.Size = new Size(968, 556);
        scanForm.TabIndex = 20;
        // 
        // backupPanel
        // 
        backupPanel.BackColor = SystemColors.Control;
        transition.SetDecoration(backupPanel, BunifuAnimatorNS.DecorationType.None);
        backupPanel.Dock = DockStyle.Fill;
        backupPanel.Location = new Point(0, 0);
        backupPanel.Name = StringLookup.hn(-1379558151);
        backupPanel.Size = new Size(968, 556);
        backupPanel.TabIndex = 19;
        // 
        // hostsPanel2
        // 
        hostsPanel2.BackgroundImageLayout = ImageLayout.Zoom;
        transition.SetDecoration(hostsPanel2, BunifuAnimatorNS.DecorationType.None);
        hostsPanel2.Dock = DockStyle.Fill;
        hostsPanel2.Location = new Point(0, 0);
        hostsPanel2.Name = StringLookup.hn(-1379558190);
        hostsPanel2.Size = new Size(968, 556);
        hostsPanel2.TabIndex = 18;
        // 
        // dragControl
        // 
        dragControl.Fixed = true;
        dragControl.Horizontal = true;
        dragControl.TargetControl = headerPanel;
        dragControl.Vertical = true;
        // 
        // formElipse
        // 
        formElipse.ElipseRadius = 5;
        formElipse.TargetControl = this;
        // 
        // indicatorElipse
        // 
        indicatorElipse.ElipseRadius = 2;
        indicatorElipse.TargetControl = selectionIndicator;
        // 
        // MainForm2
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = Color.FromArgb(41, 39, 40);
        ClientSize = new Size(968, 556);
        Controls.Add(generalSettingsControl);
        Controls.Add(hostsEditorControl);
        Controls.Add(hostsPanel);
        Controls.Add(menuPanel);
        Controls.Add(headerPanel);
        Controls.Add(topSeparator);
        Controls.Add(backdropPanel);
        Controls.Add(languagePanel);
        Controls.Add(scanForm);
        Controls.Add(backupPanel);
        Controls.Add(hostsPanel2);
        transition.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon)resources.GetObject(StringLookup.hn(-1379551093));
        Name = StringLookup.hn(-1379558194);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringLookup.hn(-1379549185);
        MouseDown += new MouseEventHandler(MainForm2_MouseDown);
        ((System.ComponentModel.ISupportInitialize)helpButton).EndInit();
        menuPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)menuToggleButton).EndInit();
        headerPanel.ResumeLayout(false);
        headerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)infoButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)closeButton).EndInit();
        ResumeLayout(false);
    }
}
