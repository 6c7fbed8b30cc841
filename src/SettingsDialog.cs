/*
 * Shows a borderless modal message box configured through chained setters that each return the
 * same instance. SetDialogKind changes controls and plays a sound at once, but the title, message
 * and button captions reach the controls only in ShowDialogBox, so text setters must run before
 * it. GetResult then reports which button closed the dialog, and the shared Settings instance
 * supplies the theme and stores the warning opt-out.
 */
using Bunifu.Framework.UI;
using Bunifu.UI.WinForms.BunifuButton;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

public sealed partial class SettingsDialog : Form
{
	private DialogKind dialogKind;

	private string title;

	private string message;

	private string primaryButtonText;

	private string secondaryButtonText;

	private string thirdButtonText;

	private IContainer components;

	private BunifuImageButton closeButton;

	private PictureBox infoPicture;

	private PictureBox questionPicture;

	private Label titleLabel;

	private Label messageLabel;

	private PictureBox errorPicture;

	private BunifuCheckbox dontShowCheckBox;

	private Label dontShowLabel;

	private BunifuElipse elipse;

	private Bunifu.UI.WinForms.BunifuButton.BunifuButton secondaryButton;

	private Bunifu.UI.WinForms.BunifuButton.BunifuButton primaryButton;

	private Bunifu.UI.WinForms.BunifuButton.BunifuButton thirdButton;

	private Settings settings = new Settings();

	/// <summary>
	/// Stays -1 unless the primary (1) or secondary (0) button closed the dialog; the third and
	/// close buttons leave it unchanged.
	/// </summary>
	private int pressed = -1;

	public SettingsDialog()
	{
		// Controls must exist before ApplyTheme recolours them, and the localizer is set up before
		// any later Localizer2.Get call.
		InitializeComponent();
		Localizer2.InitializeManager();
		ApplyTheme();
	}

	public int GetResult()
	{
		return pressed;
	}

	public SettingsDialog SetPrimaryColors(Color fillColor, Color borderColor)
	{
		primaryButton.IdleFillColor = fillColor;
		primaryButton.IdleBorderColor = borderColor;
		// Hover swaps the two colours: fill Green with border (0,69,0) gives a hover fill of
		// (0,69,0) outlined in Green.
		primaryButton.onHoverState.BorderColor = fillColor;
		primaryButton.onHoverState.FillColor = borderColor;
		return this;
	}

	public SettingsDialog SetSecondaryColors(Color fillColor, Color borderColor)
	{
		secondaryButton.IdleFillColor = fillColor;
		secondaryButton.IdleBorderColor = borderColor;
		secondaryButton.onHoverState.BorderColor = fillColor;
		secondaryButton.onHoverState.FillColor = borderColor;
		return this;
	}

	public SettingsDialog SetThirdColors(Color fillColor, Color borderColor)
	{
		thirdButton.IdleFillColor = fillColor;
		thirdButton.IdleBorderColor = borderColor;
		thirdButton.onHoverState.BorderColor = fillColor;
		thirdButton.onHoverState.FillColor = borderColor;
		return this;
	}

	public SettingsDialog SetThirdButtonText(string text)
	{
		thirdButtonText = text;
		return this;
	}

	public SettingsDialog SetSecondaryButtonText(string text)
	{
		secondaryButtonText = text;
		return this;
	}

	public SettingsDialog SetPrimaryButtonText(string text)
	{
		primaryButtonText = text;
		return this;
	}

	public void ShowDialogBox()
	{
		// A null caption falls back to a localized default; an empty string is kept as given.
		thirdButton.ButtonText = ((thirdButtonText == null) ? Localizer2.Get("Cancel") : thirdButtonText);
		secondaryButton.ButtonText = ((secondaryButtonText == null) ? Localizer2.Get("Not Apply") : secondaryButtonText);
		primaryButton.ButtonText = ((primaryButtonText == null) ? Localizer2.Get("Apply") : primaryButtonText);
		Text = title;
		titleLabel.Text = title;
		messageLabel.Text = message;
		// Blocks until a handler calls Close; GetResult is meaningful only after this returns.
		ShowDialog();
	}

	public SettingsDialog SetDialogKind(DialogKind kind)
	{
		// No branch re-shows a button, so hides accumulate across calls: Question then Error
		// leaves all three buttons hidden.
		dialogKind = kind;
		if (kind == DialogKind.Question)
		{
			questionPicture.Show();
			// The sound plays when the kind is set, not when the dialog is shown.
			SystemSounds.Exclamation.Play();
			infoPicture.Hide();
			errorPicture.Hide();
			thirdButton.Hide();
			dontShowCheckBox.Hide();
			dontShowLabel.Hide();
		}
		if (kind == DialogKind.Information)
		{
			infoPicture.Show();
			SystemSounds.Exclamation.Play();
			questionPicture.Hide();
			errorPicture.Hide();
			primaryButton.Hide();
			secondaryButton.Hide();
			dontShowCheckBox.Hide();
			dontShowLabel.Hide();
		}
		if (kind == DialogKind.Warning)
		{
			infoPicture.Show();
			SystemSounds.Exclamation.Play();
			questionPicture.Hide();
			errorPicture.Hide();
			primaryButton.Hide();
			secondaryButton.Hide();
			// The label stays visible here and receives localized text, unlike the other kinds.
			dontShowCheckBox.Show();
			dontShowLabel.Text = Localizer2.Get("Do not show it again");
		}
		if (kind == DialogKind.Error)
		{
			errorPicture.Show();
			SystemSounds.Hand.Play();
			questionPicture.Hide();
			infoPicture.Hide();
			primaryButton.Hide();
			secondaryButton.Hide();
			dontShowCheckBox.Hide();
			dontShowLabel.Hide();
		}
		return this;
	}

	public SettingsDialog SetTitleText(string text)
	{
		title = text;
		return this;
	}

	public SettingsDialog SetMessageText(string text)
	{
		message = text;
		return this;
	}

	private void ApplyTheme()
	{
		// Dark mode uses a (41,39,40) background with control-coloured text; the other mode
		// inverts the pair.
		settings.Load();
		if (settings.darkTeme)
		{
			base.BackColor = Color.FromArgb(41, 39, 40);
			closeButton.BackColor = Color.FromArgb(41, 39, 40);
			titleLabel.ForeColor = SystemColors.Control;
			messageLabel.ForeColor = SystemColors.Control;
			dontShowLabel.ForeColor = SystemColors.Control;
		}
		else
		{
			base.BackColor = SystemColors.Control;
			closeButton.BackColor = SystemColors.Control;
			titleLabel.ForeColor = Color.FromArgb(41, 39, 40);
			messageLabel.ForeColor = Color.FromArgb(41, 39, 40);
			dontShowLabel.ForeColor = Color.FromArgb(41, 39, 40);
		}
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void SettingsDialog_MouseDown(object sender, MouseEventArgs e)
	{
		// Releases mouse capture, then hands a synthesized message for this window straight to the
		// form's own WndProc.
		base.Capture = false;
		Message message = Message.Create(base.Handle, 161, new IntPtr(2), IntPtr.Zero);
		WndProc(ref message);
	}

	private void SecondaryButton_Click(object sender, EventArgs e)
	{
		pressed = 0;
		Close();
	}

	private void PrimaryButton_Click(object sender, EventArgs e)
	{
		pressed = 1;
		Close();
	}

	private void ThirdButton_Click(object sender, EventArgs e)
	{
		// The opt-out is saved only for a Warning dialog with the box ticked; other cases close
		// without saving.
		if (dontShowCheckBox.Checked && dialogKind == DialogKind.Warning)
		{
			settings.warning = false;
			settings.Save();
		}
		Close();
	}

	private void DontShowLabel_Click(object sender, EventArgs e)
	{
		dontShowCheckBox.Checked = !dontShowCheckBox.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and positions the controls and wires the click and mouse-down handlers; captions set
	/// here are overwritten by ShowDialogBox.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDialog));
		Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
		Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
		Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuButton.BunifuButton.StateProperties();
		closeButton = new BunifuImageButton();
		infoPicture = new PictureBox();
		questionPicture = new PictureBox();
		titleLabel = new Label();
		messageLabel = new Label();
		errorPicture = new PictureBox();
		dontShowCheckBox = new BunifuCheckbox();
		dontShowLabel = new Label();
		elipse = new BunifuElipse(components);
		secondaryButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
		primaryButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
		thirdButton = new Bunifu.UI.WinForms.BunifuButton.BunifuButton();
		((ISupportInitialize)closeButton).BeginInit();
		((ISupportInitialize)infoPicture).BeginInit();
		((ISupportInitialize)questionPicture).BeginInit();
		((ISupportInitialize)errorPicture).BeginInit();
		SuspendLayout();
		closeButton.BackColor = Color.FromArgb(41, 39, 40);
		closeButton.Cursor = Cursors.Hand;
		closeButton.ForeColor = Color.White;
		closeButton.Image = (Image)resources.GetObject("pictureBox_2.Image");
		closeButton.ImageActive = null;
		closeButton.Location = new Point(496, -1);
		closeButton.Name = "bunifuImageButton_0";
		closeButton.Size = new Size(28, 29);
		closeButton.SizeMode = PictureBoxSizeMode.Zoom;
		closeButton.TabIndex = 1;
		closeButton.TabStop = false;
		closeButton.Zoom = 10;
		closeButton.Click += CloseButton_Click;
		infoPicture.Image = (Image)resources.GetObject("bunifuPictureBox_0.Image");
		infoPicture.Location = new Point(23, 35);
		infoPicture.Name = "bunifuPictureBox_0";
		infoPicture.Size = new Size(96, 96);
		infoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		infoPicture.TabIndex = 2;
		infoPicture.TabStop = false;
		questionPicture.Image = (Image)resources.GetObject("bunifuPictureBox_3.Image");
		questionPicture.Location = new Point(23, 35);
		questionPicture.Name = "bunifuPictureBox_3";
		questionPicture.Size = new Size(96, 96);
		questionPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		questionPicture.TabIndex = 5;
		questionPicture.TabStop = false;
		titleLabel.AutoSize = true;
		titleLabel.Font = new Font("Segoe UI Semibold", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		titleLabel.ForeColor = Color.White;
		titleLabel.Location = new Point(20, 9);
		titleLabel.Name = "label_0";
		titleLabel.Size = new Size(70, 22);
		titleLabel.TabIndex = 8;
		titleLabel.Text = "Caption";
		messageLabel.AutoSize = true;
		messageLabel.Font = new Font("Segoe UI Semibold", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		messageLabel.ForeColor = Color.White;
		messageLabel.Location = new Point(125, 38);
		messageLabel.MaximumSize = new Size(300, 0);
		messageLabel.Name = "label_1";
		messageLabel.Size = new Size(70, 22);
		messageLabel.TabIndex = 7;
		messageLabel.Text = "Caption";
		errorPicture.Image = (Image)resources.GetObject("bunifuPictureBox_2.Image");
		errorPicture.Location = new Point(23, 36);
		errorPicture.Name = "bunifuPictureBox_2";
		errorPicture.Size = new Size(96, 96);
		errorPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		errorPicture.TabIndex = 9;
		errorPicture.TabStop = false;
		dontShowCheckBox.BackColor = Color.FromArgb(132, 135, 140);
		dontShowCheckBox.ChechedOffColor = Color.FromArgb(132, 135, 140);
		dontShowCheckBox.Checked = false;
		dontShowCheckBox.CheckedOnColor = Color.FromArgb(51, 205, 117);
		dontShowCheckBox.ForeColor = Color.White;
		dontShowCheckBox.Location = new Point(23, 171);
		dontShowCheckBox.Name = "checkBox_0";
		dontShowCheckBox.Size = new Size(20, 20);
		dontShowCheckBox.TabIndex = 10;
		dontShowLabel.AutoSize = true;
		dontShowLabel.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
		dontShowLabel.ForeColor = Color.White;
		dontShowLabel.Location = new Point(49, 173);
		dontShowLabel.Name = "bunifuCustomLabel1";
		dontShowLabel.Size = new Size(49, 15);
		dontShowLabel.TabIndex = 11;
		dontShowLabel.Text = "Caption";
		dontShowLabel.Click += DontShowLabel_Click;
		elipse.ElipseRadius = 5;
		elipse.TargetControl = this;
		secondaryButton.BackColor = Color.Transparent;
		secondaryButton.BackgroundImage = (Image)resources.GetObject("bunifuButton2.BackgroundImage");
		secondaryButton.ButtonText = "Apply";
		secondaryButton.ButtonTextMarginLeft = 0;
		secondaryButton.Cursor = Cursors.Hand;
		secondaryButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
		secondaryButton.DisabledFillColor = Color.Gray;
		secondaryButton.DisabledForecolor = Color.White;
		secondaryButton.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold);
		secondaryButton.ForeColor = Color.White;
		secondaryButton.IconLeftCursor = Cursors.Default;
		secondaryButton.IconPadding = 10;
		secondaryButton.IconRightCursor = Cursors.Default;
		secondaryButton.IdleBorderColor = Color.FromArgb(153, 0, 0);
		secondaryButton.IdleBorderRadius = 3;
		secondaryButton.IdleBorderThickness = 1;
		secondaryButton.IdleFillColor = Color.Red;
		secondaryButton.IdleIconLeftImage = null;
		secondaryButton.IdleIconRightImage = null;
		secondaryButton.Location = new Point(318, 170);
		secondaryButton.Name = "bunifuButton2";
		stateProperties.BorderColor = Color.Red;
		stateProperties.BorderRadius = 1;
		stateProperties.BorderThickness = 1;
		stateProperties.FillColor = Color.FromArgb(153, 0, 0);
		stateProperties.IconLeftImage = null;
		stateProperties.IconRightImage = null;
		secondaryButton.onHoverState = stateProperties;
		secondaryButton.Size = new Size(95, 31);
		secondaryButton.TabIndex = 34;
		secondaryButton.TextAlign = ContentAlignment.MiddleCenter;
		secondaryButton.Click += SecondaryButton_Click;
		primaryButton.BackColor = Color.Transparent;
		primaryButton.BackgroundImage = (Image)resources.GetObject("bunifuButton1.BackgroundImage");
		primaryButton.ButtonText = "Not Apply";
		primaryButton.ButtonTextMarginLeft = 0;
		primaryButton.Cursor = Cursors.Hand;
		primaryButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
		primaryButton.DisabledFillColor = Color.Gray;
		primaryButton.DisabledForecolor = Color.White;
		primaryButton.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold);
		primaryButton.ForeColor = Color.White;
		primaryButton.IconLeftCursor = Cursors.Default;
		primaryButton.IconPadding = 10;
		primaryButton.IconRightCursor = Cursors.Default;
		primaryButton.IdleBorderColor = Color.FromArgb(0, 69, 0);
		primaryButton.IdleBorderRadius = 3;
		primaryButton.IdleBorderThickness = 1;
		primaryButton.IdleFillColor = Color.Green;
		primaryButton.IdleIconLeftImage = null;
		primaryButton.IdleIconRightImage = null;
		primaryButton.Location = new Point(418, 170);
		primaryButton.Name = "bunifuButton1";
		stateProperties2.BorderColor = Color.Green;
		stateProperties2.BorderRadius = 1;
		stateProperties2.BorderThickness = 1;
		stateProperties2.FillColor = Color.FromArgb(0, 69, 0);
		stateProperties2.IconLeftImage = null;
		stateProperties2.IconRightImage = null;
		primaryButton.onHoverState = stateProperties2;
		primaryButton.Size = new Size(95, 31);
		primaryButton.TabIndex = 35;
		primaryButton.TextAlign = ContentAlignment.MiddleCenter;
		primaryButton.Click += PrimaryButton_Click;
		thirdButton.BackColor = Color.Transparent;
		thirdButton.BackgroundImage = (Image)resources.GetObject("bunifuButton3.BackgroundImage");
		thirdButton.ButtonText = "Cancel";
		thirdButton.ButtonTextMarginLeft = 0;
		thirdButton.Cursor = Cursors.Hand;
		thirdButton.DisabledBorderColor = Color.FromArgb(161, 161, 161);
		thirdButton.DisabledFillColor = Color.Gray;
		thirdButton.DisabledForecolor = Color.White;
		thirdButton.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold);
		thirdButton.ForeColor = Color.White;
		thirdButton.IconLeftCursor = Cursors.Default;
		thirdButton.IconPadding = 10;
		thirdButton.IconRightCursor = Cursors.Default;
		thirdButton.IdleBorderColor = Color.FromArgb(12, 7, 94);
		thirdButton.IdleBorderRadius = 3;
		thirdButton.IdleBorderThickness = 1;
		thirdButton.IdleFillColor = Color.Blue;
		thirdButton.IdleIconLeftImage = null;
		thirdButton.IdleIconRightImage = null;
		thirdButton.Location = new Point(419, 170);
		thirdButton.Name = "bunifuButton3";
		stateProperties3.BorderColor = Color.Blue;
		stateProperties3.BorderRadius = 1;
		stateProperties3.BorderThickness = 1;
		stateProperties3.FillColor = Color.FromArgb(12, 7, 94);
		stateProperties3.IconLeftImage = null;
		stateProperties3.IconRightImage = null;
		thirdButton.onHoverState = stateProperties3;
		thirdButton.Size = new Size(95, 31);
		thirdButton.TabIndex = 36;
		thirdButton.TextAlign = ContentAlignment.MiddleCenter;
		thirdButton.Click += ThirdButton_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(41, 39, 40);
		ClientSize = new Size(524, 205);
		Controls.Add(primaryButton);
		Controls.Add(secondaryButton);
		Controls.Add(dontShowLabel);
		Controls.Add(dontShowCheckBox);
		Controls.Add(titleLabel);
		Controls.Add(messageLabel);
		Controls.Add(closeButton);
		Controls.Add(questionPicture);
		Controls.Add(infoPicture);
		Controls.Add(errorPicture);
		Controls.Add(thirdButton);
		FormBorderStyle = FormBorderStyle.None;
		Icon = (Icon)resources.GetObject("$this.Icon");
		Name = "Dialog";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Dialog";
		MouseDown += SettingsDialog_MouseDown;
		((ISupportInitialize)closeButton).EndInit();
		((ISupportInitialize)infoPicture).EndInit();
		((ISupportInitialize)questionPicture).EndInit();
		((ISupportInitialize)errorPicture).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
