/*
 * A one-row control shared by parameter editors. It lays out a caption, the editor a subclass
 * passes in, fetch and restore buttons and a label showing the remote value in a five-column
 * table. Beside the subclass's Value it keeps two reference numbers. LocalValue is the baseline
 * that RestoreValue returns to and IsModified compares against. RemoteValue is copied into Value
 * by FetchValueFromRemote, but only while it is marked available. Subclasses implement Value and
 * call OnValueChanged when it changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeTra.Develop.UI.Controls
{
    /// <summary>
    /// The parts both inputers share: caption, editor, the remote value beside it and the fetch
    /// and restore buttons.
    /// </summary>
    public abstract class ParameterInputer : UserControl, IParameterInputer
    {
        readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        readonly Label _remote = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        readonly Button _fetch = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
        readonly Button _restore = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
        int _localValue;
        int _remoteValue;
        bool _isRemoteValueAvailable;
        string _notAvailableString = "N/A";

        protected ParameterInputer(Control editor)
        {
            Height = 26;
            // The caption takes 45 percent, the editor 30 and the remote label 25 of the width the
            // two fixed 26-pixel button columns leave.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(_caption, 0, 0);
            table.Controls.Add(editor, 1, 0);
            table.Controls.Add(_fetch, 2, 0);
            table.Controls.Add(_restore, 3, 0);
            table.Controls.Add(_remote, 4, 0);
            Controls.Add(table);
            _fetch.Click += (s, e) => FetchValueFromRemote();
            _restore.Click += (s, e) => RestoreValue();
            // Called once here so that the label starts with NotAvailableString and the fetch
            // button starts disabled.
            ShowRemote();
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public string NotAvailableString
        {
            get { return _notAvailableString; }
            set { _notAvailableString = value; ShowRemote(); }
        }

        public Image FetchValuesImage
        {
            get { return _fetch.Image; }
            set { _fetch.Image = value; }
        }

        public Image RestoreValuesImage
        {
            get { return _restore.Image; }
            set { _restore.Image = value; }
        }

        /// <summary>
        /// Setting it makes it the baseline and the value shown.
        /// </summary>
        public int LocalValue
        {
            get { return _localValue; }
            set
            {
                _localValue = value;
                // The subclass's Value setter may clamp or refuse the number, so afterwards Value
                // can differ from LocalValue and IsModified can be true.
                Value = value;
            }
        }

        /// <summary>
        /// Setting it shows it beside the field and makes it available.
        /// </summary>
        public int RemoteValue
        {
            get { return _remoteValue; }
            set
            {
                _remoteValue = value;
                // Any assignment marks the value available. Only IsRemoteValueAvailable = false
                // makes it unavailable again, and the old number is kept.
                _isRemoteValueAvailable = true;
                ShowRemote();
            }
        }

        public bool IsRemoteValueAvailable
        {
            get { return _isRemoteValueAvailable; }
            set
            {
                _isRemoteValueAvailable = value;
                ShowRemote();
            }
        }

        public abstract int Value { get; set; }

        /// <summary>
        /// With LocalValue 5 and Value 7 this gives true. After RestoreValue it is false, unless
        /// the subclass refused the baseline.
        /// </summary>
        public bool IsModified => Value != LocalValue;

        public void FetchValueFromRemote()
        {
            // Does nothing while no remote value is available, matching the fetch button, which is
            // disabled then.
            if (IsRemoteValueAvailable)
                Value = RemoteValue;
        }

        public void RestoreValue()
        {
            Value = LocalValue;
        }

        /// <summary>
        /// The text a value shows as.
        /// </summary>
        protected virtual string ValueText(int value) => value.ToString();

        void ShowRemote()
        {
            // The label and the fetch button's Enabled always follow availability together, so the
            // button is usable only when a remote number is shown.
            _remote.Text = IsRemoteValueAvailable ? ValueText(RemoteValue) : NotAvailableString;
            _fetch.Enabled = IsRemoteValueAvailable;
        }
    }
}
