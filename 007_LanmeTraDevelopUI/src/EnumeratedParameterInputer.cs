/*
 * Edits a parameter through a drop-down list. The item texts and their int values sit in parallel
 * lists at the same index, and Value and the selection are kept in step in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanmeTra.Develop.UI.Controls
{
    /// <summary>
    /// One of a list of values, each shown by its text.
    /// </summary>
    public class EnumeratedParameterInputer : ParameterInputer
    {
        readonly ComboBox _editor;
        readonly List<int> _values = new List<int>();
        int _value;

        public EnumeratedParameterInputer() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }) { }

        EnumeratedParameterInputer(ComboBox editor) : base(editor)
        {
            _editor = editor;
            // A user's pick goes through the Value setter, so ValueChanged fires the same way as
            // when code sets Value.
            _editor.SelectedIndexChanged += (s, e) =>
            {
                if (_editor.SelectedIndex >= 0) Value = _values[_editor.SelectedIndex];
            };
        }

        public void AddEnum(string text, int value)
        {
            _editor.Items.Add(text);
            _values.Add(value);
        }

        /// <summary>
        /// A value that is not in the list is not taken.
        /// </summary>
        public override int Value
        {
            get { return _value; }
            set
            {
                // IndexOf finds the first match, so when values repeat, the first such item is
                // selected.
                int index = _values.IndexOf(value);
                if (index < 0) return;
                // ValueChanged is raised only on a real change, but the selection is set either
                // way.
                if (value != _value)
                {
                    _value = value;
                    OnValueChanged(EventArgs.Empty);
                }
                _editor.SelectedIndex = index;
            }
        }

        protected override string ValueText(int value)
        {
            // A value with no item shows as its number.
            int index = _values.IndexOf(value);
            return index < 0 ? value.ToString() : (string)_editor.Items[index];
        }
    }
}
