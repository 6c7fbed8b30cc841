// Stand-in for the Bunifu UI controls: only the types and members the designers use, each doing
// its small job with plain Windows Forms drawing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    /// <summary>A picture box that shows Image and raises Click.</summary>
    public class BunifuImageButton : PictureBox
    {
        public Image ImageActive { get; set; }
        public int Zoom { get; set; }
    }

    public class BunifuCustomLabel : Label
    {
    }

    /// <summary>A line across (or down) the control.</summary>
    public class BunifuSeparator : UserControl
    {
        public Color LineColor { get; set; }
        public int LineThickness { get; set; }
        public int Transparency { get; set; }
        public bool Vertical { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(Color.FromArgb(Transparency, LineColor), Math.Max(1, LineThickness)))
            {
                if (Vertical)
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    /// <summary>A box that flips Checked when clicked.</summary>
    public class BunifuCheckbox : Control
    {
        private bool isChecked;

        public Color ChechedOffColor { get; set; }
        public Color CheckedOnColor { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(Checked ? CheckedOnColor : ChechedOffColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            if (Checked)
            {
                using (var pen = new Pen(ForeColor, 2))
                    e.Graphics.DrawLines(pen, new[] { new Point(4, Height / 2), new Point(Width / 2 - 1, Height - 5), new Point(Width - 4, 4) });
            }
        }
    }

    /// <summary>Rounds the corners of its target.</summary>
    public class BunifuElipse : Component
    {
        private Control targetControl;

        public BunifuElipse(IContainer container)
        {
            container.Add(this);
        }

        public int ElipseRadius { get; set; }

        public Control TargetControl
        {
            get { return targetControl; }
            set
            {
                targetControl = value;
                targetControl.SizeChanged += (sender, e) => Round();
                Round();
            }
        }

        private void Round()
        {
            int d = Math.Max(1, ElipseRadius * 2);
            var r = new Rectangle(Point.Empty, targetControl.Size);
            if (r.Width <= d || r.Height <= d) return;
            var path = new GraphicsPath();
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            targetControl.Region = new Region(path);
        }
    }

    /// <summary>Dragging the target control moves the form it sits on.</summary>
    public class BunifuDragControl : Component
    {
        private Control targetControl;
        private Point grip;

        public BunifuDragControl(IContainer container)
        {
            container.Add(this);
        }

        public bool Fixed { get; set; }
        public bool Horizontal { get; set; }
        public bool Vertical { get; set; }

        public Control TargetControl
        {
            get { return targetControl; }
            set
            {
                targetControl = value;
                targetControl.MouseDown += (sender, e) => grip = e.Location;
                targetControl.MouseMove += (sender, e) =>
                {
                    Form form = targetControl.FindForm();
                    if (e.Button != MouseButtons.Left || form == null) return;
                    form.Location = new Point(form.Left + (Horizontal ? e.X - grip.X : 0), form.Top + (Vertical ? e.Y - grip.Y : 0));
                };
            }
        }
    }
}

namespace Bunifu.UI.WinForms.BunifuButton
{
    /// <summary>A flat button that paints ButtonText on its fill colour and raises Click.</summary>
    public class BunifuButton : Control
    {
        private string buttonText;
        private bool hovered;

        public BunifuButton()
        {
            onHoverState = new StateProperties();
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public class StateProperties
        {
            public Color BorderColor { get; set; }
            public int BorderRadius { get; set; }
            public int BorderThickness { get; set; }
            public Color FillColor { get; set; }
            public Image IconLeftImage { get; set; }
            public Image IconRightImage { get; set; }
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; Invalidate(); }
        }

        public int ButtonTextMarginLeft { get; set; }
        public Color DisabledBorderColor { get; set; }
        public Color DisabledFillColor { get; set; }
        public Color DisabledForecolor { get; set; }
        public Cursor IconLeftCursor { get; set; }
        public int IconPadding { get; set; }
        public Cursor IconRightCursor { get; set; }
        public Color IdleBorderColor { get; set; }
        public int IdleBorderRadius { get; set; }
        public int IdleBorderThickness { get; set; }
        public Color IdleFillColor { get; set; }
        public Image IdleIconLeftImage { get; set; }
        public Image IdleIconRightImage { get; set; }
        public StateProperties onHoverState { get; set; }
        public ContentAlignment TextAlign { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color fill = !Enabled ? DisabledFillColor : hovered ? onHoverState.FillColor : IdleFillColor;
            Color border = !Enabled ? DisabledBorderColor : hovered ? onHoverState.BorderColor : IdleBorderColor;
            var r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var brush = new SolidBrush(fill))
                e.Graphics.FillRectangle(brush, r);
            using (var pen = new Pen(border, Math.Max(1, IdleBorderThickness)))
                e.Graphics.DrawRectangle(pen, r);
            TextRenderer.DrawText(e.Graphics, ButtonText, Font, ClientRectangle, Enabled ? ForeColor : DisabledForecolor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

namespace Bunifu.UI.WinForms
{
    /// <summary>A combo box that draws its own items in the item colours.</summary>
    public class BunifuDropdown : ComboBox
    {
        public enum Directions { Down }
        public enum BorderThickness { Thin }
        public enum TextAlign { Left }
        public enum Indicator { Right }

        public int BorderRadius { get; set; }
        public Directions Direction { get; set; }
        public Color DisabledColor { get; set; }
        public BorderThickness DropdownBorderThickness { get; set; }
        public TextAlign DropDownTextAlign { get; set; }
        public bool FillDropDown { get; set; }
        public bool FillIndicator { get; set; }
        public Image Icon { get; set; }
        public Color IndicatorColor { get; set; }
        public Indicator IndicatorLocation { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemBorderColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemHighLightColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = e.Index >= 0 && (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (var brush = new SolidBrush(selected ? ItemHighLightColor : ItemBackColor))
                e.Graphics.FillRectangle(brush, e.Bounds);
            if (e.Index < 0) return;
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ItemForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}

namespace Bunifu.ToggleSwitch
{
    public class ToggleState
    {
        public Color BackColor { get; set; }
        public Color BackColorInner { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColorInner { get; set; }
        public int BorderRadius { get; set; }
        public int BorderRadiusInner { get; set; }
        public int BorderThickness { get; set; }
        public int BorderThicknessInner { get; set; }
    }

    /// <summary>A switch that flips Value before its Click handlers run.</summary>
    public class BunifuToggleSwitch : Control
    {
        private bool value;

        public BunifuToggleSwitch()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Animation { get; set; }
        public ToggleState ToggleStateDisabled { get; set; }
        public ToggleState ToggleStateOff { get; set; }
        public ToggleState ToggleStateOn { get; set; }

        public bool Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Value = !Value;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ToggleState state = !Enabled ? ToggleStateDisabled : Value ? ToggleStateOn : ToggleStateOff;
            Color back = state == null || state.BackColor.IsEmpty ? (Value ? Color.CornflowerBlue : Color.Gray) : state.BackColor;
            Color inner = state == null || state.BackColorInner.IsEmpty ? Color.White : state.BackColorInner;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
            int knob = Height - 4;
            using (var brush = new SolidBrush(inner))
                e.Graphics.FillEllipse(brush, Value ? Width - knob - 2 : 2, 2, knob, knob);
        }
    }
}
