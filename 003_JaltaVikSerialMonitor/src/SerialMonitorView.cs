/*
 * Implements a serial-port monitor control that shows received and sent bytes in hex views, lets
 * the user compose outgoing data as text or raw bytes, and passes traffic to a protocol decoder.
 * The host drives it through the ISerialClient methods. PortOpen, PortError and PortClose switch
 * which controls are enabled, ProcessRx and ProcessTx append bytes, and AppendDump shows decoder
 * output. Outgoing actions leave only as events: Start and Stop raise port requests, Send raises
 * DataSent, and decoder input raises ProtocolBinarySent tagged with the selected protocol ID.
 * Methods that may be called from other threads re-post themselves to the UI thread before
 * touching controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using LanmeTra;
using LanmeTra.Develop.UI;
using Be.Windows.Forms;
using JaltaVik.SerialManager;

namespace JaltaVik.SerialMonitor
{
    /// <summary>
    /// 用户图形界面
    /// </summary>
    public partial class SerialMonitorView : UserControl, ISerialClient
    {
        /// <summary>
        /// Backing field for ByteEncoding. It is used to display bytes and to convert the Tx input
        /// between text and binary, so changing it changes how existing input is reinterpreted.
        /// </summary>
        private Encoding _byteEncoding;
        /// <summary>
        /// Sequence number printed before each decoder dump. It is post-incremented, so the first
        /// dump after a clear is labelled #0.
        /// </summary>
        private int _dumpCount;
        /// <summary>
        /// Set once the window handle is destroyed, so queued enable/disable updates do not touch a
        /// dead control.
        /// </summary>
        private bool _controlDestroyed;
        /// <summary>
        /// Last device list from the host. It is kept so the relay combo can be rebuilt when the
        /// relay checkbox changes.
        /// </summary>
        private string[] _deviceList = null;
        /// <summary>
        /// Name of the device chosen as relay target. It is restored by UpdateDeviceList when the
        /// list is rebuilt, and it is null after relay is switched off.
        /// </summary>
        private string _selectedRelayDevice = null;

        public string ID
        {
            // Constant identifier that SendMessage puts into the DataSent event arguments.
            get { return "FB7D494F-D3F1-4A6B-90AD-B953F1F3209B"; }
        }
        public string PortName { get; set; }
        public int Baud { get; set; }
        public bool IsNullDevice
        {
            get
            {
                // Case-insensitive prefix test through ToUpper. For example, "com5" counts as a
                // real port, and any name without the COM prefix turns off relay list handling.
                return !PortName.ToUpper().StartsWith("COM"); ;
            }
        }
        public Encoding ByteEncoding
        {
            get { return _byteEncoding; }
            set
            {
                // The setter keeps three hex views and the six encoding menu checks in step with
                // one value. Reference equality with the static Encoding instances decides which
                // menu item is checked.
                _byteEncoding = value;

                _hexBoxRx.ByteEncoding = _byteEncoding;
                _hexBoxTx.ByteEncoding = _byteEncoding;
                _hexBoxTxInput.ByteEncoding = _byteEncoding;

                _mnuEncodingANSI.Checked = (_byteEncoding == Encoding.Default);
                _mnuEncodingASCII.Checked = (_byteEncoding == Encoding.ASCII);
                _mnuEncodingUTF7.Checked = (_byteEncoding == Encoding.UTF7);
                _mnuEncodingUTF8.Checked = (_byteEncoding == Encoding.UTF8);
                _mnuEncodingUTF32.Checked = (_byteEncoding == Encoding.UTF32);
                _mnuEncodingUnicode.Checked = (_byteEncoding == Encoding.Unicode);
            }
        }

        /// <summary>
        /// Pass-through properties that let the host replace toolbar icons without reaching into
        /// the designer fields.
        /// </summary>
        public System.Drawing.Image EncodingImage
        {
            get { return _btnEncoding.Image; }
            set { _btnEncoding.Image = value; }
        }
        public System.Drawing.Image StartImage
        {
            get { return _btnStart.Image; }
            set { _btnStart.Image = value; }
        }
        public System.Drawing.Image StopImage
        {
            get { return _btnStop.Image; }
            set { _btnStop.Image = value; }
        }
        public System.Drawing.Image ClearRxImage
        {
            get { return _btnClearRx.Image; }
            set { _btnClearRx.Image = value; }
        }
        public System.Drawing.Image ClearTxImage
        {
            get { return _btnClearTx.Image; }
            set { _btnClearTx.Image = value; }
        }

        public System.Drawing.Image ClearDecoderImage
        {
            get { return _btnClearDecoder.Image; }
            set { _btnClearDecoder.Image = value; }
        }
        public System.Drawing.Image DataImportImage
        {
            get { return _btnDataImport.Image; }
            set { _btnDataImport.Image = value; }
        }

        public bool IsScrollToLastByteRx { get; set; }
        public bool IsScrollToLastByteTx { get; set; }

        private Dictionary<int, ProtocolRegisterItem> _protocolRegisterMap =
            new Dictionary<int, ProtocolRegisterItem>();

        /// <summary>
        /// 初始化
        /// </summary>
        public SerialMonitorView()
        {
            // InitializeComponent must run first, because Locale and every later line use the
            // controls it creates.
            InitializeComponent();

            // Replaces the designer's fixed texts with localized strings looked up by key.
            Locale();


            this.HandleDestroyed += OnHandleDestroyed;

            IsScrollToLastByteTx = true;
            IsScrollToLastByteRx = true;

            _txtDecoder.Font = Globals.Settings.ConsoleFont;

            // Every hex box gets an empty DynamicByteProvider. The rest of the class casts
            // ByteProvider to this type and reads or appends to it directly.
            _hexBoxTxInput.ByteProvider = new DynamicByteProvider(
                new List<byte>());

            _hexBoxRx.ByteProvider = new DynamicByteProvider(
                new List<byte>());

            _hexBoxTx.ByteProvider = new DynamicByteProvider(
                new List<byte>());

            _hexBoxBinaryData.ByteProvider = new DynamicByteProvider(
               new List<byte>());

            // Overrides the designer's 24x24 image scaling with 16x16 for every toolbar.
            _toolBarOptions.ImageScalingSize = new System.Drawing.Size(16, 16);
            _toolBarSerialSettings.ImageScalingSize = new System.Drawing.Size(16, 16);
            _toolBarRx.ImageScalingSize = new System.Drawing.Size(16, 16);
            _toolBarTx.ImageScalingSize = new System.Drawing.Size(16, 16);
            _toolBarProtocol.ImageScalingSize = new System.Drawing.Size(16, 16);

            // The encoding must be set before SetTextBox, which uses it to decode the empty input
            // provider. The designer leaves Text mode checked, so this call shows the text box and
            // hides the hex input.
            this.ByteEncoding = Encoding.ASCII;
            SetTextBox();
        }

        public void AppendDump(string dump)
        {

            // Decoder output may arrive from another thread, so the call is queued onto the UI
            // thread and the method returns until that copy runs.
            if (_txtDecoder.InvokeRequired)
            {
                _txtDecoder.BeginInvoke(
                    (MethodInvoker)(() =>
                    {
                        AppendDump(dump);
                    }));
                return;
            }

            // Each dump is prefixed with a numbered header, for example "\n#0\r\n" then
            // "\n#1\r\n", and appended to all earlier text.
            _txtDecoder.Text += string.Format("\n#{0}\r\n", _dumpCount++) + dump;
        }

        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            _controlDestroyed = true;
        }

        private void ControlEnabledWithSerial(bool isStarted)
        {
            // Port state callbacks can come from a serial thread, so the update is re-posted to
            // the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(
                    (MethodInvoker)(() =>
                    {
                        ControlEnabledWithSerial(isStarted);
                    }));
                return;
            }

            if (!_controlDestroyed)
            {
                // While the port is open, Send and Stop are enabled and the line settings and
                // Start are locked. Closing or an error reverses every flag.
                _btnTx.Enabled = isStarted;
                _cboBaudRate.Enabled = !isStarted;
                _cboDataBits.Enabled = !isStarted;
                _cboParity.Enabled = !isStarted;
                _cboStopBits.Enabled = !isStarted;
                _btnStart.Enabled = !isStarted;
                _btnStop.Enabled = isStarted;
            }
        }

        public void SetProtocolRegisterList(IEnumerable<ProtocolRegisterItem> items)
        {
            // Clears the map and the combo together so that combo index N always maps to key N in
            // the map.
            _protocolRegisterMap.Clear();
            _cboProtocolTypeList.Items.Clear();

            int count = 0;
            foreach (var item in items)
            {
                _protocolRegisterMap.Add(count, item);
                _cboProtocolTypeList.Items.Add(item.Caption);
                count++;
            }

            if (_cboProtocolTypeList.Items.Count > 0)
            {
                // Selects the first protocol so GetProtocolRegisterID has a valid index once the
                // list is not empty.
                _cboProtocolTypeList.SelectedIndex = 0;
            }
        }

        public int GetProtocolRegisterID()
        {
            // Returns the ID of the registered item at the combo's selected index. For example,
            // with items whose IDs are 7 and 9 and index 1 selected, it returns 9. With no items
            // it returns -1.
            if (_protocolRegisterMap.Count > 0)
            {
                return _protocolRegisterMap[_cboProtocolTypeList.SelectedIndex].ID;
            }

            return -1;
        }

        #region ISerialClient 成员

        public void SetDeviceList(string[] list)
        {
            _deviceList = list;

            UpdateDeviceList();
        }

        private void UpdateDeviceList()
        {
            // Relay targets are only listed when this view's own port name has the COM prefix.
            if (!IsNullDevice)
            {
                if (_deviceList != null)
                {
                    // Rebuilds the combo from the saved list without this view's own port. For
                    // example, with devices {COM1, COM3, COM4}, PortName COM3 and COM4 selected
                    // before, the items become {COM1, COM4} and index 1 is reselected.
                    _cboDeviceList.Items.Clear();

                    foreach (string device in _deviceList)
                    {
                        if (device != PortName)
                        {
                            _cboDeviceList.Items.Add(device);

                            if (_selectedRelayDevice == device)
                            {
                                _cboDeviceList.SelectedIndex =
                                    _cboDeviceList.Items.Count - 1;
                            }
                        }
                    }


                    if (_cboDeviceList.Items.Count > 0)
                    {
                        // When the earlier choice is gone or was never set, the first entry is
                        // selected. Setting the index raises SelectedIndexChanged, which stores
                        // the choice in _selectedRelayDevice.
                        if (_cboDeviceList.SelectedIndex < 0)
                        {
                            _cboDeviceList.SelectedIndex = 0;
                        }
                        // The relay checkbox can only be used while at least one other device
                        // exists.
                        _chkRelayToTx.Enabled = true;
                    }
                    else
                    {
                        _chkRelayToTx.Enabled = false;
                    }
                }
            }
        }
        #endregion

        #region ISerialClient 成员

        public void PortOpen()
        {
            ControlEnabledWithSerial(true);
        }

        public void PortError()
        {
            ControlEnabledWithSerial(false);
        }

        public void PortClose()
        {
            ControlEnabledWithSerial(false);
        }

        #endregion

        #region 处理输入

        private void SetTextBox()
        {
            // Only one input editor is visible at a time. The content moves across so that
            // switching modes keeps what was typed.
            _txtTx.Visible = _rdoText.Checked;
            _hexBoxTxInput.Visible = !_rdoText.Checked;

            DynamicByteProvider p = _hexBoxTxInput.ByteProvider as DynamicByteProvider;

            if (_rdoText.Checked)
            {
                // Binary to text decodes the hex bytes with ByteEncoding. The hex provider is left
                // as it is and rebuilt from the text on the next switch to binary.
                _txtTx.Text =
                    this.ByteEncoding.GetString(p.Bytes.ToArray());
            }
            else
            {
                // Text to binary encodes the text into a fresh provider. For example, with ASCII,
                // "AB" becomes 0x41 0x42. Bytes that the encoding cannot represent are replaced
                // during the round trip, so with ASCII a byte 0xC8 returns as 0x3F.
                _hexBoxTxInput.ByteProvider = new DynamicByteProvider(
                    this.ByteEncoding.GetBytes(_txtTx.Text));
            }
        }

        private void ClearMessage()
        {
            // Clears both editors, so the hidden one does not bring back old content on the next
            // mode switch.
            _hexBoxTxInput.ByteProvider = new DynamicByteProvider(
                new List<byte>());

            _hexBoxTxInput.Refresh();

            _txtTx.Clear();
        }

        private void ClearProtocolBinary()
        {
            _hexBoxBinaryData.ByteProvider = new DynamicByteProvider(
               new List<byte>());

            _hexBoxBinaryData.Refresh();
        }

        private byte[] GetMessageBytes()
        {
            // The bytes come from whichever editor is active. In text mode under ASCII, "Hi" gives
            // 0x48 0x69.
            if (_rdoText.Checked)
            {
                return this.ByteEncoding.GetBytes(_txtTx.Text);
            }
            else
            {
                DynamicByteProvider p =
                    _hexBoxTxInput.ByteProvider as DynamicByteProvider;
                return p.Bytes.ToArray();
            }
        }

        private byte[] GetProtocolBytes()
        {
            DynamicByteProvider p =
                    _hexBoxBinaryData.ByteProvider as DynamicByteProvider;
            return p.Bytes.ToArray();
        }

        #endregion

        #region 处理接收

        public void ProcessRx(byte[] message)
        {
            // Received data can arrive on a serial thread. The call is queued onto the UI thread
            // and the same message is processed there.
            if (_hexBoxRx.InvokeRequired)
            {

                _hexBoxRx.BeginInvoke(
                    (MethodInvoker)(() =>
                    {
                        ProcessRx(message);
                    }));
                return;
            }

            DynamicByteProvider p = _hexBoxRx.ByteProvider as DynamicByteProvider;
            // Appends at the current end, so the Rx view keeps every byte since the last clear.
            p.InsertBytes(p.Length, message);

            if (IsScrollToLastByteRx)
            {
                _hexBoxRx.ScrollByteIntoView(p.Length);
            }

            // When relay is on and the target has the COM prefix, the same received bytes are
            // raised as DataSent addressed to that device.
            if (_chkRelayToTx.Checked &&
                _selectedRelayDevice.ToUpper().StartsWith("COM"))
            {
                OnDataSent(this,
                    new SerialClientEventArgs("ID", _selectedRelayDevice, message));
            }
            _hexBoxRx.Refresh();

            // Send message to decoder.
            if (_mnuDataImportRxTx.Checked || _mnuDataImportRx.Checked)
            {
                // Received bytes go to the decoder only under the Rx or Rx/Tx import mode. They
                // are marked as continued stream data on the "RX" pipe.
                SendBytesToDecoder(message, true, "RX");
            }
        }

        #endregion

        #region 处理发射

        public void ProcessTx(byte[] message)
        {
            if (_hexBoxTx.InvokeRequired)
            {
                _hexBoxTx.BeginInvoke(
                    (MethodInvoker)(() =>
                    {
                        ProcessTx(message);
                    }));
                return;
            }

            // Same append, scroll and refresh steps as the Rx path, applied to the Tx view.
            DynamicByteProvider p = _hexBoxTx.ByteProvider as DynamicByteProvider;
            p.InsertBytes(p.Length, message);

            if (IsScrollToLastByteTx)
            {
                _hexBoxTx.ScrollByteIntoView(p.Length);
            }

            _hexBoxTx.Refresh();

            // Send message to decoder.
            if (_mnuDataImportRxTx.Checked || _mnuDataImportTx.Checked)
            {
                // Sent bytes go to the decoder under the Tx or Rx/Tx import mode, on the "TX"
                // pipe.
                SendBytesToDecoder(message, true, "TX");
            }
        }

        /// <summary>
        /// 事件：数据“已发送”
        /// </summary>
        public event EventHandler<SerialClientEventArgs> DataSent;

        /// <summary>
        /// (事件)数据已经发送
        /// </summary>
        protected virtual void OnDataSent(object sender, SerialClientEventArgs e)
        {
            if (DataSent != null)
            {
                DataSent(sender, e);
            }
        }

        /// <summary>
        /// 事件：原始数据已发送
        /// </summary>
        public event EventHandler<DataEventArgs<ProtocolBinaryData>> ProtocolBinarySent;

        /// <summary>
        /// 原始数据已经发送
        /// </summary>
        protected virtual void OnProtocolBinarySent(object sender,
                                DataEventArgs<ProtocolBinaryData> e)
        {
            if (ProtocolBinarySent != null)
            {
                ProtocolBinarySent(sender, e);
            }
        }

        private void SendMessage()
        {
            // The bytes are echoed into the Tx view before DataSent is raised, so the display and
            // the outgoing event carry the same array.
            byte[] bytes = GetMessageBytes();
            ProcessTx(bytes);

            OnDataSent(this,
                    new SerialClientEventArgs(ID, PortName, bytes));
        }

        #endregion

        private void _rdoText_CheckedChanged(object sender, EventArgs e)
        {
            // Only Text is wired. Checking Binary unchecks Text in the same container, which
            // raises this same event, so one handler covers both directions.
            SetTextBox();
        }

        private void _btnTx_Click(object sender, EventArgs e)
        {
            // Sends before clearing, because GetMessageBytes reads the editors that ClearMessage
            // empties.
            SendMessage();
            ClearMessage();
        }

        private void _btnClear_Click(object sender, EventArgs e)
        {
            ClearMessage();
        }

        private void _mnuEncodingASCII_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.ASCII;
        }

        private void _mnuEncodingUTF8_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.UTF8;
        }

        private void _mnuEncodingUnicode_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.Unicode;
        }

        private void _mnuEncodingANSI_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.Default;
        }

        private void _mnuEncodingUTF7_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.UTF7;
        }

        private void _mnuEncodingUTF32_Click(object sender, EventArgs e)
        {
            ByteEncoding = Encoding.UTF32;
        }

        /// <summary>
        /// 当打开串口被激活之后触发
        /// </summary>
        public event EventHandler<SerialPortEventArgs> OpenPortRequested;

        protected virtual void OnOpenPortRequested(object sender, SerialPortEventArgs e)
        {
            if (OpenPortRequested != null)
            {
                OpenPortRequested(sender, e);
            }
        }
        private void _btnStart_Click(object sender, EventArgs e)
        {
            // Raises OpenPortRequested with this view's PortName, null and the fixed value 115200.
            // Opening the port is left to the host's handler.
            OnOpenPortRequested(this,
                new SerialPortEventArgs(
                PortName, null, 115200));
        }

        /// <summary>
        /// 当打开指定波特率的串口被激活之后触发
        /// </summary>
        public event EventHandler<SerialPortEventArgs> OpenPortWithBaudRequested;

        protected virtual void OnOpenPortWithBaudRequested(object sender,
                                    SerialPortEventArgs e)
        {
            if (OpenPortWithBaudRequested != null)
            {
                OpenPortWithBaudRequested(sender, e);
            }
        }

        /// <summary>
        /// 当关闭串口被激活之后触发
        /// </summary>
        public event EventHandler<SerialPortEventArgs> ClosePortRequested;
        protected virtual void OnRequestClosePort(object sender, SerialPortEventArgs e)
        {
            if (ClosePortRequested != null)
            {
                ClosePortRequested(sender, e);
            }
        }

        /// <summary>
        /// 当强行关闭端口被激活之后触发
        /// </summary>
        public event EventHandler<SerialPortEventArgs> ForcedClosePortRequested;
        protected virtual void OnForcedClosePortRequested(object sender, SerialPortEventArgs e)
        {
            if (ForcedClosePortRequested != null)
            {
                ForcedClosePortRequested(sender, e);
            }
        }

        private void _btnStop_Click(object sender, EventArgs e)
        {
            // Raises ClosePortRequested with the same arguments as Start. The enabled state
            // changes only when the host later calls PortClose or PortError.
            OnRequestClosePort(this,
                new SerialPortEventArgs(
                PortName, null, 115200));
        }

        private void _btnClearRx_Click(object sender, EventArgs e)
        {
            // Clears by swapping in a new empty provider rather than removing bytes, then
            // repaints.
            _hexBoxRx.ByteProvider = new DynamicByteProvider(
                            new List<byte>());
            _hexBoxRx.Refresh();
        }

        private void _btnClearTx_Click(object sender, EventArgs e)
        {
            _hexBoxTx.ByteProvider = new DynamicByteProvider(
                            new List<byte>());
            _hexBoxTx.Refresh();
        }

        private void _chkRelayToTx_CheckedChanged(object sender, EventArgs e)
        {
            bool value = _chkRelayToTx.Checked;

            // The device combo can only be changed while relay is checked.
            _cboDeviceList.Enabled = value;

            if (!value)
            {
                // Forgetting the choice makes the next rebuild fall back to the first entry
                // instead of the earlier selection.
                _selectedRelayDevice = null;
            }

            UpdateDeviceList();
        }

        private void _cboDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the selected device name so it survives list rebuilds and is used as the
            // relay target in ProcessRx.
            _selectedRelayDevice = _cboDeviceList.SelectedItem.ToString();
        }

        private void _btnClearProtocolBinaryInput_Click(object sender, EventArgs e)
        {
            ClearProtocolBinary();
        }

        #region Manage Decoding

        private void SendBytesToDecoder(byte[] bytes,
                                        bool isContinued = false,
                                        string pipe = null)
        {
            // Packs bytes with the currently selected protocol ID and this view's PortName. Manual
            // sends keep the defaults: not continued and no pipe name.
            ProtocolBinaryData binaryData = new ProtocolBinaryData();

            binaryData.ID = GetProtocolRegisterID();
            binaryData.Bytes = bytes;
            binaryData.IsContinued = isContinued;
            binaryData.Pipe = pipe;
            binaryData.PortName = this.PortName;

            OnProtocolBinarySent(this,
                new DataEventArgs<ProtocolBinaryData>(binaryData));
        }

        private void _btnSendProtocolBinary_Click(object sender, EventArgs e)
        {
            byte[] bytes = GetProtocolBytes();

            SendBytesToDecoder(bytes);

            // The clear-after-send option is checked by default in the designer.
            if (_chkClearInputAfterSent.Checked)
            {
                ClearProtocolBinary();
            }
        }

        private void _btnClearDecoder_Click(object sender, EventArgs e)
        {
            // Resets numbering so the next dump is labelled #0 again.
            _dumpCount = 0;
            _txtDecoder.Text = "";
        }
        #endregion

        #region Data Import Radio
        private void _mnuDataImportUser_CheckedChanged(object sender, EventArgs e)
        {
            // Manual decoder Send is usable only in User Input mode. The other import handlers
            // uncheck this item, which raises this event and disables the button.
            _btnSendProtocolBinary.Enabled = _mnuDataImportUser.Checked;
        }

        private void _mnuDataImportUser_Click(object sender, EventArgs e)
        {
            // The four import items work like radio buttons: each click handler checks one item
            // and unchecks the other three.
            _mnuDataImportUser.Checked = true;
            _mnuDataImportRx.Checked = false;
            _mnuDataImportTx.Checked = false;
            _mnuDataImportRxTx.Checked = false;
        }

        private void _mnuDataImportRx_Click(object sender, EventArgs e)
        {
            _mnuDataImportUser.Checked = false;
            _mnuDataImportRx.Checked = true;
            _mnuDataImportTx.Checked = false;
            _mnuDataImportRxTx.Checked = false;
        }

        private void _mnuDataImportTx_Click(object sender, EventArgs e)
        {
            _mnuDataImportUser.Checked = false;
            _mnuDataImportRx.Checked = false;
            _mnuDataImportTx.Checked = true;
            _mnuDataImportRxTx.Checked = false;
        }

        private void _mnuDataImportRxTx_Click(object sender, EventArgs e)
        {
            _mnuDataImportUser.Checked = false;
            _mnuDataImportRx.Checked = false;
            _mnuDataImportTx.Checked = false;
            _mnuDataImportRxTx.Checked = true;
        }
        #endregion
    }
}
