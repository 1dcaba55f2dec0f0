/*
 * A whole-number parameter editor built on a NumericUpDown. Every change, whether typed, spun or
 * set through Value, passes through Take. Take refuses values inside any invalid zone, keeps the
 * accepted number in _value and writes it back into the editor. Key presses and leaving the
 * control mark an editing session, which StartEditing and EndEditing report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LanmeTra.Develop.UI.Controls
{
    /// <summary>
    /// A number within Minimum..Maximum; a value inside an invalid zone is not taken.
    /// </summary>
    public class NumericalParameterInputer : ParameterInputer
    {
        readonly NumericUpDown _editor;
        readonly ToolTip _toolTip = new ToolTip();
        readonly List<Tuple<int, int>> _invalidZones = new List<Tuple<int, int>>();
        int _value;
        bool _isEditing;
        /// <summary>
        /// Set while Take writes the editor, so the ValueChanged that this write raises returns at
        /// once instead of re-entering Take.
        /// </summary>
        bool _isSetting;

        public NumericalParameterInputer() : this(new NumericUpDown { Minimum = 0, Maximum = 100 }) { }

        NumericalParameterInputer(NumericUpDown editor) : base(editor)
        {
            _editor = editor;
            _editor.ValueChanged += (s, e) => Take((int)_editor.Value);
            // Enter is left out because KeyDown runs before KeyPress: Enter has already finished
            // the edit, and its '\r' would otherwise start a new session at once.
            _editor.KeyPress += (s, e) => { if (e.KeyChar != '\r') BeginEditing(); };
            _editor.Leave += (s, e) => FinishEditing();
            _editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) FinishEditing(); };
        }

        public event EventHandler<EventArgs> StartEditing;
        public event EventHandler<EventArgs> EndEditing;

        public string ToolTipText
        {
            get { return _toolTip.GetToolTip(_editor); }
            set { _toolTip.SetToolTip(_editor, value); }
        }

        public int Minimum
        {
            get { return (int)_editor.Minimum; }
            set { _editor.Minimum = value; }
        }

        public int Maximum
        {
            get { return (int)_editor.Maximum; }
            set { _editor.Maximum = value; }
        }

        public void AddInvalidZone(int min, int max)
        {
            _invalidZones.Add(Tuple.Create(min, max));
        }

        /// <summary>
        /// Both ends of a zone count as invalid, and zones may overlap or repeat because any match
        /// rejects the value; with zone (10, 20), 10 and 20 are refused but 21 is taken.
        /// </summary>
        bool IsInvalid(int value) => _invalidZones.Any(z => value >= z.Item1 && value <= z.Item2);

        public override int Value
        {
            get { return _value; }
            // Clamped before Take, so with Minimum 0 and Maximum 100, setting 150 passes 100 to
            // Take.
            set { Take(Math.Max(Minimum, Math.Min(Maximum, value))); }
        }

        /// <summary>
        /// Takes a value in range and outside the invalid zones; any other goes back to the
        /// current value.
        /// </summary>
        void Take(int value)
        {
            if (_isSetting) return;
            // An invalid or unchanged value keeps _value and raises nothing, so the write below
            // snaps the editor back; with zone (10, 20) and current value 5, spinning to 12
            // returns the editor to 5.
            if (!IsInvalid(value) && value != _value)
            {
                _value = value;
                OnValueChanged(EventArgs.Empty);
            }
            _isSetting = true;
            // Clamped again because Minimum or Maximum may have changed since _value was taken,
            // and NumericUpDown throws ArgumentOutOfRangeException for a Value outside its range.
            _editor.Value = Math.Max(Minimum, Math.Min(Maximum, _value));
            _isSetting = false;
        }

        void BeginEditing()
        {
            if (_isEditing) return;
            _isEditing = true;
            StartEditing?.Invoke(this, EventArgs.Empty);
        }

        void FinishEditing()
        {
            if (!_isEditing) return;
            _editor.Validate();
            _isEditing = false;
            EndEditing?.Invoke(this, EventArgs.Empty);
        }
    }
}
