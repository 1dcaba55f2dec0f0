// Stand-in for Be.Windows.Forms.HexBox (no registry serves it): the members the Serial Monitor
// uses. Shows its provider's bytes as hex, 16 a line, with the text beside them; typing hex digits
// edits the bytes unless ReadOnly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    public class DynamicByteProvider
    {
        public List<byte> Bytes { get; private set; }

        public DynamicByteProvider(byte[] data) : this(new List<byte>(data)) { }

        public DynamicByteProvider(List<byte> bytes)
        {
            Bytes = bytes;
        }

        public long Length => Bytes.Count;

        /// <summary>
        /// Inserts without raising any change event, unlike the library's DynamicByteProvider,
        /// which reports changes and length changes through events.
        /// </summary>
        public void InsertBytes(long index, byte[] bs)
        {
            Bytes.InsertRange((int)index, bs);
        }
    }

    /// <summary>
    /// The texts of the hex box's context menu.
    /// </summary>
    public class BuiltInContextMenu
    {
        readonly ContextMenuStrip _menu = new ContextMenuStrip();
        readonly ToolStripItem _cut, _copy, _paste, _selectAll;

        internal BuiltInContextMenu(HexBox box)
        {
            _cut = _menu.Items.Add("Cut", null, (s, e) => box.Cut());
            _copy = _menu.Items.Add("Copy", null, (s, e) => box.Copy());
            _paste = _menu.Items.Add("Paste", null, (s, e) => box.Paste());
            _menu.Items.Add(new ToolStripSeparator());
            _selectAll = _menu.Items.Add("Select All", null, (s, e) => box.SelectAll());
            _menu.Opening += (s, e) =>
            {
                _cut.Enabled = _paste.Enabled = !box.ReadOnly;
            };
            box.ContextMenuStrip = _menu;
        }

        public string CutMenuItemText { get { return _cut.Text; } set { _cut.Text = value; } }
        public string CopyMenuItemText { get { return _copy.Text; } set { _copy.Text = value; } }
        public string PasteMenuItemText { get { return _paste.Text; } set { _paste.Text = value; } }
        public string SelectAllMenuItemText { get { return _selectAll.Text; } set { _selectAll.Text = value; } }
    }

    public class HexBox : Control
    {
        const int BytesPerLine = 16;
        readonly VScrollBar _scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        DynamicByteProvider _byteProvider;
        Encoding _byteEncoding = Encoding.ASCII;
        int _caret;
        bool _inByte;
        int _selectionStart;
        int _selectionLength;

        public HexBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _scrollBar.Scroll += (s, e) => Invalidate();
            Controls.Add(_scrollBar);
            BuiltInContextMenu = new BuiltInContextMenu(this);
        }

        public BuiltInContextMenu BuiltInContextMenu { get; private set; }

        public DynamicByteProvider ByteProvider
        {
            get { return _byteProvider; }
            set
            {
                _byteProvider = value;
                _caret = 0;
                _inByte = false;
                _selectionLength = 0;
                UpdateScrollBar();
                Invalidate();
            }
        }

        /// <summary>
        /// The encoding of the text view; null shows it as ASCII.
        /// </summary>
        public Encoding ByteEncoding
        {
            get { return _byteEncoding; }
            set { _byteEncoding = value ?? Encoding.ASCII; Invalidate(); }
        }

        public bool ReadOnly { get; set; }
        public bool ColumnInfoVisible { get; set; }
        public bool LineInfoVisible { get; set; }
        public bool StringViewVisible { get; set; }

        public bool VScrollBarVisible
        {
            get { return _scrollBar.Visible; }
            set { _scrollBar.Visible = value; }
        }

        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
        public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);

        List<byte> Bytes => _byteProvider?.Bytes ?? new List<byte>();

        int LineCount => Bytes.Count / BytesPerLine + 1;

        int VisibleLines => Math.Max(1, (ClientSize.Height / Math.Max(1, Font.Height)) - (ColumnInfoVisible ? 1 : 0));

        void UpdateScrollBar()
        {
            _scrollBar.Minimum = 0;
            _scrollBar.LargeChange = VisibleLines;
            _scrollBar.Maximum = Math.Max(0, LineCount - 1);
        }

        /// <summary>
        /// Scrolls so the line holding the byte at index is shown.
        /// </summary>
        public void ScrollByteIntoView(long index)
        {
            UpdateScrollBar();
            int line = (int)(index / BytesPerLine);
            int first = _scrollBar.Value;
            if (line < first)
                first = line;
            else if (line >= first + VisibleLines)
                first = line - VisibleLines + 1;
            _scrollBar.Value = Math.Max(_scrollBar.Minimum, Math.Min(first, _scrollBar.Maximum));
            Invalidate();
        }

        public void SelectAll()
        {
            _selectionStart = 0;
            _selectionLength = Bytes.Count;
            Invalidate();
        }

        byte[] SelectedBytes() => Bytes.Skip(_selectionStart).Take(_selectionLength).ToArray();

        public void Copy()
        {
            if (_selectionLength > 0)
                Clipboard.SetText(BitConverter.ToString(SelectedBytes()).Replace("-", " "));
        }

        public void Cut()
        {
            if (ReadOnly || _selectionLength == 0) return;
            Copy();
            DeleteSelection();
            Changed();
        }

        /// <summary>
        /// Pastes the clipboard's text as hex byte values at the caret.
        /// </summary>
        public void Paste()
        {
            if (ReadOnly || _byteProvider == null || !Clipboard.ContainsText()) return;
            string hex = new string(Clipboard.GetText().Where(Uri.IsHexDigit).ToArray());
            var bytes = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            DeleteSelection();
            _byteProvider.InsertBytes(_caret, bytes);
            _caret += bytes.Length;
            _inByte = false;
            Changed();
        }

        void DeleteSelection()
        {
            if (_selectionLength == 0) return;
            Bytes.RemoveRange(_selectionStart, _selectionLength);
            _caret = _selectionStart;
            _selectionLength = 0;
            _inByte = false;
        }

        void Changed()
        {
            ScrollByteIntoView(_caret);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// A click here only takes focus. The caret and selection do not follow the mouse, unlike
        /// the library's HexBox, where a click places the caret and dragging selects.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Only the four arrow keys move the caret, and Shift does not extend a selection. The
        /// library's HexBox also handles Home, End and the page keys and selects with Shift.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int count = Bytes.Count;
            switch (e.KeyCode)
            {
                case Keys.Left: _caret = Math.Max(0, _caret - 1); _inByte = false; break;
                case Keys.Right: _caret = Math.Min(count, _caret + 1); _inByte = false; break;
                case Keys.Up: _caret = Math.Max(0, _caret - BytesPerLine); _inByte = false; break;
                case Keys.Down: _caret = Math.Min(count, _caret + BytesPerLine); _inByte = false; break;
                case Keys.Back:
                case Keys.Delete:
                    if (ReadOnly || _byteProvider == null) return;
                    if (_selectionLength > 0)
                        DeleteSelection();
                    else if (_inByte)
                    {
                        Bytes.RemoveAt(_caret);
                        _inByte = false;
                    }
                    else if (e.KeyCode == Keys.Back && _caret > 0)
                        Bytes.RemoveAt(--_caret);
                    else if (e.KeyCode == Keys.Delete && _caret < count)
                        Bytes.RemoveAt(_caret);
                    break;
                default:
                    base.OnKeyDown(e);
                    return;
            }
            _selectionLength = 0;
            e.Handled = true;
            Changed();
        }

        /// <summary>
        /// A first hex digit inserts a byte at the caret, the second completes it.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (ReadOnly || _byteProvider == null || !Uri.IsHexDigit(e.KeyChar)) return;
            e.Handled = true;
            DeleteSelection();
            int digit = Convert.ToInt32(e.KeyChar.ToString(), 16);
            if (!_inByte)
            {
                _byteProvider.InsertBytes(_caret, new[] { (byte)(digit << 4) });
                _inByte = true;
            }
            else
            {
                Bytes[_caret] = (byte)((Bytes[_caret] & 0xF0) | digit);
                _caret++;
                _inByte = false;
            }
            Changed();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        /// <summary>
        /// ShadowSelectionColor is never used, and selected bytes are highlighted only in the hex
        /// columns. The library's HexBox also shades the matching characters in the text view.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int lineHeight = Font.Height;
            int charWidth = Math.Max(1, TextRenderer.MeasureText(g, "0000000000", Font, Size.Empty, TextFormatFlags.NoPadding).Width / 10);
            int hexLeft = 4 + (LineInfoVisible ? charWidth * 10 : 0);
            int textLeft = hexLeft + charWidth * 3 * BytesPerLine + charWidth;
            int y = 2;
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            if (ColumnInfoVisible)
            {
                for (int c = 0; c < BytesPerLine; c++)
                    TextRenderer.DrawText(g, c.ToString("X2"), Font, new Point(hexLeft + c * charWidth * 3, y), SystemColors.GrayText, TextFormatFlags.NoPadding);
                y += lineHeight;
            }
            var bytes = Bytes;
            int first = _scrollBar.Visible ? _scrollBar.Value : 0;
            for (int line = first; line < LineCount && y < ClientSize.Height; line++, y += lineHeight)
            {
                int start = line * BytesPerLine;
                int n = Math.Max(0, Math.Min(BytesPerLine, bytes.Count - start));
                if (LineInfoVisible)
                    TextRenderer.DrawText(g, start.ToString("X8"), Font, new Point(4, y), SystemColors.GrayText, TextFormatFlags.NoPadding);
                for (int c = 0; c < n; c++)
                {
                    int index = start + c;
                    bool selected = index >= _selectionStart && index < _selectionStart + _selectionLength;
                    var rect = new Rectangle(hexLeft + c * charWidth * 3, y, charWidth * 2, lineHeight);
                    if (selected)
                        g.FillRectangle(new SolidBrush(SelectionBackColor), rect);
                    TextRenderer.DrawText(g, bytes[index].ToString("X2"), Font, rect.Location, selected ? SelectionForeColor : fore, TextFormatFlags.NoPadding);
                }
                if (StringViewVisible && n > 0)
                {
                    string text = new string(ByteEncoding.GetString(bytes.GetRange(start, n).ToArray()).Select(ch => char.IsControl(ch) ? '.' : ch).ToArray());
                    TextRenderer.DrawText(g, text, Font, new Point(textLeft, y), fore, TextFormatFlags.NoPadding);
                }
                if (Focused && !ReadOnly && _caret >= start && _caret < start + BytesPerLine)
                {
                    int x = hexLeft + (_caret - start) * charWidth * 3 + (_inByte ? charWidth : 0);
                    g.DrawLine(SystemPens.WindowText, x, y, x, y + lineHeight - 1);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}
