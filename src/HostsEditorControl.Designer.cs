using System;

public sealed partial class HostsEditorControl
{
    /// <summary> 
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(Boolean disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostsEditorControl));
        Bunifu.ToggleSwitch.ToggleState toggleState1 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState2 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState3 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState4 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState5 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState6 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState7 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState8 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.ToggleSwitch.ToggleState toggleState9 = new Bunifu.ToggleSwitch.ToggleState();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties5 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties6 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
        this.hostsTextBox = new System.Windows.Forms.TextBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.advancedLabel = new System.Windows.Forms.Label();
        this.advancedToggle = new Bunifu.ToggleSwitch.BunifuToggleSwitch();
        this.readOnlyToggle = new Bunifu.ToggleSwitch.BunifuToggleSwitch();
        this.hiddenToggle = new Bunifu.ToggleSwitch.BunifuToggleSwitch();
        this.readOnlyLabel = new Bunifu.Framework.UI.BunifuCustomLabel();
        this.hiddenLabel = new Bunifu.Framework.UI.BunifuCustomLabel();
        this.writeButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.openButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.backupButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.loadFromFileButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.saveAsButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.applyAttributesButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
        this.SuspendLayout();
        // 
        // hostsTextBox
        // 
        this.hostsTextBox.AcceptsReturn = true;
        this.hostsTextBox.AcceptsTab = true;
        this.hostsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.hostsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.hostsTextBox.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.hostsTextBox.Location = new System.Drawing.Point(0, 0);
        this.hostsTextBox.Multiline = true;
        this.hostsTextBox.Name = StringLookup.Get(-1379552009);
        this.hostsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.hostsTextBox.Size = new System.Drawing.Size(755, 341);
        this.hostsTextBox.TabIndex = 15;
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.titleLabel.Location = new System.Drawing.Point(3, 356);
        this.titleLabel.Name = StringLookup.Get(-1379549474);
        this.titleLabel.Size = new System.Drawing.Size(120, 18);
        this.titleLabel.TabIndex = 17;
        this.titleLabel.Text = StringLookup.Get(-1379554297);
        // 
        // advancedLabel
        // 
        this.advancedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.advancedLabel.AutoSize = true;
        this.advancedLabel.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.advancedLabel.Location = new System.Drawing.Point(462, 350);
        this.advancedLabel.Name = StringLookup.Get(-1379551024);
        this.advancedLabel.Size = new System.Drawing.Size(136, 36);
        this.advancedLabel.TabIndex = 27;
        this.advancedLabel.Text = StringLookup.Get(-1379553310);
        this.advancedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // advancedToggle
        // 
        this.advancedToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.advancedToggle.Animation = 5;
        this.advancedToggle.BackColor = System.Drawing.Color.Transparent;
        this.advancedToggle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379551562))));
        this.advancedToggle.Cursor = System.Windows.Forms.Cursors.Hand;
        this.advancedToggle.Location = new System.Drawing.Point(513, 391);
        this.advancedToggle.Name = StringLookup.Get(-1379551599);
        this.advancedToggle.Size = new System.Drawing.Size(35, 20);
        this.advancedToggle.TabIndex = 28;

        toggleState1.BackColor = System.Drawing.Color.Empty;
        toggleState1.BackColorInner = System.Drawing.Color.Empty;
        toggleState1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
        toggleState1.BorderColorInner = System.Drawing.Color.Empty;
        toggleState1.BorderRadius = 1;
        toggleState1.BorderRadiusInner = 1;
        toggleState1.BorderThickness = 1;
        toggleState1.BorderThicknessInner = 1;
        this.advancedToggle.ToggleStateDisabled = toggleState1;
        toggleState2.BackColor = System.Drawing.Color.Gray;
        toggleState2.BackColorInner = System.Drawing.Color.White;
        toggleState2.BorderColor = System.Drawing.Color.Gray;
        toggleState2.BorderColorInner = System.Drawing.Color.White;
        toggleState2.BorderRadius = 17;
        toggleState2.BorderRadiusInner = 15;
        toggleState2.BorderThickness = 1;
        toggleState2.BorderThicknessInner = 1;
        this.advancedToggle.ToggleStateOff = toggleState2;
        toggleState3.BackColor = System.Drawing.Color.CornflowerBlue;
        toggleState3.BackColorInner = System.Drawing.Color.White;
        toggleState3.BorderColor = System.Drawing.Color.CornflowerBlue;
        toggleState3.BorderColorInner = System.Drawing.Color.White;
        toggleState3.BorderRadius = 17;
        toggleState3.BorderRadiusInner = 15;
        toggleState3.BorderThickness = 1;
        toggleState3.BorderThicknessInner = 1;
        this.advancedToggle.ToggleStateOn = toggleState3;
        this.advancedToggle.Value = false;
        this.advancedToggle.Click += new System.EventHandler(AdvancedToggleClick);
        // 
        // readOnlyToggle
        // 
        this.readOnlyToggle.Animation = 5;
        this.readOnlyToggle.BackColor = System.Drawing.Color.Transparent;
        this.readOnlyToggle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379553351))));
        this.readOnlyToggle.Cursor = System.Windows.Forms.Cursors.Hand;
        this.readOnlyToggle.Location = new System.Drawing.Point(147, 382);
        this.readOnlyToggle.Name = StringLookup.Get(-1379553393);
        this.readOnlyToggle.Size = new System.Drawing.Size(35, 20);
        this.readOnlyToggle.TabIndex = 29;

        toggleState4.BackColor = System.Drawing.Color.Empty;
        toggleState4.BackColorInner = System.Drawing.Color.Empty;
        toggleState4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
        toggleState4.BorderColorInner = System.Drawing.Color.Empty;
        toggleState4.BorderRadius = 1;
        toggleState4.BorderRadiusInner = 1;
        toggleState4.BorderThickness = 1;
        toggleState4.BorderThicknessInner = 1;
        this.readOnlyToggle.ToggleStateDisabled = toggleState4;
        toggleState5.BackColor = System.Drawing.Color.Gray;
        toggleState5.BackColorInner = System.Drawing.Color.White;
        toggleState5.BorderColor = System.Drawing.Color.Gray;
        toggleState5.BorderColorInner = System.Drawing.Color.White;
        toggleState5.BorderRadius = 17;
        toggleState5.BorderRadiusInner = 15;
        toggleState5.BorderThickness = 1;
        toggleState5.BorderThicknessInner = 1;
        this.readOnlyToggle.ToggleStateOff = toggleState5;
        toggleState6.BackColor = System.Drawing.Color.LightSeaGreen;
        toggleState6.BackColorInner = System.Drawing.Color.White;
        toggleState6.BorderColor = System.Drawing.Color.LightSeaGreen;
        toggleState6.BorderColorInner = System.Drawing.Color.White;
        toggleState6.BorderRadius = 17;
        toggleState6.BorderRadiusInner = 15;
        toggleState6.BorderThickness = 1;
        toggleState6.BorderThicknessInner = 1;
        this.readOnlyToggle.ToggleStateOn = toggleState6;
        this.readOnlyToggle.Value = false;
        // 
        // hiddenToggle
        // 
        this.hiddenToggle.Animation = 5;
        this.hiddenToggle.BackColor = System.Drawing.Color.Transparent;
        this.hiddenToggle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379553435))));
        this.hiddenToggle.Cursor = System.Windows.Forms.Cursors.Hand;
        this.hiddenToggle.Location = new System.Drawing.Point(147, 408);
        this.hiddenToggle.Name = StringLookup.Get(-1379553461);
        this.hiddenToggle.Size = new System.Drawing.Size(35, 20);
        this.hiddenToggle.TabIndex = 30;

        toggleState7.BackColor = System.Drawing.Color.Empty;
        toggleState7.BackColorInner = System.Drawing.Color.Empty;
        toggleState7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
        toggleState7.BorderColorInner = System.Drawing.Color.Empty;
        toggleState7.BorderRadius = 1;
        toggleState7.BorderRadiusInner = 1;
        toggleState7.BorderThickness = 1;
        toggleState7.BorderThicknessInner = 1;
        this.hiddenToggle.ToggleStateDisabled = toggleState7;
        toggleState8.BackColor = System.Drawing.Color.Gray;
        toggleState8.BackColorInner = System.Drawing.Color.White;
        toggleState8.BorderColor = System.Drawing.Color.Gray;
        toggleState8.BorderColorInner = System.Drawing.Color.White;
        toggleState8.BorderRadius = 17;
        toggleState8.BorderRadiusInner = 15;
        toggleState8.BorderThickness = 1;
        toggleState8.BorderThicknessInner = 1;
        this.hiddenToggle.ToggleStateOff = toggleState8;
        toggleState9.BackColor = System.Drawing.Color.LightSeaGreen;
        toggleState9.BackColorInner = System.Drawing.Color.White;
        toggleState9.BorderColor = System.Drawing.Color.LightSeaGreen;
        toggleState9.BorderColorInner = System.Drawing.Color.White;
        toggleState9.BorderRadius = 17;
        toggleState9.BorderRadiusInner = 15;
        toggleState9.BorderThickness = 1;
        toggleState9.BorderThicknessInner = 1;
        this.hiddenToggle.ToggleStateOn = toggleState9;
        this.hiddenToggle.Value = false;
        // 
        // readOnlyLabel
        // 
        this.readOnlyLabel.AutoSize = true;
        this.readOnlyLabel.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 9F, System.Drawing.FontStyle.Bold);
        this.readOnlyLabel.Location = new System.Drawing.Point(3, 382);
        this.readOnlyLabel.Name = StringLookup.Get(-1379553503);
        this.readOnlyLabel.Size = new System.Drawing.Size(126, 14);
        this.readOnlyLabel.TabIndex = 31;
        this.readOnlyLabel.Text = StringLookup.Get(-1379553530);
        // 
        // hiddenLabel
        // 
        this.hiddenLabel.AutoSize = true;
        this.hiddenLabel.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 9F, System.Drawing.FontStyle.Bold);
        this.hiddenLabel.Location = new System.Drawing.Point(3, 408);
        this.hiddenLabel.Name = StringLookup.Get(-1379553553);
        this.hiddenLabel.Size = new System.Drawing.Size(56, 14);
        this.hiddenLabel.TabIndex = 32;
        this.hiddenLabel.Text = StringLookup.Get(-1379553596);
        // 
        // writeButton
        // 
        this.writeButton.BackColor = System.Drawing.Color.Transparent;
        this.writeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379552240))));
        this.writeButton.ButtonText = StringLookup.Get(-1379553615);
        this.writeButton.ButtonTextMarginLeft = 0;
        this.writeButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.writeButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.writeButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.writeButton.DisabledForecolor = System.Drawing.Color.White;
        this.writeButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.writeButton.ForeColor = System.Drawing.Color.White;
        this.writeButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.writeButton.IconPadding = 10;
        this.writeButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.writeButton.IdleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(123)))));
        this.writeButton.IdleBorderRadius = 3;
        this.writeButton.IdleBorderThickness = 1;
        this.writeButton.IdleFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(181)))), ((int)(((byte)(147)))));
        this.writeButton.IdleIconLeftImage = null;
        this.writeButton.IdleIconRightImage = null;
        this.writeButton.Location = new System.Drawing.Point(6, 459);
        this.writeButton.Name = StringLookup.Get(-1379551277);

        stateProperties1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(181)))), ((int)(((byte)(147)))));
        stateProperties1.BorderRadius = 1;
        stateProperties1.BorderThickness = 1;
        stateProperties1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(123)))));
        stateProperties1.IconLeftImage = null;
        stateProperties1.IconRightImage = null;
        this.writeButton.onHoverState = stateProperties1;
        this.writeButton.Size = new System.Drawing.Size(139, 39);
        this.writeButton.TabIndex = 33;
        this.writeButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.writeButton.Click += new System.EventHandler(WriteHosts);
        // 
        // openButton
        // 
        this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.openButton.BackColor = System.Drawing.Color.Transparent;
        this.openButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379553642))));
        this.openButton.ButtonText = StringLookup.Get(-1379553666);
        this.openButton.ButtonTextMarginLeft = 0;
        this.openButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.openButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.openButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.openButton.DisabledForecolor = System.Drawing.Color.White;
        this.openButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.openButton.ForeColor = System.Drawing.Color.White;
        this.openButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.openButton.IconPadding = 10;
        this.openButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.openButton.IdleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(48)))), ((int)(((byte)(13)))));
        this.openButton.IdleBorderRadius = 3;
        this.openButton.IdleBorderThickness = 1;
        this.openButton.IdleFillColor = System.Drawing.Color.SaddleBrown;
        this.openButton.IdleIconLeftImage = null;
        this.openButton.IdleIconRightImage = null;
        this.openButton.Location = new System.Drawing.Point(431, 424);
        this.openButton.Name = StringLookup.Get(-1379553685);

        stateProperties2.BorderColor = System.Drawing.Color.SaddleBrown;
        stateProperties2.BorderRadius = 1;
        stateProperties2.BorderThickness = 1;
        stateProperties2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(48)))), ((int)(((byte)(13)))));
        stateProperties2.IconLeftImage = null;
        stateProperties2.IconRightImage = null;
        this.openButton.onHoverState = stateProperties2;
        this.openButton.Size = new System.Drawing.Size(159, 39);
        this.openButton.TabIndex = 34;
        this.openButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.openButton.Click += new System.EventHandler(OpenHostsClick);
        // 
        // backupButton
        // 
        this.backupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.backupButton.BackColor = System.Drawing.Color.Transparent;
        this.backupButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379552149))));
        this.backupButton.ButtonText = StringLookup.Get(-1379553725);
        this.backupButton.ButtonTextMarginLeft = 0;
        this.backupButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.backupButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.backupButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.backupButton.DisabledForecolor = System.Drawing.Color.White;
        this.backupButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.backupButton.ForeColor = System.Drawing.Color.White;
        this.backupButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.backupButton.IconPadding = 10;
        this.backupButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.backupButton.IdleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(93)))), ((int)(((byte)(112)))));
        this.backupButton.IdleBorderRadius = 3;
        this.backupButton.IdleBorderThickness = 1;
        this.backupButton.IdleFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(148)))));
        this.backupButton.IdleIconLeftImage = null;
        this.backupButton.IdleIconRightImage = null;
        this.backupButton.Location = new System.Drawing.Point(431, 469);
        this.backupButton.Name = StringLookup.Get(-1379550952);

        stateProperties3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(148)))));
        stateProperties3.BorderRadius = 1;
        stateProperties3.BorderThickness = 1;
        stateProperties3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(93)))), ((int)(((byte)(112)))));
        stateProperties3.IconLeftImage = null;
        stateProperties3.IconRightImage = null;
        this.backupButton.onHoverState = stateProperties3;
        this.backupButton.Size = new System.Drawing.Size(159, 39);
        this.backupButton.TabIndex = 35;
        this.backupButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.backupButton.Click += new System.EventHandler(BackupHostsClick);
        // 
        // loadFromFileButton
        // 
        this.loadFromFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.loadFromFileButton.BackColor = System.Drawing.Color.Transparent;
        this.loadFromFileButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379553760))));
        this.loadFromFileButton.ButtonText = StringLookup.Get(-1379553790);
        this.loadFromFileButton.ButtonTextMarginLeft = 0;
        this.loadFromFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.loadFromFileButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.loadFromFileButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.loadFromFileButton.DisabledForecolor = System.Drawing.Color.White;
        this.loadFromFileButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.loadFromFileButton.ForeColor = System.Drawing.Color.White;
        this.loadFromFileButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.loadFromFileButton.IconPadding = 10;
        this.loadFromFileButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.loadFromFileButton.IdleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(38)))), ((int)(((byte)(153)))));
        this.loadFromFileButton.IdleBorderRadius = 3;
        this.loadFromFileButton.IdleBorderThickness = 1;
        this.loadFromFileButton.IdleFillColor = System.Drawing.Color.DarkOrchid;
        this.loadFromFileButton.IdleIconLeftImage = null;
        this.loadFromFileButton.IdleIconRightImage = null;
        this.loadFromFileButton.Location = new System.Drawing.Point(593, 424);
        this.loadFromFileButton.Name = StringLookup.Get(-1379554839);

        stateProperties4.BorderColor = System.Drawing.Color.DarkOrchid;
        stateProperties4.BorderRadius = 1;
        stateProperties4.BorderThickness = 1;
        stateProperties4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(38)))), ((int)(((byte)(153)))));
        stateProperties4.IconLeftImage = null;
        stateProperties4.IconRightImage = null;
        this.loadFromFileButton.onHoverState = stateProperties4;
        this.loadFromFileButton.Size = new System.Drawing.Size(159, 39);
        this.loadFromFileButton.TabIndex = 36;
        this.loadFromFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.loadFromFileButton.Click += new System.EventHandler(LoadFromFileClick);
        // 
        // saveAsButton
        // 
        this.saveAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.saveAsButton.BackColor = System.Drawing.Color.Transparent;
        this.saveAsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379554853))));
        this.saveAsButton.ButtonText = StringLookup.Get(-1379554883);
        this.saveAsButton.ButtonTextMarginLeft = 0;
        this.saveAsButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.saveAsButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.saveAsButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.saveAsButton.DisabledForecolor = System.Drawing.Color.White;
        this.saveAsButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.saveAsButton.ForeColor = System.Drawing.Color.White;
        this.saveAsButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.saveAsButton.IconPadding = 10;
        this.saveAsButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.saveAsButton.IdleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(127)))), ((int)(((byte)(79)))));
        this.saveAsButton.IdleBorderRadius = 3;
        this.saveAsButton.IdleBorderThickness = 1;
        this.saveAsButton.IdleFillColor = System.Drawing.Color.MediumSeaGreen;
        this.saveAsButton.IdleIconLeftImage = null;
        this.saveAsButton.IdleIconRightImage = null;
        this.saveAsButton.Location = new System.Drawing.Point(593, 469);
        this.saveAsButton.Name = StringLookup.Get(-1379554940);

        stateProperties5.BorderColor = System.Drawing.Color.MediumSeaGreen;
        stateProperties5.BorderRadius = 1;
        stateProperties5.BorderThickness = 1;
        stateProperties5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(127)))), ((int)(((byte)(79)))));
        stateProperties5.IconLeftImage = null;
        stateProperties5.IconRightImage = null;
        this.saveAsButton.onHoverState = stateProperties5;
        this.saveAsButton.Size = new System.Drawing.Size(159, 39);
        this.saveAsButton.TabIndex = 37;
        this.saveAsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.saveAsButton.Click += new System.EventHandler(SaveHostsAsClick);
        // 
        // applyAttributesButton
        // 
        this.applyAttributesButton.BackColor = System.Drawing.Color.Transparent;
        this.applyAttributesButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-1379551338))));
        this.applyAttributesButton.ButtonText = StringLookup.Get(-1379554954);
        this.applyAttributesButton.ButtonTextMarginLeft = 0;
        this.applyAttributesButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.applyAttributesButton.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
        this.applyAttributesButton.DisabledFillColor = System.Drawing.Color.Gray;
        this.applyAttributesButton.DisabledForecolor = System.Drawing.Color.White;
        this.applyAttributesButton.Font = new System.Drawing.Font(StringLookup.Get(-1379549438), 11.25F, System.Drawing.FontStyle.Bold);
        this.applyAttributesButton.ForeColor = System.Drawing.Color.White;
        this.applyAttributesButton.IconLeftCursor = System.Windows.Forms.Cursors.Default;
        this.applyAttributesButton.IconPadding = 10;
        this.applyAttributesButton.IconRightCursor = System.Windows.Forms.Cursors.Default;
        this.applyAttributesButton.IdleBorderColor = System.Drawing.Color.Fuchsia;
        this.applyAttributesButton.IdleBorderRadius = 3;
        this.applyAttributesButton.IdleBorderThickness = 1;
        this.applyAttributesButton.IdleFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.applyAttributesButton.IdleIconLeftImage = null;
        this.applyAttributesButton.IdleIconRightImage = null;
        this.applyAttributesButton.Location = new System.Drawing.Point(197, 384);
        this.applyAttributesButton.Name = StringLookup.Get(-1379551419);

        stateProperties6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        stateProperties6.BorderRadius = 1;
        stateProperties6.BorderThickness = 1;
        stateProperties6.FillColor = System.Drawing.Color.Fuchsia;
        stateProperties6.IconLeftImage = null;
        stateProperties6.IconRightImage = null;
        this.applyAttributesButton.onHoverState = stateProperties6;
        this.applyAttributesButton.Size = new System.Drawing.Size(139, 39);
        this.applyAttributesButton.TabIndex = 38;
        this.applyAttributesButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.applyAttributesButton.Click += new System.EventHandler(ApplyAttributesClick);
        // 
        // HostsEditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.applyAttributesButton);
        this.Controls.Add(this.saveAsButton);
        this.Controls.Add(this.loadFromFileButton);
        this.Controls.Add(this.backupButton);
        this.Controls.Add(this.openButton);
        this.Controls.Add(this.writeButton);
        this.Controls.Add(this.hiddenLabel);
        this.Controls.Add(this.readOnlyLabel);
        this.Controls.Add(this.hiddenToggle);
        this.Controls.Add(this.readOnlyToggle);
        this.Controls.Add(this.advancedToggle);
        this.Controls.Add(this.advancedLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.hostsTextBox);
        this.Name = StringLookup.Get(-1379554975);
        this.Size = new System.Drawing.Size(755, 511);
        this.Load += new System.EventHandler(HostsEditorControl_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.TextBox hostsTextBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label advancedLabel;
    private Bunifu.ToggleSwitch.BunifuToggleSwitch advancedToggle;
    private Bunifu.ToggleSwitch.BunifuToggleSwitch readOnlyToggle;
    private Bunifu.ToggleSwitch.BunifuToggleSwitch hiddenToggle;
    private Bunifu.Framework.UI.BunifuCustomLabel readOnlyLabel;
    private Bunifu.Framework.UI.BunifuCustomLabel hiddenLabel;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton writeButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton openButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton backupButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton loadFromFileButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton saveAsButton;
    private Bunifu.UI.WinForms.BunifuButton.BunifuButton applyAttributesButton;
}
