/*
 * Draws a caption bar and stacks its child controls beneath it at full width. A click on the
 * caption flips the state: the children are hidden or shown and PerformLayout runs. OnLayout then
 * sets the control's own Height from that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeTra.Develop.UI.Controls
{
    /// <summary>
    /// A group with a caption (Text) that stacks the controls added to it, full width. Collapsed,
    /// only the caption shows; its Height follows the state.
    /// </summary>
    public class Expander : Control
    {
        const int CaptionHeight = 24;
        bool _isExpanded = true;

        public Expander()
        {
            // ResizeRedraw repaints the caption when the width changes.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // With no children yet, only the caption shows.
            Height = CaptionHeight;
        }

        public event EventHandler ExpandStatusChanged;

        public bool IsExpanded => _isExpanded;

        public void Expand() => SetExpanded(true);

        public void Collapse() => SetExpanded(false);

        void SetExpanded(bool expanded)
        {
            if (_isExpanded == expanded) return;
            _isExpanded = expanded;
            foreach (Control child in Controls)
                child.Visible = expanded;
            PerformLayout();
            ExpandStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A child added while collapsed starts hidden.
            e.Control.Visible = _isExpanded;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = CaptionHeight;
            foreach (Control child in Controls)
            {
                // Children keep their own height and take the client width; their order in
                // Controls is their order from top to bottom.
                child.SetBounds(0, y, ClientSize.Width, child.Height);
                y += child.Height;
            }
            // The expanded height is the caption, all child heights and a 4-pixel margin: children
            // of 30 and 50 give 24 + 80 + 4 = 108.
            Height = _isExpanded ? y + 4 : CaptionHeight;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only clicks in the caption strip toggle the state.
            if (e.Y < CaptionHeight)
                SetExpanded(!_isExpanded);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One pixel smaller, so the border is drawn inside the control.
            var caption = new Rectangle(0, 0, Width - 1, CaptionHeight - 1);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, caption);
            TextRenderer.DrawText(e.Graphics, (_isExpanded ? "− " : "+ ") + Text, Font, caption, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
