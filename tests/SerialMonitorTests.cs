/*
 * Drives the serial monitor plug-in through a shared host fixture: tests open monitor documents
 * from a port's menu, reach the view's controls by field name and click them, then wait for the
 * results of port I/O. SerialMonitorTests share one HostFixture through the "Host" collection.
 * Dispose closes every document after each test, so each test starts with none. The helpers build
 * on each other: Open returns the view, Start waits until Tx is enabled, and Send fills and
 * presses Tx on the Rx/Tx tab. SerialMonitorRestartTests pass Monitor to HostProbe.Run with a
 * locale and an optional encoding, and check the title, encoding and Start text of a new COM1
 * monitor.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Be.Windows.Forms;
using JaltaVik.SerialMonitor;
using PluginCore;
using PluginCore.Managers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace JaltaVik.Tests
{
    /// <summary>
    /// The "Host" collection supplies the HostFixture taken by the constructor, and xUnit runs the
    /// tests of one collection one at a time, so they never use the host at once.
    /// </summary>
    [Collection("Host")]
    public class SerialMonitorTests : IDisposable
    {
        readonly HostFixture _host;

        public SerialMonitorTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so closing all
        /// documents here is what lets Assert.Single(_host.Documents) hold at the start of the next
        /// test.
        /// </summary>
        public void Dispose()
        {
            _host.CloseAll();
        }

        /// <summary>
        /// Clicks the port's "Serial Monitor" menu item, waits until a document titled port plus
        /// "-Serial Monitor" (for example "COM1-Serial Monitor") exists, and returns that
        /// document's first control as the view.
        /// </summary>
        SerialMonitorView Open(string port)
        {
            _host.ClickPortMenu(port, "Serial Monitor");
            _host.WaitUntil(() => _host.Document(port + "-Serial Monitor") != null);
            var doc = _host.Document(port + "-Serial Monitor");
            return _host.Ui(() => (SerialMonitorView)doc.Controls[0]);
        }

        /// <summary>
        /// Reads a named private field of the view through HostFixture.Field, for example "_btnTx"
        /// as a Button, which is how every test reaches the monitor's controls.
        /// </summary>
        T F<T>(SerialMonitorView view, string name) => HostFixture.Field<T>(view, name);

        /// <summary>
        /// Click is for tool strip items and Press for buttons; both fire the control's click
        /// handler through PerformClick.
        /// </summary>
        void Click(SerialMonitorView view, string name) => _host.Ui(() => F<ToolStripItem>(view, name).PerformClick());
        void Press(SerialMonitorView view, string name) => _host.Ui(() => F<Button>(view, name).PerformClick());

        /// <summary>
        /// Copies the HexBox's bytes into a new array, so an assertion sees a snapshot that later
        /// traffic cannot change.
        /// </summary>
        byte[] Bytes(SerialMonitorView view, string hexBox) => _host.Ui(() => F<HexBox>(view, hexBox).ByteProvider.Bytes.ToArray());

        /// <summary>
        /// Waiting for _btnTx to become enabled marks the port as open, as
        /// StartAndStopOpenAndClosePortAndSetTheControls checks.
        /// </summary>
        void Start(SerialMonitorView view)
        {
            Click(view, "_btnStart");
            _host.WaitUntil(() => F<Button>(view, "_btnTx").Enabled);
        }

        void Tab(SerialMonitorView view, string page) => _host.Ui(() => F<TabControl>(view, "_tabControl").SelectedTab = F<TabPage>(view, page));

        /// <summary>
        /// Does not wait for delivery, so callers wait on the receiving pane or sleep before they
        /// assert.
        /// </summary>
        void Send(SerialMonitorView view, string text)
        {
            Tab(view, "_tabPageRxTx");
            _host.Ui(() => F<TextBox>(view, "_txtTx").Text = text);
            Press(view, "_btnTx");
        }

        [Fact]
        public void PortMenuOpensOneMonitorPerPortWithTheOtherPortsToRelayTo()
        {
            var view = Open("COM1");
            Assert.Single(_host.Documents);
            _host.ClickPortMenu("COM1", "Serial Monitor");
            // Lets the second menu click's queued work run, so the following check really shows
            // that no second document was opened.
            _host.Ui(() => Application.DoEvents());
            Assert.Single(_host.Documents);
            _host.WaitUntil(() => F<ComboBox>(view, "_cboDeviceList").Items.Count == 2);
            // The relay list holds the host's other ports and leaves out the monitor's own port.
            Assert.Equal(new[] { "COM2", "COM3" }, _host.Ui(() => F<ComboBox>(view, "_cboDeviceList").Items.Cast<string>().ToArray()));
            // Another plug-in's request brings a device list for a port that has no monitor.
            _host.Ui(() => EventManager.DispatchEvent(null, new DataEvent(EventType.Command, "SerialEvent.DeviceListRequest", "COM2")));

            // After the document is closed, opening COM1 again must build a new view rather than
            // reuse the old one.
            _host.Ui(() => _host.Documents[0].Close());
            _host.WaitUntil(() => _host.Host.MdiChildren.Length == 0);
            var second = Open("COM1");
            Assert.NotSame(view, second);
        }

        [Fact]
        public void StartAndStopOpenAndClosePortAndSetTheControls()
        {
            var view = Open("COM1");
            // Tx stays disabled until the port is started.
            Assert.False(_host.Ui(() => F<Button>(view, "_btnTx").Enabled));
            Start(view);
            Assert.True(_host.Host.Ports.IsOpen("COM1"));
            // While the port is open, Start and the baud rate box are disabled, so the rate cannot
            // change mid-session.
            Assert.False(_host.Ui(() => F<ToolStripButton>(view, "_btnStart").Enabled));
            Assert.False(_host.Ui(() => F<ToolStripComboBox>(view, "_cboBaudRate").Enabled));
            Click(view, "_btnStop");
            _host.WaitUntil(() => !F<Button>(view, "_btnTx").Enabled);
            Assert.False(_host.Host.Ports.IsOpen("COM1"));
            Assert.True(_host.Ui(() => F<ToolStripButton>(view, "_btnStart").Enabled));
        }

        [Fact]
        public void SentTextShowsInTxAndArrivesOnTheOtherPortInEachEncoding()
        {
            var com1 = Open("COM1");
            var com2 = Open("COM2");
            Start(com1);
            // COM2 is not started yet, so after 100 ms its Rx pane is still empty, and "early" is
            // also missing from the later expected list.
            Send(com1, "early");
            Thread.Sleep(100);
            Assert.Empty(Bytes(com2, "_hexBoxRx"));
            Start(com2);

            var expected = new System.Collections.Generic.List<byte>();
            // Each click changes com1.ByteEncoding, and the expected bytes are taken from that
            // property, so in UTF8 "Aé" adds 41 C3 A9.
            foreach (var item in new[] { "_mnuEncodingASCII", "_mnuEncodingUTF8", "_mnuEncodingUnicode", "_mnuEncodingUTF32", "_mnuEncodingUTF7", "_mnuEncodingANSI" })
            {
                Click(com1, item);
                Send(com1, "Aé");
                expected.AddRange(_host.Ui(() => com1.ByteEncoding).GetBytes("Aé"));
                // The Tx text box is emptied after each send.
                Assert.Equal("", _host.Ui(() => F<TextBox>(com1, "_txtTx").Text));
            }
            // Checks the UTF-16 little-endian bytes of "Aé" (41 00 E9 00), which come from the
            // framework's encoding and not from the view.
            Assert.Equal(new byte[] { 0x41, 0x00, 0xE9, 0x00 }, Encoding.Unicode.GetBytes("Aé"));
            // Waits for the total count first, then compares every encoding's bytes in send order.
            _host.WaitUntil(() => Bytes(com2, "_hexBoxRx").Length == expected.Count);
            Assert.Equal(expected.ToArray(), Bytes(com2, "_hexBoxRx"));
            Assert.Equal(Encoding.ASCII.GetBytes("early").Concat(expected), Bytes(com1, "_hexBoxTx"));
            // Receiving data does not echo into the receiver's Tx pane.
            Assert.Empty(Bytes(com2, "_hexBoxTx"));

            // Binary mode sends the hex input as it is.
            _host.Ui(() => F<RadioButton>(com1, "_rdoBinary").Checked = true);
            // In binary mode the bytes FF 00 from the hex input go out without any encoding step,
            // and the input is emptied afterwards.
            _host.Ui(() => F<HexBox>(com1, "_hexBoxTxInput").ByteProvider = new DynamicByteProvider(new byte[] { 0xFF, 0x00 }));
            Press(com1, "_btnTx");
            _host.WaitUntil(() => Bytes(com2, "_hexBoxRx").Length == expected.Count + 2);
            Assert.Equal(new byte[] { 0xFF, 0x00 }, Bytes(com2, "_hexBoxRx").Skip(expected.Count));
            Assert.Empty(Bytes(com1, "_hexBoxTxInput"));
        }

        [Fact]
        public void RelayWritesWhatComesInToTheChosenPort()
        {
            var com1 = Open("COM1");
            var com2 = Open("COM2");
            var com3 = Open("COM3");
            Start(com1);
            Start(com2);
            _host.Ui(() => F<CheckBox>(com2, "_chkRelayToTx").Checked = true);
            // For COM2 the list is COM1, COM3, and the first entry is selected by default.
            Assert.Equal("COM1", _host.Ui(() => (string)F<ComboBox>(com2, "_cboDeviceList").SelectedItem));
            _host.Ui(() => F<ComboBox>(com2, "_cboDeviceList").SelectedItem = "COM3");
            Send(com1, "ping");
            // COM2 receives "ping" and writes it to COM3, whose monitor shows it as sent.
            _host.WaitUntil(() => Bytes(com3, "_hexBoxTx").Length == 4);
            Assert.Equal(Encoding.ASCII.GetBytes("ping"), Bytes(com3, "_hexBoxTx"));
            // Relayed bytes show in COM3's Tx pane, not in the Tx pane of COM2, which forwarded
            // them.
            Assert.Empty(Bytes(com2, "_hexBoxTx"));
        }

        [Fact]
        public void ClearButtonsEmptyTheirPane()
        {
            var com1 = Open("COM1");
            var com2 = Open("COM2");
            Start(com1);
            Start(com2);
            Send(com1, "abc");
            _host.WaitUntil(() => Bytes(com2, "_hexBoxRx").Length == 3);
            // Types text after the exchange so that _btnClear has input to clear, separate from
            // the two hex panes.
            _host.Ui(() => F<TextBox>(com1, "_txtTx").Text = "typed");
            Press(com1, "_btnClear");
            Click(com1, "_btnClearTx");
            Click(com2, "_btnClearRx");
            Assert.Equal("", _host.Ui(() => F<TextBox>(com1, "_txtTx").Text));
            Assert.Empty(Bytes(com1, "_hexBoxTx"));
            Assert.Empty(Bytes(com2, "_hexBoxRx"));
        }

        [Fact]
        public void ProtocolTabDumpsThroughTheRegisteredDecoder()
        {
            var com1 = Open("COM1");
            var com2 = Open("COM2");
            // Exactly one decoder is registered, "Text decoder".
            Assert.Equal(new[] { "Text decoder" }, _host.Ui(() => F<ToolStripComboBox>(com2, "_cboProtocolTypeList").Items.Cast<string>().ToArray()));
            Func<string> dump = () => _host.Ui(() => F<TextBox>(com2, "_txtDecoder").Text);

            Tab(com2, "_tabPageProtocol");
            _host.Ui(() => F<HexBox>(com2, "_hexBoxBinaryData").ByteProvider = new DynamicByteProvider(new byte[] { 0x48, 0x69, 0x01 }));
            Press(com2, "_btnSendProtocolBinary");
            // The dump for 48 69 01 shows frame #0, the hex, the content "Hi" from 0x48 0x69, and
            // 2 of the 3 bytes reported as parsed.
            Assert.Contains("#0", dump());
            Assert.Contains("48 69 01", dump());
            Assert.Contains("Content: Hi", dump());
            Assert.Contains("Parsed: 2 bytes", dump());
            Assert.Empty(Bytes(com2, "_hexBoxBinaryData"));

            Click(com2, "_btnClearDecoder");
            Start(com1);
            Start(com2);
            Click(com2, "_mnuDataImportRx");
            // Importing Rx data disables the manual send for the protocol tab.
            Assert.False(_host.Ui(() => F<Button>(com2, "_btnSendProtocolBinary").Enabled));
            Send(com1, "rx");
            _host.WaitUntil(() => dump().Contains("Content: rx"));
            Assert.Contains("Object: RX", dump());
            // With Rx import only, COM2's own sent text is not decoded.
            Send(com2, "tx");
            Thread.Sleep(100);
            Assert.DoesNotContain("Content: tx", dump());

            Click(com2, "_mnuDataImportTx");
            Send(com2, "tx");
            _host.WaitUntil(() => dump().Contains("Content: tx"));
            Click(com2, "_mnuDataImportRxTx");
            Send(com1, "both");
            Send(com2, "back");
            _host.WaitUntil(() => dump().Contains("Content: both") && dump().Contains("Content: back"));
            // Frame numbering shown here starts from #0, as before the clear.
            Assert.Contains("#3", dump());
        }

        [Fact]
        public void RefreshPortsUpdatesEveryRelayList()
        {
            var com1 = Open("COM1");
            var com2 = Open("COM2");
            // Empties both lists so that only the refresh can fill them again.
            _host.Ui(() => { F<ComboBox>(com1, "_cboDeviceList").Items.Clear(); F<ComboBox>(com2, "_cboDeviceList").Items.Clear(); });
            _host.ClickHostMenu("&Refresh ports");
            Assert.Equal(new[] { "COM2", "COM3" }, _host.Ui(() => F<ComboBox>(com1, "_cboDeviceList").Items.Cast<string>().ToArray()));
            Assert.Equal(new[] { "COM1", "COM3" }, _host.Ui(() => F<ComboBox>(com2, "_cboDeviceList").Items.Cast<string>().ToArray()));
        }
    }

    /// <summary>
    /// Each test hands Monitor to HostProbe.Run instead of using the shared host fixture.
    /// </summary>
    public class SerialMonitorRestartTests
    {
        /// <summary>
        /// Sets the monitor's default encoding when given, then gives a new COM1 monitor's title,
        /// checked encoding and Start text.
        /// </summary>
        static string[] Monitor(Host.MainForm host, string encoding)
        {
            // The object the Settings dialog's grid edits.
            var settings = (Settings)host.Plugins.Single(p => p.Name == "SerialMonitor").Settings;
            // With null the stored setting is left alone, so the second call reads back whatever
            // the previous run stored.
            if (encoding != null)
                settings.DefautByteEncoding = (ByteEncodingType)Enum.Parse(typeof(ByteEncodingType), encoding);
            var view = HostProbe.Invoke<SerialMonitorView>(host, "COM1");
            // Single throws unless exactly one encoding item is checked.
            string checkedItem = new[] { "ASCII", "UTF8", "UTF7", "UTF32", "Unicode", "ANSI" }
                .Single(n => HostFixture.Field<ToolStripMenuItem>(view, "_mnuEncoding" + n).Checked);
            return new[] { view.Parent.Text, checkedItem, HostFixture.Field<ToolStripButton>(view, "_btnStart").Text };
        }

        [Fact]
        public void DefaultEncodingAppliesToNewMonitorsAndIsKeptAcrossARestart()
        {
            // The second run passes null yet still sees UTF32, so the value set by the first run
            // persisted.
            Assert.Equal("UTF32", HostProbe.Run("en_US", Monitor, "UTF32")[1]);
            Assert.Equal("UTF32", HostProbe.Run("en_US", Monitor, null)[1]);
            Assert.Equal("ASCII", HostProbe.Run("en_US", Monitor, "ASCII")[1]);
        }

        [Fact]
        public void ChineseLocalesStartTheMonitorInThoseLanguages()
        {
            // Both the title and the Start text are localized, while the encoding stays ASCII.
            Assert.Equal(new[] { "COM1-串口监视器", "ASCII", "启动" }, HostProbe.Run("zh_CN", Monitor, null));
            Assert.Equal(new[] { "COM1-串列埠監視器", "ASCII", "啟動" }, HostProbe.Run("zh_TW", Monitor, null));
        }
    }
}
