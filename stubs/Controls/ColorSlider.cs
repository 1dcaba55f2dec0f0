// Stand-in for ColorSlider.ColorSlider (no registry serves it): a horizontal slider with Minimum,
// Maximum, Value and ValueChanged that the mouse and the arrow keys move, and the designer's colours.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : Control
    {
        int _minimum;
        int _maximum = 100;
        int _value;
        bool _dragging;

        public ColorSlider()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler ValueChanged;

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; if (_maximum < value) _maximum = value; Clamp(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; if (_minimum > value) _minimum = value; Clamp(); }
        }

        /// <summary>
        /// A value outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                if (value < _minimum || value > _maximum)
                    throw new ArgumentOutOfRangeException(nameof(Value));
                if (value == _value) return;
                _value = value;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Clamp()
        {
            Value = Math.Max(_minimum, Math.Min(_maximum, _value));
            Invalidate();
        }

        public uint LargeChange { get; set; } = 5;
        public uint SmallChange { get; set; } = 1;
        public Color BarInnerColor { get; set; } = SystemColors.Control;
        public Color BarPenColorBottom { get; set; }
        public Color BarPenColorTop { get; set; } = SystemColors.ControlDarkDark;
        public Size BorderRoundRectSize { get; set; }
        public Color ElapsedInnerColor { get; set; } = SystemColors.HotTrack;
        public Color ElapsedPenColorBottom { get; set; }
        public Color ElapsedPenColorTop { get; set; }
        public int ScaleDivisions { get; set; }
        public int ScaleSubDivisions { get; set; }
        public bool ShowDivisionsText { get; set; }
        public bool ShowSmallScale { get; set; }
        public Color ThumbInnerColor { get; set; } = SystemColors.ControlDark;
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; } = SystemColors.ControlDarkDark;
        public Size ThumbRoundRectSize { get; set; }
        public Size ThumbSize { get; set; } = new Size(10, 20);
        public float TickAdd { get; set; }
        public Color TickColor { get; set; }
        public float TickDivide { get; set; }
        public TickStyle TickStyle { get; set; }

        int Track => Math.Max(1, Width - ThumbSize.Width);

        int ThumbLeft => _maximum == _minimum ? 0 : (int)((long)(_value - _minimum) * Track / (_maximum - _minimum));

        void SetFromX(int x)
        {
            long v = _minimum + (long)(x - ThumbSize.Width / 2) * (_maximum - _minimum) / Track;
            Value = (int)Math.Max(_minimum, Math.Min(_maximum, v));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                SetFromX(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging) SetFromX(e.X);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragging = false;
            base.OnMouseUp(e);
        }

        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);

        /// <summary>
        /// In this stub only Left and Right move the value, each by SmallChange, and LargeChange is
        /// unused. The library's ColorSlider also answers Up, Down, Home, End, PageUp and PageDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int step = (int)SmallChange;
            if (e.KeyCode == Keys.Left) Value = Math.Max(_minimum, _value - step);
            if (e.KeyCode == Keys.Right) Value = Math.Min(_maximum, _value + step);
            base.OnKeyDown(e);
        }

        /// <summary>
        /// This stub draws the bar and thumb as plain rectangles and ignores the scale divisions,
        /// ticks, rounded-rectangle sizes and the bottom and outer colours. The library's slider
        /// draws all of these.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int barY = Height / 2 - 3;
            int thumb = ThumbLeft;
            using (var bar = new SolidBrush(BarInnerColor))
                g.FillRectangle(bar, ThumbSize.Width / 2, barY, Track, 6);
            using (var elapsed = new SolidBrush(Enabled ? ElapsedInnerColor : SystemColors.ControlDark))
                g.FillRectangle(elapsed, ThumbSize.Width / 2, barY, thumb, 6);
            using (var pen = new Pen(BarPenColorTop))
                g.DrawRectangle(pen, ThumbSize.Width / 2, barY, Track, 6);
            var thumbRect = new Rectangle(thumb, (Height - ThumbSize.Height) / 2, ThumbSize.Width, ThumbSize.Height);
            using (var inner = new SolidBrush(ThumbInnerColor))
                g.FillRectangle(inner, thumbRect);
            using (var pen = new Pen(ThumbPenColor))
                g.DrawRectangle(pen, thumbRect);
        }
    }
}
