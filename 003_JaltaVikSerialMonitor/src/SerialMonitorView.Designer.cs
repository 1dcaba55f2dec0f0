using System.Windows.Forms;
using JaltaVik.SerialMonitor.Resources;
using Be.Windows.Forms;
namespace JaltaVik.SerialMonitor
{
    partial class SerialMonitorView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialMonitorView));
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageRxTx = new System.Windows.Forms.TabPage();
            this._splitContainerViewInput = new System.Windows.Forms.SplitContainer();
            this._splitContainerRxTx = new System.Windows.Forms.SplitContainer();
            this._tableLayoutPanelRX = new System.Windows.Forms.TableLayoutPanel();
            this._hexBoxRx = new Be.Windows.Forms.HexBox();
            this._toolBarRx = new System.Windows.Forms.ToolStrip();
            this._lblRx = new System.Windows.Forms.ToolStripLabel();
            this._btnClearRx = new System.Windows.Forms.ToolStripButton();
            this._relayToTxPanel = new System.Windows.Forms.Panel();
            this._cboDeviceList = new System.Windows.Forms.ComboBox();
            this._chkRelayToTx = new System.Windows.Forms.CheckBox();
            this._tableLayoutPanelTX = new System.Windows.Forms.TableLayoutPanel();
            this._hexBoxTx = new Be.Windows.Forms.HexBox();
            this._toolBarTx = new System.Windows.Forms.ToolStrip();
            this._lblTx = new System.Windows.Forms.ToolStripLabel();
            this._btnClearTx = new System.Windows.Forms.ToolStripButton();
            this._tableLayoutPanelTxInput = new System.Windows.Forms.TableLayoutPanel();
            this._btnTx = new System.Windows.Forms.Button();
            this._btnClear = new System.Windows.Forms.Button();
            this._panelInputBox = new System.Windows.Forms.Panel();
            this._txtTx = new System.Windows.Forms.TextBox();
            this._hexBoxTxInput = new Be.Windows.Forms.HexBox();
            this._rdoBinary = new System.Windows.Forms.RadioButton();
            this._rdoText = new System.Windows.Forms.RadioButton();
            this._tabPageProtocol = new System.Windows.Forms.TabPage();
            this._tableLayoutPanelProtocol = new System.Windows.Forms.TableLayoutPanel();
            this._splitContainerProtocol = new System.Windows.Forms.SplitContainer();
            this._txtDecoder = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelBinaryDataInputer = new System.Windows.Forms.TableLayoutPanel();
            this._btnSendProtocolBinary = new System.Windows.Forms.Button();
            this._hexBoxBinaryData = new Be.Windows.Forms.HexBox();
            this._btnClearProtocolBinaryInput = new System.Windows.Forms.Button();
            this._chkClearInputAfterSent = new System.Windows.Forms.CheckBox();
            this._toolBarProtocol = new System.Windows.Forms.ToolStrip();
            this._lblProtocolType = new System.Windows.Forms.ToolStripLabel();
            this._cboProtocolTypeList = new System.Windows.Forms.ToolStripComboBox();
            this._separator5 = new System.Windows.Forms.ToolStripSeparator();
            this._btnClearDecoder = new System.Windows.Forms.ToolStripButton();
            this._btnDataImport = new System.Windows.Forms.ToolStripDropDownButton();
            this._mnuDataImportUser = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuDataImportRx = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuDataImportTx = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuDataImportRxTx = new System.Windows.Forms.ToolStripMenuItem();
            this._toolBarOptions = new System.Windows.Forms.ToolStrip();
            this._btnEncoding = new System.Windows.Forms.ToolStripSplitButton();
            this._mnuEncodingANSI = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEncodingASCII = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEncodingUnicode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEncodingUTF7 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEncodingUTF8 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEncodingUTF32 = new System.Windows.Forms.ToolStripMenuItem();
            this._btnStart = new System.Windows.Forms.ToolStripButton();
            this._btnStop = new System.Windows.Forms.ToolStripButton();
            this._toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this._toolBarSerialSettings = new System.Windows.Forms.ToolStrip();
            this._lblPortName = new System.Windows.Forms.ToolStripLabel();
            this._cboPortName = new System.Windows.Forms.ToolStripComboBox();
            this._separator1 = new System.Windows.Forms.ToolStripSeparator();
            this._lblBaudRate = new System.Windows.Forms.ToolStripLabel();
            this._cboBaudRate = new System.Windows.Forms.ToolStripComboBox();
            this._separator2 = new System.Windows.Forms.ToolStripSeparator();
            this._lblDataBits = new System.Windows.Forms.ToolStripLabel();
            this._cboDataBits = new System.Windows.Forms.ToolStripComboBox();
            this._separator3 = new System.Windows.Forms.ToolStripSeparator();
            this._lblParity = new System.Windows.Forms.ToolStripLabel();
            this._cboParity = new System.Windows.Forms.ToolStripComboBox();
            this._separator4 = new System.Windows.Forms.ToolStripSeparator();
            this._lblStopBits = new System.Windows.Forms.ToolStripLabel();
            this._cboStopBits = new System.Windows.Forms.ToolStripComboBox();
            this._tabControl.SuspendLayout();
            this._tabPageRxTx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerViewInput)).BeginInit();
            this._splitContainerViewInput.Panel1.SuspendLayout();
            this._splitContainerViewInput.Panel2.SuspendLayout();
            this._splitContainerViewInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerRxTx)).BeginInit();
            this._splitContainerRxTx.Panel1.SuspendLayout();
            this._splitContainerRxTx.Panel2.SuspendLayout();
            this._splitContainerRxTx.SuspendLayout();
            this._tableLayoutPanelRX.SuspendLayout();
            this._toolBarRx.SuspendLayout();
            this._relayToTxPanel.SuspendLayout();
            this._tableLayoutPanelTX.SuspendLayout();
            this._toolBarTx.SuspendLayout();
            this._tableLayoutPanelTxInput.SuspendLayout();
            this._panelInputBox.SuspendLayout();
            this._tabPageProtocol.SuspendLayout();
            this._tableLayoutPanelProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerProtocol)).BeginInit();
            this._splitContainerProtocol.Panel1.SuspendLayout();
            this._splitContainerProtocol.Panel2.SuspendLayout();
            this._splitContainerProtocol.SuspendLayout();
            this.tableLayoutPanelBinaryDataInputer.SuspendLayout();
            this._toolBarProtocol.SuspendLayout();
            this._toolBarOptions.SuspendLayout();
            this._toolStripContainer.ContentPanel.SuspendLayout();
            this._toolStripContainer.TopToolStripPanel.SuspendLayout();
            this._toolStripContainer.SuspendLayout();
            this._toolBarSerialSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabPageRxTx);
            this._tabControl.Controls.Add(this._tabPageProtocol);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Margin = new System.Windows.Forms.Padding(4);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(1412, 545);
            this._tabControl.TabIndex = 1;
            // 
            // _tabPageRxTx
            // 
            this._tabPageRxTx.Controls.Add(this._splitContainerViewInput);
            this._tabPageRxTx.Location = new System.Drawing.Point(8, 39);
            this._tabPageRxTx.Margin = new System.Windows.Forms.Padding(4);
            this._tabPageRxTx.Name = "_tabPageRxTx";
            this._tabPageRxTx.Padding = new System.Windows.Forms.Padding(4);
            this._tabPageRxTx.Size = new System.Drawing.Size(1396, 498);
            this._tabPageRxTx.TabIndex = 0;
            this._tabPageRxTx.Text = "Rx/Tx";
            // 
            // _splitContainerViewInput
            // 
            this._splitContainerViewInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerViewInput.Location = new System.Drawing.Point(4, 4);
            this._splitContainerViewInput.Margin = new System.Windows.Forms.Padding(4);
            this._splitContainerViewInput.Name = "_splitContainerViewInput";
            this._splitContainerViewInput.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainerViewInput.Panel1
            // 
            this._splitContainerViewInput.Panel1.Controls.Add(this._splitContainerRxTx);
            // 
            // _splitContainerViewInput.Panel2
            // 
            this._splitContainerViewInput.Panel2.Controls.Add(this._tableLayoutPanelTxInput);
            this._splitContainerViewInput.Size = new System.Drawing.Size(1388, 490);
            this._splitContainerViewInput.SplitterDistance = 429;
            this._splitContainerViewInput.SplitterWidth = 5;
            this._splitContainerViewInput.TabIndex = 0;
            // 
            // _splitContainerRxTx
            // 
            this._splitContainerRxTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerRxTx.Location = new System.Drawing.Point(0, 0);
            this._splitContainerRxTx.Margin = new System.Windows.Forms.Padding(4);
            this._splitContainerRxTx.Name = "_splitContainerRxTx";
            this._splitContainerRxTx.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainerRxTx.Panel1
            // 
            this._splitContainerRxTx.Panel1.Controls.Add(this._tableLayoutPanelRX);
            // 
            // _splitContainerRxTx.Panel2
            // 
            this._splitContainerRxTx.Panel2.Controls.Add(this._tableLayoutPanelTX);
            this._splitContainerRxTx.Size = new System.Drawing.Size(1388, 429);
            this._splitContainerRxTx.SplitterDistance = 219;
            this._splitContainerRxTx.SplitterWidth = 5;
            this._splitContainerRxTx.TabIndex = 1;
            // 
            // _tableLayoutPanelRX
            // 
            this._tableLayoutPanelRX.ColumnCount = 1;
            this._tableLayoutPanelRX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelRX.Controls.Add(this._hexBoxRx, 0, 2);
            this._tableLayoutPanelRX.Controls.Add(this._toolBarRx, 0, 0);
            this._tableLayoutPanelRX.Controls.Add(this._relayToTxPanel, 0, 1);
            this._tableLayoutPanelRX.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanelRX.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanelRX.Margin = new System.Windows.Forms.Padding(4);
            this._tableLayoutPanelRX.Name = "_tableLayoutPanelRX";
            this._tableLayoutPanelRX.RowCount = 3;
            this._tableLayoutPanelRX.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanelRX.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this._tableLayoutPanelRX.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelRX.Size = new System.Drawing.Size(1388, 219);
            this._tableLayoutPanelRX.TabIndex = 1;
            // 
            // _hexBoxRx
            // 
            this._hexBoxRx.ByteEncoding = ((System.Text.Encoding)(resources.GetObject("_hexBoxRx.ByteEncoding")));
            this._hexBoxRx.ColumnInfoVisible = true;
            this._hexBoxRx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hexBoxRx.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this._hexBoxRx.LineInfoVisible = true;
            this._hexBoxRx.Location = new System.Drawing.Point(4, 93);
            this._hexBoxRx.Margin = new System.Windows.Forms.Padding(4);
            this._hexBoxRx.Name = "_hexBoxRx";
            this._hexBoxRx.ReadOnly = true;
            this._hexBoxRx.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this._hexBoxRx.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this._hexBoxRx.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this._hexBoxRx.Size = new System.Drawing.Size(1380, 122);
            this._hexBoxRx.StringViewVisible = true;
            this._hexBoxRx.TabIndex = 1;
            this._hexBoxRx.VScrollBarVisible = true;
            // 
            // _toolBarRx
            // 
            this._toolBarRx.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarRx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._lblRx,
                this._btnClearRx});
            this._toolBarRx.Location = new System.Drawing.Point(0, 0);
            this._toolBarRx.Name = "_toolBarRx";
            this._toolBarRx.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this._toolBarRx.Size = new System.Drawing.Size(1388, 36);
            this._toolBarRx.TabIndex = 2;
            // 
            // _lblRx
            // 
            this._lblRx.Name = "_lblRx";
            this._lblRx.Size = new System.Drawing.Size(40, 30);
            this._lblRx.Text = "Rx";
            // 
            // _btnClearRx
            // 
            this._btnClearRx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClearRx.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearRx.Image")));
            this._btnClearRx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnClearRx.Name = "_btnClearRx";
            this._btnClearRx.Size = new System.Drawing.Size(46, 30);
            this._btnClearRx.Text = "Clear";
            this._btnClearRx.Click += new System.EventHandler(this._btnClearRx_Click);
            // 
            // _relayToTxPanel
            // 
            this._relayToTxPanel.Controls.Add(this._cboDeviceList);
            this._relayToTxPanel.Controls.Add(this._chkRelayToTx);
            this._relayToTxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._relayToTxPanel.Location = new System.Drawing.Point(4, 40);
            this._relayToTxPanel.Margin = new System.Windows.Forms.Padding(4);
            this._relayToTxPanel.Name = "_relayToTxPanel";
            this._relayToTxPanel.Size = new System.Drawing.Size(1380, 45);
            this._relayToTxPanel.TabIndex = 3;
            // 
            // _cboDeviceList
            // 
            this._cboDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboDeviceList.Enabled = false;
            this._cboDeviceList.FormattingEnabled = true;
            this._cboDeviceList.Location = new System.Drawing.Point(191, 7);
            this._cboDeviceList.Margin = new System.Windows.Forms.Padding(4);
            this._cboDeviceList.Name = "_cboDeviceList";
            this._cboDeviceList.Size = new System.Drawing.Size(216, 32);
            this._cboDeviceList.TabIndex = 1;
            this._cboDeviceList.SelectedIndexChanged += new System.EventHandler(this._cboDeviceList_SelectedIndexChanged);
            // 
            // _chkRelayToTx
            // 
            this._chkRelayToTx.AutoSize = true;
            this._chkRelayToTx.Enabled = false;
            this._chkRelayToTx.Location = new System.Drawing.Point(4, 9);
            this._chkRelayToTx.Margin = new System.Windows.Forms.Padding(4);
            this._chkRelayToTx.Name = "_chkRelayToTx";
            this._chkRelayToTx.Size = new System.Drawing.Size(173, 28);
            this._chkRelayToTx.TabIndex = 0;
            this._chkRelayToTx.Text = "Relay to Tx of";
            this._chkRelayToTx.UseVisualStyleBackColor = true;
            this._chkRelayToTx.CheckedChanged += new System.EventHandler(this._chkRelayToTx_CheckedChanged);
            // 
            // _tableLayoutPanelTX
            // 
            this._tableLayoutPanelTX.ColumnCount = 5;
            this._tableLayoutPanelTX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this._tableLayoutPanelTX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this._tableLayoutPanelTX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelTX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this._tableLayoutPanelTX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this._tableLayoutPanelTX.Controls.Add(this._hexBoxTx, 0, 1);
            this._tableLayoutPanelTX.Controls.Add(this._toolBarTx, 0, 0);
            this._tableLayoutPanelTX.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanelTX.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanelTX.Margin = new System.Windows.Forms.Padding(4);
            this._tableLayoutPanelTX.Name = "_tableLayoutPanelTX";
            this._tableLayoutPanelTX.RowCount = 2;
            this._tableLayoutPanelTX.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanelTX.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelTX.Size = new System.Drawing.Size(1388, 205);
            this._tableLayoutPanelTX.TabIndex = 0;
            // 
            // _hexBoxTx
            // 
            this._hexBoxTx.ByteEncoding = ((System.Text.Encoding)(resources.GetObject("_hexBoxTx.ByteEncoding")));
            this._hexBoxTx.ColumnInfoVisible = true;
            this._tableLayoutPanelTX.SetColumnSpan(this._hexBoxTx, 5);
            this._hexBoxTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hexBoxTx.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this._hexBoxTx.LineInfoVisible = true;
            this._hexBoxTx.Location = new System.Drawing.Point(4, 40);
            this._hexBoxTx.Margin = new System.Windows.Forms.Padding(4);
            this._hexBoxTx.Name = "_hexBoxTx";
            this._hexBoxTx.ReadOnly = true;
            this._hexBoxTx.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this._hexBoxTx.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this._hexBoxTx.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this._hexBoxTx.Size = new System.Drawing.Size(1380, 161);
            this._hexBoxTx.StringViewVisible = true;
            this._hexBoxTx.TabIndex = 3;
            this._hexBoxTx.VScrollBarVisible = true;
            // 
            // _toolBarTx
            // 
            this._tableLayoutPanelTX.SetColumnSpan(this._toolBarTx, 5);
            this._toolBarTx.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarTx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._lblTx,
                this._btnClearTx});
            this._toolBarTx.Location = new System.Drawing.Point(0, 0);
            this._toolBarTx.Name = "_toolBarTx";
            this._toolBarTx.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this._toolBarTx.Size = new System.Drawing.Size(1388, 36);
            this._toolBarTx.TabIndex = 4;
            // 
            // _lblTx
            // 
            this._lblTx.Name = "_lblTx";
            this._lblTx.Size = new System.Drawing.Size(38, 30);
            this._lblTx.Text = "Tx";
            // 
            // _btnClearTx
            // 
            this._btnClearTx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClearTx.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearTx.Image")));
            this._btnClearTx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnClearTx.Name = "_btnClearTx";
            this._btnClearTx.Size = new System.Drawing.Size(46, 30);
            this._btnClearTx.Text = "Clear";
            this._btnClearTx.Click += new System.EventHandler(this._btnClearTx_Click);
            // 
            // _tableLayoutPanelTxInput
            // 
            this._tableLayoutPanelTxInput.ColumnCount = 5;
            this._tableLayoutPanelTxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this._tableLayoutPanelTxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this._tableLayoutPanelTxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelTxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this._tableLayoutPanelTxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this._tableLayoutPanelTxInput.Controls.Add(this._btnTx, 4, 0);
            this._tableLayoutPanelTxInput.Controls.Add(this._btnClear, 3, 0);
            this._tableLayoutPanelTxInput.Controls.Add(this._panelInputBox, 0, 0);
            this._tableLayoutPanelTxInput.Controls.Add(this._rdoBinary, 0, 0);
            this._tableLayoutPanelTxInput.Controls.Add(this._rdoText, 0, 0);
            this._tableLayoutPanelTxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanelTxInput.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanelTxInput.Margin = new System.Windows.Forms.Padding(0);
            this._tableLayoutPanelTxInput.Name = "_tableLayoutPanelTxInput";
            this._tableLayoutPanelTxInput.RowCount = 1;
            this._tableLayoutPanelTxInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelTxInput.Size = new System.Drawing.Size(1388, 56);
            this._tableLayoutPanelTxInput.TabIndex = 0;
            // 
            // _btnTx
            // 
            this._btnTx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btnTx.Enabled = false;
            this._btnTx.Location = new System.Drawing.Point(1281, 9);
            this._btnTx.Margin = new System.Windows.Forms.Padding(0);
            this._btnTx.Name = "_btnTx";
            this._btnTx.Size = new System.Drawing.Size(107, 47);
            this._btnTx.TabIndex = 11;
            this._btnTx.Text = "Send";
            this._btnTx.UseVisualStyleBackColor = true;
            this._btnTx.Click += new System.EventHandler(this._btnTx_Click);
            // 
            // _btnClear
            // 
            this._btnClear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btnClear.Location = new System.Drawing.Point(1174, 9);
            this._btnClear.Margin = new System.Windows.Forms.Padding(0);
            this._btnClear.Name = "_btnClear";
            this._btnClear.Size = new System.Drawing.Size(107, 47);
            this._btnClear.TabIndex = 10;
            this._btnClear.Text = "Clear";
            this._btnClear.UseVisualStyleBackColor = true;
            this._btnClear.Click += new System.EventHandler(this._btnClear_Click);
            // 
            // _panelInputBox
            // 
            this._panelInputBox.Controls.Add(this._txtTx);
            this._panelInputBox.Controls.Add(this._hexBoxTxInput);
            this._panelInputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelInputBox.Location = new System.Drawing.Point(266, 0);
            this._panelInputBox.Margin = new System.Windows.Forms.Padding(0);
            this._panelInputBox.Name = "_panelInputBox";
            this._panelInputBox.Size = new System.Drawing.Size(908, 56);
            this._panelInputBox.TabIndex = 9;
            // 
            // _txtTx
            // 
            this._txtTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTx.Font = new System.Drawing.Font("新細明體", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this._txtTx.Location = new System.Drawing.Point(0, 0);
            this._txtTx.Margin = new System.Windows.Forms.Padding(4);
            this._txtTx.Multiline = true;
            this._txtTx.Name = "_txtTx";
            this._txtTx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtTx.Size = new System.Drawing.Size(908, 56);
            this._txtTx.TabIndex = 10;
            this._txtTx.Visible = false;
            // 
            // _hexBoxTxInput
            // 
            this._hexBoxTxInput.ByteEncoding = ((System.Text.Encoding)(resources.GetObject("_hexBoxTxInput.ByteEncoding")));
            this._hexBoxTxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hexBoxTxInput.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this._hexBoxTxInput.Location = new System.Drawing.Point(0, 0);
            this._hexBoxTxInput.Margin = new System.Windows.Forms.Padding(4);
            this._hexBoxTxInput.Name = "_hexBoxTxInput";
            this._hexBoxTxInput.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this._hexBoxTxInput.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this._hexBoxTxInput.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this._hexBoxTxInput.Size = new System.Drawing.Size(908, 56);
            this._hexBoxTxInput.TabIndex = 9;
            this._hexBoxTxInput.Visible = false;
            this._hexBoxTxInput.VScrollBarVisible = true;
            // 
            // _rdoBinary
            // 
            this._rdoBinary.AutoSize = true;
            this._rdoBinary.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rdoBinary.Location = new System.Drawing.Point(137, 4);
            this._rdoBinary.Margin = new System.Windows.Forms.Padding(4);
            this._rdoBinary.Name = "_rdoBinary";
            this._rdoBinary.Size = new System.Drawing.Size(125, 48);
            this._rdoBinary.TabIndex = 6;
            this._rdoBinary.Text = "Binary";
            this._rdoBinary.UseVisualStyleBackColor = true;
            // 
            // _rdoText
            // 
            this._rdoText.AutoSize = true;
            this._rdoText.Checked = true;
            this._rdoText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rdoText.Location = new System.Drawing.Point(4, 4);
            this._rdoText.Margin = new System.Windows.Forms.Padding(4);
            this._rdoText.Name = "_rdoText";
            this._rdoText.Size = new System.Drawing.Size(125, 48);
            this._rdoText.TabIndex = 0;
            this._rdoText.TabStop = true;
            this._rdoText.Text = "Text";
            this._rdoText.UseVisualStyleBackColor = true;
            this._rdoText.CheckedChanged += new System.EventHandler(this._rdoText_CheckedChanged);
            // 
            // _tabPageProtocol
            // 
            this._tabPageProtocol.Controls.Add(this._tableLayoutPanelProtocol);
            this._tabPageProtocol.Location = new System.Drawing.Point(8, 39);
            this._tabPageProtocol.Margin = new System.Windows.Forms.Padding(4);
            this._tabPageProtocol.Name = "_tabPageProtocol";
            this._tabPageProtocol.Padding = new System.Windows.Forms.Padding(4);
            this._tabPageProtocol.Size = new System.Drawing.Size(1396, 498);
            this._tabPageProtocol.TabIndex = 1;
            this._tabPageProtocol.Text = "Protocol";
            this._tabPageProtocol.UseVisualStyleBackColor = true;
            // 
            // _tableLayoutPanelProtocol
            // 
            this._tableLayoutPanelProtocol.ColumnCount = 1;
            this._tableLayoutPanelProtocol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelProtocol.Controls.Add(this._splitContainerProtocol, 0, 1);
            this._tableLayoutPanelProtocol.Controls.Add(this._toolBarProtocol, 0, 0);
            this._tableLayoutPanelProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanelProtocol.Location = new System.Drawing.Point(4, 4);
            this._tableLayoutPanelProtocol.Margin = new System.Windows.Forms.Padding(4);
            this._tableLayoutPanelProtocol.Name = "_tableLayoutPanelProtocol";
            this._tableLayoutPanelProtocol.RowCount = 2;
            this._tableLayoutPanelProtocol.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanelProtocol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelProtocol.Size = new System.Drawing.Size(1388, 490);
            this._tableLayoutPanelProtocol.TabIndex = 0;
            // 
            // _splitContainerProtocol
            // 
            this._splitContainerProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerProtocol.Location = new System.Drawing.Point(4, 42);
            this._splitContainerProtocol.Margin = new System.Windows.Forms.Padding(4);
            this._splitContainerProtocol.Name = "_splitContainerProtocol";
            this._splitContainerProtocol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainerProtocol.Panel1
            // 
            this._splitContainerProtocol.Panel1.Controls.Add(this._txtDecoder);
            // 
            // _splitContainerProtocol.Panel2
            // 
            this._splitContainerProtocol.Panel2.Controls.Add(this.tableLayoutPanelBinaryDataInputer);
            this._splitContainerProtocol.Size = new System.Drawing.Size(1380, 444);
            this._splitContainerProtocol.SplitterDistance = 315;
            this._splitContainerProtocol.SplitterWidth = 5;
            this._splitContainerProtocol.TabIndex = 0;
            // 
            // _txtDecoder
            // 
            this._txtDecoder.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDecoder.Location = new System.Drawing.Point(0, 0);
            this._txtDecoder.Margin = new System.Windows.Forms.Padding(4);
            this._txtDecoder.Multiline = true;
            this._txtDecoder.Name = "_txtDecoder";
            this._txtDecoder.ReadOnly = true;
            this._txtDecoder.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtDecoder.Size = new System.Drawing.Size(1380, 315);
            this._txtDecoder.TabIndex = 0;
            // 
            // tableLayoutPanelBinaryDataInputer
            // 
            this.tableLayoutPanelBinaryDataInputer.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelBinaryDataInputer.ColumnCount = 3;
            this.tableLayoutPanelBinaryDataInputer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBinaryDataInputer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelBinaryDataInputer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelBinaryDataInputer.Controls.Add(this._btnSendProtocolBinary, 2, 1);
            this.tableLayoutPanelBinaryDataInputer.Controls.Add(this._hexBoxBinaryData, 0, 0);
            this.tableLayoutPanelBinaryDataInputer.Controls.Add(this._btnClearProtocolBinaryInput, 1, 1);
            this.tableLayoutPanelBinaryDataInputer.Controls.Add(this._chkClearInputAfterSent, 0, 1);
            this.tableLayoutPanelBinaryDataInputer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBinaryDataInputer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBinaryDataInputer.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelBinaryDataInputer.Name = "tableLayoutPanelBinaryDataInputer";
            this.tableLayoutPanelBinaryDataInputer.RowCount = 2;
            this.tableLayoutPanelBinaryDataInputer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBinaryDataInputer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanelBinaryDataInputer.Size = new System.Drawing.Size(1380, 124);
            this.tableLayoutPanelBinaryDataInputer.TabIndex = 0;
            // 
            // _btnSendProtocolBinary
            // 
            this._btnSendProtocolBinary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btnSendProtocolBinary.Location = new System.Drawing.Point(1273, 77);
            this._btnSendProtocolBinary.Margin = new System.Windows.Forms.Padding(0);
            this._btnSendProtocolBinary.Name = "_btnSendProtocolBinary";
            this._btnSendProtocolBinary.Size = new System.Drawing.Size(107, 47);
            this._btnSendProtocolBinary.TabIndex = 13;
            this._btnSendProtocolBinary.Text = "Send";
            this._btnSendProtocolBinary.UseVisualStyleBackColor = true;
            this._btnSendProtocolBinary.Click += new System.EventHandler(this._btnSendProtocolBinary_Click);
            // 
            // _hexBoxBinaryData
            // 
            this._hexBoxBinaryData.ByteEncoding = ((System.Text.Encoding)(resources.GetObject("_hexBoxBinaryData.ByteEncoding")));
            this._hexBoxBinaryData.ColumnInfoVisible = true;
            this.tableLayoutPanelBinaryDataInputer.SetColumnSpan(this._hexBoxBinaryData, 3);
            this._hexBoxBinaryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hexBoxBinaryData.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this._hexBoxBinaryData.Location = new System.Drawing.Point(4, 4);
            this._hexBoxBinaryData.Margin = new System.Windows.Forms.Padding(4);
            this._hexBoxBinaryData.Name = "_hexBoxBinaryData";
            this._hexBoxBinaryData.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this._hexBoxBinaryData.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this._hexBoxBinaryData.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this._hexBoxBinaryData.Size = new System.Drawing.Size(1372, 63);
            this._hexBoxBinaryData.TabIndex = 12;
            this._hexBoxBinaryData.VScrollBarVisible = true;
            // 
            // _btnClearProtocolBinaryInput
            // 
            this._btnClearProtocolBinaryInput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btnClearProtocolBinaryInput.Location = new System.Drawing.Point(1166, 77);
            this._btnClearProtocolBinaryInput.Margin = new System.Windows.Forms.Padding(0);
            this._btnClearProtocolBinaryInput.Name = "_btnClearProtocolBinaryInput";
            this._btnClearProtocolBinaryInput.Size = new System.Drawing.Size(107, 47);
            this._btnClearProtocolBinaryInput.TabIndex = 11;
            this._btnClearProtocolBinaryInput.Text = "Clear";
            this._btnClearProtocolBinaryInput.UseVisualStyleBackColor = true;
            this._btnClearProtocolBinaryInput.Click += new System.EventHandler(this._btnClearProtocolBinaryInput_Click);
            // 
            // _chkClearInputAfterSent
            // 
            this._chkClearInputAfterSent.AutoSize = true;
            this._chkClearInputAfterSent.Checked = true;
            this._chkClearInputAfterSent.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chkClearInputAfterSent.Dock = System.Windows.Forms.DockStyle.Left;
            this._chkClearInputAfterSent.Location = new System.Drawing.Point(4, 75);
            this._chkClearInputAfterSent.Margin = new System.Windows.Forms.Padding(4);
            this._chkClearInputAfterSent.Name = "_chkClearInputAfterSent";
            this._chkClearInputAfterSent.Size = new System.Drawing.Size(388, 45);
            this._chkClearInputAfterSent.TabIndex = 14;
            this._chkClearInputAfterSent.Text = "Clear the content after the data is sent.";
            this._chkClearInputAfterSent.UseVisualStyleBackColor = true;
            // 
            // _toolBarProtocol
            // 
            this._toolBarProtocol.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarProtocol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._lblProtocolType,
                this._cboProtocolTypeList,
                this._separator5,
                this._btnClearDecoder,
                this._btnDataImport});
            this._toolBarProtocol.Location = new System.Drawing.Point(0, 0);
            this._toolBarProtocol.Name = "_toolBarProtocol";
            this._toolBarProtocol.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this._toolBarProtocol.Size = new System.Drawing.Size(1388, 38);
            this._toolBarProtocol.TabIndex = 1;
            this._toolBarProtocol.Text = "toolStrip1";
            // 
            // _lblProtocolType
            // 
            this._lblProtocolType.Name = "_lblProtocolType";
            this._lblProtocolType.Size = new System.Drawing.Size(168, 32);
            this._lblProtocolType.Text = "Protocol Type";
            // 
            // _cboProtocolTypeList
            // 
            this._cboProtocolTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboProtocolTypeList.Name = "_cboProtocolTypeList";
            this._cboProtocolTypeList.Size = new System.Drawing.Size(399, 38);
            // 
            // _separator5
            // 
            this._separator5.Name = "_separator5";
            this._separator5.Size = new System.Drawing.Size(6, 38);
            // 
            // _btnClearDecoder
            // 
            this._btnClearDecoder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClearDecoder.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearDecoder.Image")));
            this._btnClearDecoder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnClearDecoder.Name = "_btnClearDecoder";
            this._btnClearDecoder.Size = new System.Drawing.Size(46, 32);
            this._btnClearDecoder.Click += new System.EventHandler(this._btnClearDecoder_Click);
            // 
            // _btnDataImport
            // 
            this._btnDataImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDataImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._mnuDataImportUser,
                this._mnuDataImportRx,
                this._mnuDataImportTx,
                this._mnuDataImportRxTx});
            this._btnDataImport.Image = ((System.Drawing.Image)(resources.GetObject("_btnDataImport.Image")));
            this._btnDataImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnDataImport.Name = "_btnDataImport";
            this._btnDataImport.Size = new System.Drawing.Size(46, 32);
            this._btnDataImport.Text = "toolStripDropDownButton1";
            // 
            // _mnuDataImportUser
            // 
            this._mnuDataImportUser.Checked = true;
            this._mnuDataImportUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mnuDataImportUser.Name = "_mnuDataImportUser";
            this._mnuDataImportUser.Size = new System.Drawing.Size(359, 44);
            this._mnuDataImportUser.Text = "User Input";
            this._mnuDataImportUser.CheckedChanged += new System.EventHandler(this._mnuDataImportUser_CheckedChanged);
            this._mnuDataImportUser.Click += new System.EventHandler(this._mnuDataImportUser_Click);
            // 
            // _mnuDataImportRx
            // 
            this._mnuDataImportRx.Name = "_mnuDataImportRx";
            this._mnuDataImportRx.Size = new System.Drawing.Size(359, 44);
            this._mnuDataImportRx.Text = "Rx";
            this._mnuDataImportRx.Click += new System.EventHandler(this._mnuDataImportRx_Click);
            // 
            // _mnuDataImportTx
            // 
            this._mnuDataImportTx.Name = "_mnuDataImportTx";
            this._mnuDataImportTx.Size = new System.Drawing.Size(359, 44);
            this._mnuDataImportTx.Text = "Tx";
            this._mnuDataImportTx.Click += new System.EventHandler(this._mnuDataImportTx_Click);
            // 
            // _mnuDataImportRxTx
            // 
            this._mnuDataImportRxTx.Name = "_mnuDataImportRxTx";
            this._mnuDataImportRxTx.Size = new System.Drawing.Size(359, 44);
            this._mnuDataImportRxTx.Text = "Rx/Tx";
            this._mnuDataImportRxTx.Click += new System.EventHandler(this._mnuDataImportRxTx_Click);
            // 
            // _toolBarOptions
            // 
            this._toolBarOptions.Dock = System.Windows.Forms.DockStyle.None;
            this._toolBarOptions.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._btnEncoding,
                this._btnStart,
                this._btnStop});
            this._toolBarOptions.Location = new System.Drawing.Point(6, 0);
            this._toolBarOptions.Name = "_toolBarOptions";
            this._toolBarOptions.Size = new System.Drawing.Size(165, 34);
            this._toolBarOptions.TabIndex = 2;
            // 
            // _btnEncoding
            // 
            this._btnEncoding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnEncoding.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._mnuEncodingANSI,
                this._mnuEncodingASCII,
                this._mnuEncodingUnicode,
                this._mnuEncodingUTF7,
                this._mnuEncodingUTF8,
                this._mnuEncodingUTF32});
            this._btnEncoding.Image = ((System.Drawing.Image)(resources.GetObject("_btnEncoding.Image")));
            this._btnEncoding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnEncoding.Name = "_btnEncoding";
            this._btnEncoding.Size = new System.Drawing.Size(51, 28);
            this._btnEncoding.Text = "Encoding";
            // 
            // _mnuEncodingANSI
            // 
            this._mnuEncodingANSI.Name = "_mnuEncodingANSI";
            this._mnuEncodingANSI.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingANSI.Text = "ANSI";
            this._mnuEncodingANSI.Click += new System.EventHandler(this._mnuEncodingANSI_Click);
            // 
            // _mnuEncodingASCII
            // 
            this._mnuEncodingASCII.Name = "_mnuEncodingASCII";
            this._mnuEncodingASCII.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingASCII.Text = "ASCII";
            this._mnuEncodingASCII.Click += new System.EventHandler(this._mnuEncodingASCII_Click);
            // 
            // _mnuEncodingUnicode
            // 
            this._mnuEncodingUnicode.Name = "_mnuEncodingUnicode";
            this._mnuEncodingUnicode.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingUnicode.Text = "Unicode";
            this._mnuEncodingUnicode.Click += new System.EventHandler(this._mnuEncodingUnicode_Click);
            // 
            // _mnuEncodingUTF7
            // 
            this._mnuEncodingUTF7.Name = "_mnuEncodingUTF7";
            this._mnuEncodingUTF7.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingUTF7.Text = "UTF7";
            this._mnuEncodingUTF7.Click += new System.EventHandler(this._mnuEncodingUTF7_Click);
            // 
            // _mnuEncodingUTF8
            // 
            this._mnuEncodingUTF8.Name = "_mnuEncodingUTF8";
            this._mnuEncodingUTF8.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingUTF8.Text = "UTF8";
            this._mnuEncodingUTF8.Click += new System.EventHandler(this._mnuEncodingUTF8_Click);
            // 
            // _mnuEncodingUTF32
            // 
            this._mnuEncodingUTF32.Name = "_mnuEncodingUTF32";
            this._mnuEncodingUTF32.Size = new System.Drawing.Size(240, 44);
            this._mnuEncodingUTF32.Text = "UTF32";
            this._mnuEncodingUTF32.Click += new System.EventHandler(this._mnuEncodingUTF32_Click);
            // 
            // _btnStart
            // 
            this._btnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnStart.Image = ((System.Drawing.Image)(resources.GetObject("_btnStart.Image")));
            this._btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnStart.Name = "_btnStart";
            this._btnStart.Size = new System.Drawing.Size(46, 28);
            this._btnStart.Text = "Start";
            this._btnStart.Click += new System.EventHandler(this._btnStart_Click);
            // 
            // _btnStop
            // 
            this._btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnStop.Image = ((System.Drawing.Image)(resources.GetObject("_btnStop.Image")));
            this._btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnStop.Name = "_btnStop";
            this._btnStop.Size = new System.Drawing.Size(46, 28);
            this._btnStop.Text = "Stop";
            this._btnStop.Click += new System.EventHandler(this._btnStop_Click);
            // 
            // _toolStripContainer
            // 
            // 
            // _toolStripContainer.ContentPanel
            // 
            this._toolStripContainer.ContentPanel.Controls.Add(this._tabControl);
            this._toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this._toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1412, 545);
            this._toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this._toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            this._toolStripContainer.Name = "_toolStripContainer";
            this._toolStripContainer.Size = new System.Drawing.Size(1412, 579);
            this._toolStripContainer.TabIndex = 3;
            this._toolStripContainer.Text = "toolStripContainer1";
            // 
            // _toolStripContainer.TopToolStripPanel
            // 
            this._toolStripContainer.TopToolStripPanel.Controls.Add(this._toolBarSerialSettings);
            this._toolStripContainer.TopToolStripPanel.Controls.Add(this._toolBarOptions);
            // 
            // _toolBarSerialSettings
            // 
            this._toolBarSerialSettings.Dock = System.Windows.Forms.DockStyle.None;
            this._toolBarSerialSettings.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarSerialSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._lblPortName,
                this._cboPortName,
                this._separator1,
                this._lblBaudRate,
                this._cboBaudRate,
                this._separator2,
                this._lblDataBits,
                this._cboDataBits,
                this._separator3,
                this._lblParity,
                this._cboParity,
                this._separator4,
                this._lblStopBits,
                this._cboStopBits});
            this._toolBarSerialSettings.Location = new System.Drawing.Point(3, 0);
            this._toolBarSerialSettings.Name = "_toolBarSerialSettings";
            this._toolBarSerialSettings.Size = new System.Drawing.Size(1097, 38);
            this._toolBarSerialSettings.TabIndex = 0;
            this._toolBarSerialSettings.Visible = false;
            // 
            // _lblPortName
            // 
            this._lblPortName.Name = "_lblPortName";
            this._lblPortName.Size = new System.Drawing.Size(134, 32);
            this._lblPortName.Text = "Port Name";
            // 
            // _cboPortName
            // 
            this._cboPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboPortName.Name = "_cboPortName";
            this._cboPortName.Size = new System.Drawing.Size(121, 38);
            // 
            // _separator1
            // 
            this._separator1.Name = "_separator1";
            this._separator1.Size = new System.Drawing.Size(6, 38);
            // 
            // _lblBaudRate
            // 
            this._lblBaudRate.Name = "_lblBaudRate";
            this._lblBaudRate.Size = new System.Drawing.Size(128, 32);
            this._lblBaudRate.Text = "Baud Rate";
            // 
            // _cboBaudRate
            // 
            this._cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboBaudRate.Name = "_cboBaudRate";
            this._cboBaudRate.Size = new System.Drawing.Size(121, 38);
            // 
            // _separator2
            // 
            this._separator2.Name = "_separator2";
            this._separator2.Size = new System.Drawing.Size(6, 38);
            // 
            // _lblDataBits
            // 
            this._lblDataBits.Name = "_lblDataBits";
            this._lblDataBits.Size = new System.Drawing.Size(113, 32);
            this._lblDataBits.Text = "Data Bits";
            // 
            // _cboDataBits
            // 
            this._cboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboDataBits.Name = "_cboDataBits";
            this._cboDataBits.Size = new System.Drawing.Size(75, 38);
            // 
            // _separator3
            // 
            this._separator3.Name = "_separator3";
            this._separator3.Size = new System.Drawing.Size(6, 38);
            // 
            // _lblParity
            // 
            this._lblParity.Name = "_lblParity";
            this._lblParity.Size = new System.Drawing.Size(76, 32);
            this._lblParity.Text = "Parity";
            // 
            // _cboParity
            // 
            this._cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboParity.Name = "_cboParity";
            this._cboParity.Size = new System.Drawing.Size(75, 38);
            // 
            // _separator4
            // 
            this._separator4.Name = "_separator4";
            this._separator4.Size = new System.Drawing.Size(6, 38);
            // 
            // _lblStopBits
            // 
            this._lblStopBits.Name = "_lblStopBits";
            this._lblStopBits.Size = new System.Drawing.Size(113, 32);
            this._lblStopBits.Text = "Stop Bits";
            // 
            // _cboStopBits
            // 
            this._cboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboStopBits.Name = "_cboStopBits";
            this._cboStopBits.Size = new System.Drawing.Size(75, 38);
            // 
            // SerialMonitorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._toolStripContainer);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SerialMonitorView";
            this.Size = new System.Drawing.Size(1412, 579);
            this._tabControl.ResumeLayout(false);
            this._tabPageRxTx.ResumeLayout(false);
            this._splitContainerViewInput.Panel1.ResumeLayout(false);
            this._splitContainerViewInput.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerViewInput)).EndInit();
            this._splitContainerViewInput.ResumeLayout(false);
            this._splitContainerRxTx.Panel1.ResumeLayout(false);
            this._splitContainerRxTx.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerRxTx)).EndInit();
            this._splitContainerRxTx.ResumeLayout(false);
            this._tableLayoutPanelRX.ResumeLayout(false);
            this._tableLayoutPanelRX.PerformLayout();
            this._toolBarRx.ResumeLayout(false);
            this._toolBarRx.PerformLayout();
            this._relayToTxPanel.ResumeLayout(false);
            this._relayToTxPanel.PerformLayout();
            this._tableLayoutPanelTX.ResumeLayout(false);
            this._tableLayoutPanelTX.PerformLayout();
            this._toolBarTx.ResumeLayout(false);
            this._toolBarTx.PerformLayout();
            this._tableLayoutPanelTxInput.ResumeLayout(false);
            this._tableLayoutPanelTxInput.PerformLayout();
            this._panelInputBox.ResumeLayout(false);
            this._panelInputBox.PerformLayout();
            this._tabPageProtocol.ResumeLayout(false);
            this._tableLayoutPanelProtocol.ResumeLayout(false);
            this._tableLayoutPanelProtocol.PerformLayout();
            this._splitContainerProtocol.Panel1.ResumeLayout(false);
            this._splitContainerProtocol.Panel1.PerformLayout();
            this._splitContainerProtocol.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerProtocol)).EndInit();
            this._splitContainerProtocol.ResumeLayout(false);
            this.tableLayoutPanelBinaryDataInputer.ResumeLayout(false);
            this.tableLayoutPanelBinaryDataInputer.PerformLayout();
            this._toolBarProtocol.ResumeLayout(false);
            this._toolBarProtocol.PerformLayout();
            this._toolBarOptions.ResumeLayout(false);
            this._toolBarOptions.PerformLayout();
            this._toolStripContainer.ContentPanel.ResumeLayout(false);
            this._toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this._toolStripContainer.TopToolStripPanel.PerformLayout();
            this._toolStripContainer.ResumeLayout(false);
            this._toolStripContainer.PerformLayout();
            this._toolBarSerialSettings.ResumeLayout(false);
            this._toolBarSerialSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TabControl _tabControl;
        private TabPage _tabPageRxTx;
        private SplitContainer _splitContainerViewInput;
        private TableLayoutPanel _tableLayoutPanelRX;
        private HexBox _hexBoxRx;
        private TableLayoutPanel _tableLayoutPanelTX;
        private HexBox _hexBoxTx;
        private SplitContainer _splitContainerRxTx;
        private TableLayoutPanel _tableLayoutPanelTxInput;
        private RadioButton _rdoText;
        private Button _btnTx;
        private Button _btnClear;
        private Panel _panelInputBox;
        private TextBox _txtTx;
        private HexBox _hexBoxTxInput;
        private RadioButton _rdoBinary;
        private ToolStrip _toolBarOptions;
        private ToolStripSplitButton _btnEncoding;
        private ToolStripMenuItem _mnuEncodingASCII;
        private ToolStripMenuItem _mnuEncodingUTF8;
        private ToolStripMenuItem _mnuEncodingUnicode;
        private ToolStripMenuItem _mnuEncodingANSI;
        private ToolStripMenuItem _mnuEncodingUTF7;
        private ToolStripMenuItem _mnuEncodingUTF32;
        private ToolStripButton _btnStart;
        private ToolStripButton _btnStop;
        private ToolStripContainer _toolStripContainer;
        private ToolStrip _toolBarSerialSettings;
        private ToolStripLabel _lblPortName;
        private ToolStripComboBox _cboPortName;
        private ToolStripSeparator _separator1;
        private ToolStripLabel _lblBaudRate;
        private ToolStripComboBox _cboBaudRate;
        private ToolStripSeparator _separator2;
        private ToolStripLabel _lblDataBits;
        private ToolStripComboBox _cboDataBits;
        private ToolStripSeparator _separator3;
        private ToolStripLabel _lblParity;
        private ToolStripComboBox _cboParity;
        private ToolStripSeparator _separator4;
        private ToolStripLabel _lblStopBits;
        private ToolStripComboBox _cboStopBits;
        private ToolStrip _toolBarRx;
        private ToolStripLabel _lblRx;
        private ToolStrip _toolBarTx;
        private ToolStripLabel _lblTx;
        private ToolStripButton _btnClearRx;
        private ToolStripButton _btnClearTx;
        private Panel _relayToTxPanel;
        private ComboBox _cboDeviceList;
        private CheckBox _chkRelayToTx;
        private TabPage _tabPageProtocol;
        private TableLayoutPanel _tableLayoutPanelProtocol;
        private SplitContainer _splitContainerProtocol;
        private ToolStrip _toolBarProtocol;
        private ToolStripLabel _lblProtocolType;
        private ToolStripButton _btnClearDecoder;
        private ToolStripComboBox _cboProtocolTypeList;
        private ToolStripSeparator _separator5;
        private TextBox _txtDecoder;
        private TableLayoutPanel tableLayoutPanelBinaryDataInputer;
        private Button _btnSendProtocolBinary;
        private HexBox _hexBoxBinaryData;
        private Button _btnClearProtocolBinaryInput;
        private CheckBox _chkClearInputAfterSent;
        private ToolStripDropDownButton _btnDataImport;
        private ToolStripMenuItem _mnuDataImportUser;
        private ToolStripMenuItem _mnuDataImportRx;
        private ToolStripMenuItem _mnuDataImportTx;
        private ToolStripMenuItem _mnuDataImportRxTx;

        #region 资源管理

        private string LZ(string text)
        {
            return LocaleHelper.GetString(text);
        }

        private void Locale()
        {

            _lblProtocolType.Text = LZ("UI.ProtocolType");
            _chkClearInputAfterSent.Text = LZ("UI.ClearInputAfterSent");
            _tabPageProtocol.Text = LZ("UI.Protocol");
            _btnStart.Text = LZ("UI.StartSerialPort");
            _btnStop.Text = LZ("UI.StopSerialPort");
            _btnDataImport.Text = LZ("UI.DataImport");
            _btnEncoding.Text = LZ("UI.Encoding");
            _rdoText.Text = LZ("UI.Text");
            _rdoBinary.Text = LZ("UI.Binary");
            _btnTx.Text = LZ("UI.Send");
            _btnSendProtocolBinary.Text = LZ("UI.Send");
            _btnClear.Text = LZ("UI.Clear");
            _btnClearRx.Text = LZ("UI.Clear");
            _btnClearTx.Text = LZ("UI.Clear");
            _btnClearDecoder.Text = LZ("UI.Clear");
            _btnClearProtocolBinaryInput.Text = LZ("UI.Clear");
            _mnuDataImportUser.Text = LZ("UI.UserInput");

            // Edit
            _hexBoxRx.BuiltInContextMenu.CopyMenuItemText = LZ("UI.Copy");
            _hexBoxRx.BuiltInContextMenu.PasteMenuItemText = LZ("UI.Paste");
            _hexBoxRx.BuiltInContextMenu.CutMenuItemText = LZ("UI.Cut");
            _hexBoxRx.BuiltInContextMenu.SelectAllMenuItemText = LZ("UI.SelectAll");

            _hexBoxTx.BuiltInContextMenu.CopyMenuItemText = LZ("UI.Copy");
            _hexBoxTx.BuiltInContextMenu.PasteMenuItemText = LZ("UI.Paste");
            _hexBoxTx.BuiltInContextMenu.CutMenuItemText = LZ("UI.Cut");
            _hexBoxTx.BuiltInContextMenu.SelectAllMenuItemText = LZ("UI.SelectAll");

            _hexBoxTxInput.BuiltInContextMenu.CopyMenuItemText = LZ("UI.Copy");
            _hexBoxTxInput.BuiltInContextMenu.PasteMenuItemText = LZ("UI.Paste");
            _hexBoxTxInput.BuiltInContextMenu.CutMenuItemText = LZ("UI.Cut");
            _hexBoxTxInput.BuiltInContextMenu.SelectAllMenuItemText = LZ("UI.SelectAll");

            _hexBoxBinaryData.BuiltInContextMenu.CopyMenuItemText = LZ("UI.Copy");
            _hexBoxBinaryData.BuiltInContextMenu.PasteMenuItemText = LZ("UI.Paste");
            _hexBoxBinaryData.BuiltInContextMenu.CutMenuItemText = LZ("UI.Cut");
            _hexBoxBinaryData.BuiltInContextMenu.SelectAllMenuItemText = LZ("UI.SelectAll");
        }
        #endregion
    }
}
