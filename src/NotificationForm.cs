/*
 * Shows a borderless toast form anchored near the top of its parent form, with a title, message,
 * background colour and one of two icons. Loading positions it and starts a fade-in timer, which
 * hands off to a fade-out timer that closes the form. A mouse press anywhere on the form starts a
 * window drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bunifu.Framework.UI;

public sealed class NotificationForm : Form
{
	private UserControl parentControl;

	private IContainer components;

	private BunifuImageButton closeButton;

	private PictureBox primaryIcon;

	private Timer fadeInTimer;

	private Timer fadeOutTimer;

	private Label titleLabel;

	private Label infoLabel;

	private PictureBox secondaryIcon;

	private BunifuElipse elipse;

	public NotificationForm(UserControl parent, string info, string title, Color color, byte type)
	{
		this.InitializeComponent();
		this.parentControl = parent;
		this.BackColor = color;
		this.titleLabel.Text = title;
		// Height grows with the title length, so a 10-character title adds 15 pixels.
		this.Height += title.Length + 5;
		this.infoLabel.Text = info;
		this.closeButton.BackColor = color;
		this.closeButton.ForeColor = color;
		// Type 0 keeps only the primary icon and type 1 only the secondary; any other value leaves
		// both stacked at the same spot.
		if (type == 0)
		{
			this.secondaryIcon.Hide();
		}
		if (type == 1)
		{
			this.primaryIcon.Hide();
		}
	}

	private void NotificationForm_Load(object sender, EventArgs e)
	{
		base.Top = this.parentControl.ParentForm.Location.Y + 35;
		// The right edge lands 35 pixels left of a point 1000 pixels right of the parent's left
		// edge.
		base.Left = this.parentControl.ParentForm.Location.X + 1000 - base.Width - 35;
		this.fadeInTimer.Start();
	}

	private void NotificationForm_MouseDown(object sender, MouseEventArgs e)
	{
		base.Capture = false;
		Message message = Message.Create(base.Handle, 161, new IntPtr(2), IntPtr.Zero);
		base.WndProc(ref message);
	}

	private void FadeInTimer_Tick(object sender, EventArgs e)
	{
		// Starting from 0.7, eight ticks of 0.04 reach full opacity.
		if (base.Opacity < 1.0)
		{
			base.Opacity += 0.04;
			return;
		}
		this.fadeOutTimer.Start();
	}

	private void FadeOutTimer_Tick(object sender, EventArgs e)
	{
		// Stopping the fade-in timer here keeps its later ticks from restarting the fade-out.
		this.fadeInTimer.Stop();
		if (base.Opacity > 0.0)
		{
			base.Opacity -= 0.04;
			return;
		}
		base.Close();
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(NotificationForm));
		this.closeButton = new BunifuImageButton();
		this.primaryIcon = new PictureBox();
		this.fadeInTimer = new Timer(this.components);
		this.fadeOutTimer = new Timer(this.components);
		this.titleLabel = new Label();
		this.infoLabel = new Label();
		this.secondaryIcon = new PictureBox();
		this.elipse = new BunifuElipse(this.components);
		((ISupportInitialize)this.closeButton).BeginInit();
		((ISupportInitialize)this.primaryIcon).BeginInit();
		((ISupportInitialize)this.secondaryIcon).BeginInit();
		this.SuspendLayout();
		// closeButton
		this.closeButton.BackColor = Color.Transparent;
		this.closeButton.Cursor = Cursors.Hand;
		this.closeButton.Font = new Font(StringLookup.hn(-1379549569), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.closeButton.ForeColor = Color.Transparent;
		this.closeButton.Image = (Image)resources.GetObject(StringLookup.hn(-1379550932));
		this.closeButton.ImageActive = null;
		this.closeButton.Location = new Point(309, 2);
		this.closeButton.Name = StringLookup.hn(-1379550952);
		this.closeButton.Size = new Size(28, 29);
		this.closeButton.SizeMode = PictureBoxSizeMode.Zoom;
		this.closeButton.TabIndex = 0;
		this.closeButton.TabStop = false;
		this.closeButton.Zoom = 10;
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		// primaryIcon
		this.primaryIcon.Image = (Image)resources.GetObject(StringLookup.hn(-1379550966));
		this.primaryIcon.Location = new Point(10, 12);
		this.primaryIcon.Name = StringLookup.hn(-1379551006);
		this.primaryIcon.Size = new Size(64, 64);
		this.primaryIcon.SizeMode = PictureBoxSizeMode.AutoSize;
		this.primaryIcon.TabIndex = 1;
		this.primaryIcon.TabStop = false;
		// fadeInTimer
		this.fadeInTimer.Tick += new EventHandler(this.FadeInTimer_Tick);
		// fadeOutTimer
		this.fadeOutTimer.Tick += new EventHandler(this.FadeOutTimer_Tick);
		// titleLabel
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(StringLookup.hn(-1379549438), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.titleLabel.ForeColor = Color.White;
		this.titleLabel.Location = new Point(89, 32);
		this.titleLabel.MaximumSize = new Size(200, 0);
		this.titleLabel.Name = StringLookup.hn(-1379551024);
		this.titleLabel.Size = new Size(82, 24);
		this.titleLabel.TabIndex = 2;
		this.titleLabel.Text = StringLookup.hn(-1379551035);
		// infoLabel
		this.infoLabel.AutoSize = true;
		this.infoLabel.Font = new Font(StringLookup.hn(-1379549438), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.infoLabel.ForeColor = Color.White;
		this.infoLabel.Location = new Point(84, 8);
		this.infoLabel.Name = StringLookup.hn(-1379551056);
		this.infoLabel.Size = new Size(63, 19);
		this.infoLabel.TabIndex = 3;
		this.infoLabel.Text = StringLookup.hn(-1379551035);
		// secondaryIcon
		this.secondaryIcon.Image = (Image)resources.GetObject(StringLookup.hn(-1379551067));
		this.secondaryIcon.Location = new Point(10, 12);
		this.secondaryIcon.Name = StringLookup.hn(-1379551075);
		this.secondaryIcon.Size = new Size(64, 64);
		this.secondaryIcon.SizeMode = PictureBoxSizeMode.AutoSize;
		this.secondaryIcon.TabIndex = 4;
		this.secondaryIcon.TabStop = false;
		// elipse
		this.elipse.ElipseRadius = 5;
		this.elipse.TargetControl = this;
		// NotificationForm
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.SeaGreen;
		this.ClientSize = new Size(339, 89);
		this.Controls.Add(this.infoLabel);
		this.Controls.Add(this.titleLabel);
		this.Controls.Add(this.primaryIcon);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.secondaryIcon);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = (Icon)resources.GetObject(StringLookup.hn(-1379551093));
		this.Name = StringLookup.hn(-1379551112);
		this.Opacity = 0.7;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = StringLookup.hn(-1379551112);
		this.Load += new EventHandler(this.NotificationForm_Load);
		this.MouseDown += new MouseEventHandler(this.NotificationForm_MouseDown);
		((ISupportInitialize)this.closeButton).EndInit();
		((ISupportInitialize)this.primaryIcon).EndInit();
		((ISupportInitialize)this.secondaryIcon).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
