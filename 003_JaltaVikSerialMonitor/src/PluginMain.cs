/*
 * Connects a serial monitor view to the host editor and keeps one monitor document per serial port
 * name. Initialize sets up localization, creates the plugin data folder and the client manager,
 * loads settings, registers the client and subscribes to host events. Command events whose action
 * starts with "SerialEvent." send port open and close, received and sent bytes, device lists and
 * protocol data to the SerialClientManager, which finds each document by port name. A ClientInvoke
 * command creates a port's view on the UI thread, or shows the one that already exists. Protocol
 * register items are kept by ID and given to each new view, and protocol binary sent from a view
 * goes back out as a command so that its dump can come back and be appended to that port's view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PluginCore;
using PluginCore.Utilities;
using PluginCore.Helpers;
using PluginCore.Localization;
using PluginCore.Managers;

using JaltaVik.SerialManager;
using JaltaVik.SerialMonitor.Resources;
using WeifenLuo.WinFormsUI.Docking;


namespace JaltaVik.SerialMonitor
{
    public class PluginMain : IPlugin, IEventHandler
    {
        /// <summary>
        /// Static, and used both as the plugin's Name and as the name of its subfolder under the
        /// host data directory.
        /// </summary>
        static string _pluginName = "SerialMonitor";
        string _pluginGuid = "6DF86B98-461B-4C59-88EC-F5B2BCFB8FA7";
        string _pluginHelp = "https://docs.vendor.example/uartbasic/uart-servo-software/#serialmonitor";
        string _pluginDesc = "JaltaVik Serial Monitor";
        string _pluginAuth = "Alex Sample";
        string _settingFilename;
        Settings _settingObject;
        Image _pluginImage;
        /// <summary>
        /// Keyed by ProtocolRegisterItem.ID. A later registration with the same ID replaces the
        /// earlier one. The values are handed to a view only when that view is created.
        /// </summary>
        Dictionary<int, ProtocolRegisterItem> _protocolRegisterMap = new Dictionary<int, ProtocolRegisterItem>();
        /// <summary>
        /// Stays null until InitBasics runs, so every event path that uses it depends on Initialize
        /// having run first.
        /// </summary>
        SerialClientManager<SerialMonitorView> _serialMonitorViewManager;
        #region Required Properties

        /// <summary>
        /// Api level of the plugin
        /// </summary>
        public int Api
        {
            get { return 1; }
        }

        /// <summary>
        /// Version of the plugin
        /// </summary>
        public string Version
        {
            // Read from the executing assembly's version, so it changes with the built assembly
            // and not with any constant here.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Name of the plugin
        /// </summary> 
        public string Name
        {
            get { return _pluginName; }
        }

        /// <summary>
        /// GUID of the plugin
        /// </summary>
        public string Guid
        {
            get { return _pluginGuid; }
        }

        /// <summary>
        /// Plugin help text
        /// </summary>
        public string Help
        {
            get { return _pluginHelp; }
        }

        /// <summary>
        /// Author of the plugin
        /// </summary> 
        public string Author
        {
            get { return _pluginAuth; }
        }

        /// <summary>
        /// Description of the plugin
        /// </summary> 
        public string Description
        {
            get { return _pluginDesc; }
        }

        /// <summary>
        /// Object that contains the settings
        /// </summary>
        [Browsable(false)]
        public Object Settings
        {
            // Null until LoadSettings runs. After that it is the deserialized or newly created
            // Settings instance.
            get { return _settingObject; }
        }

        #endregion

        #region Public Method

        #endregion

        #region Required Methods

        void InitBasics()
        {
            // The folder is created if it is missing, so the settings file path built below always
            // has a parent directory to write into.
            String pluginDir = Path.Combine(PathHelper.DataDir, _pluginName);
            if (!Directory.Exists(pluginDir))
            {
                Directory.CreateDirectory(pluginDir);
            }

            // The image is looked up through the host by its identifier string.
            _pluginImage = PluginBase.MainForm.FindImage("135");

            // Must be set before LoadSettings, which is why Initialize calls InitBasics before
            // LoadSettings.
            _settingFilename = Path.Combine(pluginDir, "Settings.fsdb");

            _serialMonitorViewManager = new SerialClientManager<SerialMonitorView>();
        }

        /// <summary>
        /// Method for dispatching data event
        /// </summary>
        /// <param name="action"></param>
        /// <param name="data"></param>
        void DispatchCommand(string action, object data)
        {
            // Sent as a Command event. Because this plugin also subscribes to Command, its own
            // dispatches reach HandleEvent too. The actions it sends ("DeviceListRequest",
            // "ProtocolContentDump") are not in that switch, so they fall through to default.
            DataEvent de = new DataEvent(EventType.Command, action, data);
            EventManager.DispatchEvent(this, de);
        }

        /// <summary>
        /// Called last in Initialize, so no event is handled before the manager, settings and
        /// localization exist.
        /// </summary>
        void AddEventHandlers()
        {
            // Register for "UI started"
            EventManager.AddEventHandler(this, EventType.UIStarted);
            // RegisterForEvents
            EventManager.AddEventHandler(this, EventType.Idle);
            // DataEvent
            EventManager.AddEventHandler(this, EventType.Command);
        }
        /// <summary>
        /// 初始化本地化.
        /// </summary>
        void InitLocalization()
        {
            // Only zh_CN and zh_TW are matched. Every other host locale falls back to en_US.
            switch (PluginBase.MainForm.Settings.LocaleVersion)
            {
                case LocaleVersion.zh_CN:
                    {
                        LocaleHelper.Initialize(LocaleVersion.zh_CN);
                        break;
                    }
                case LocaleVersion.zh_TW:
                    {
                        LocaleHelper.Initialize(LocaleVersion.zh_TW);
                        break;
                    }
                default:
                    {
                        LocaleHelper.Initialize(LocaleVersion.en_US);
                        break;
                    }
            }
            // Overwrites the constant description, so Description returns the localized text once
            // Initialize has run.
            this._pluginDesc = LZ("Info.Description");

            // Static text on the packet converter is set once here, before any view exists, so
            // every view shares these localized labels.
            LanmeTra.PacketConverterEx.ObjectText = LZ("UI.ObjectText");
            LanmeTra.PacketConverterEx.EmptyText = LZ("UI.EmptyText");
            LanmeTra.PacketConverterEx.EmptyArrayText = LZ("UI.EmptyArrayText");
            LanmeTra.PacketConverterEx.MoreThan100KBText = LZ("UI.MoreThan100KBText");
            LanmeTra.PacketConverterEx.ByteDataText = LZ("UI.ByteDataText");
            LanmeTra.PacketConverterEx.ContentText = LZ("UI.ContentText");

            // Format strings used by the decoder base for its parsed and unparsed counts.
            LanmeTra.DecoderBase.ParsedCountFormat = LZ("UI.ParsedCountFormat");
            LanmeTra.DecoderBase.UnparsedCountFormat = LZ("UI.UnparsedCountFormat");
        }
        /// <summary>
        /// 语言助手.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        string LZ(String text)
        {
            // Short wrapper so that localized keys such as "UI.EmptyText" read compactly at each
            // call site.
            return LocaleHelper.GetString(text);
        }



        void LoadSettings()
        {
            // A fresh instance is created first and passed to ObjectSerializer.Deserialize
            // together with the file name.
            _settingObject = new Settings();
            // With no file on disk, InitSettings writes the fresh defaults at once, so the file
            // exists from the first run onward.
            if (!File.Exists(this._settingFilename))
            {
                InitSettings();
            }
            else
            {
                Object obj = ObjectSerializer.Deserialize(this._settingFilename, _settingObject);
                // The "as" cast gives null if the deserialized object is not a Settings, and the
                // check below then handles that case.
                _settingObject = (obj as Settings);

            }
            // Catches a null or wrongly typed deserialization result, replaces it with defaults
            // and saves them, overwriting the file.
            if (_settingObject == null)
            {
                InitSettings();
            }
        }
        void InitSettings()
        {
            // Creates an instance only when none exists, so calling this after a fresh Settings
            // was made in LoadSettings keeps that object.
            if (_settingObject == null)
            {
                _settingObject = new Settings();
            }
            SaveSettings();
        }
        void SaveSettings()
        {
            // Writes the whole current Settings object to the file path built in InitBasics.
            ObjectSerializer.Serialize(this._settingFilename, _settingObject);
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        public void Dispose()
        {
            // Settings are saved when the plugin is disposed, so changes made during the session
            // are kept for the next load.
            SaveSettings();
        }
        /// <summary>
        /// 初始化插件函数.
        /// </summary>
        public void Initialize()
        {
            // 初始化本地化函数.
            InitLocalization();
            // 初始化基本变量函数.
            InitBasics();
            // 加载配置函数.
            LoadSettings();
            // 註冊 Decoder界面.
            RegisterClient();
            // 添加事件.
            AddEventHandlers();
        }
        #endregion

        /// <summary>
        /// 显示客户端界面.
        /// </summary>
        /// <param name="data"></param>
        void ShowClientWindow(SerialClientInvokeData data)
        {
            // The invocation is acted on only when its ID equals this manager's ID. Invocations
            // meant for other client types are ignored.
            if (_serialMonitorViewManager.ID == data.ID)
            {
                ShowSerialMonitorView(data);
            }
        }
        /// <summary>
        /// 显示串口监控界面
        /// </summary>
        void ShowSerialMonitorView(SerialClientInvokeData data)
        {
            Form form = PluginBase.MainForm as Form;
            // Events can arrive off the UI thread. The call is then re-posted to the main form and
            // this invocation returns without doing any work.
            if (form.InvokeRequired)
            {
                // BeginInvoke queues the same method with the same data, and on the UI thread that
                // call passes this check and builds or shows the view.
                form.BeginInvoke(new MethodInvoker(() =>
                    {
                        ShowSerialMonitorView(data);
                    }));
                return;
            }
            // Documents are found by port name, so a port has at most one monitor view in this
            // manager.
            SerialClientDocument<SerialMonitorView> doc = _serialMonitorViewManager.GetDocument(data.PortName);
            if (doc == null)
            {
                // New view: it is given images, encoding, protocol list and port state before it
                // is wrapped in a dock document.
                SerialMonitorView serialMonitorView = new SerialMonitorView();
                serialMonitorView.Dock = DockStyle.Fill;
                serialMonitorView.PortName = data.PortName;
                // Applies the host's toolbar styling to the new view.
                PluginBase.MainForm.AssignToolbarStyle(serialMonitorView);
                serialMonitorView.EncodingImage = PluginBase.MainForm.FindImageEx("408", "chat");
                serialMonitorView.StartImage = PluginBase.MainForm.FindImageEx("503", "play");
                serialMonitorView.StopImage = PluginBase.MainForm.FindImageEx("507", "stop");

                // The same image identifier is used for all three clear buttons.
                serialMonitorView.ClearRxImage = PluginBase.MainForm.FindImageEx("111", "delete");
                serialMonitorView.ClearTxImage = PluginBase.MainForm.FindImageEx("111", "delete");
                serialMonitorView.ClearDecoderImage = PluginBase.MainForm.FindImageEx("111", "delete");
                serialMonitorView.DataImportImage = PluginBase.MainForm.FindImageEx("531", "importdata");

                // The default byte encoding is read from settings and converted to an Encoding by
                // EnumWrapper.
                serialMonitorView.ByteEncoding = EnumWrapper.ToEncoding(_settingObject.DefautByteEncoding);
                // Only items registered before this moment are passed. Views already open do not
                // receive later registrations from this code.
                serialMonitorView.SetProtocolRegisterList(this._protocolRegisterMap.Values);

                // Protocol binary sent from the view is passed on through OnProtocolBinarySent as
                // an outgoing command.
                serialMonitorView.ProtocolBinarySent += OnProtocolBinarySent;

                // 设置串口打开状态
                if (data.IsPortOpen)
                {
                    serialMonitorView.PortOpen();
                }
                else
                {
                    serialMonitorView.PortClose();
                }
                DockContent dockContent = PluginBase.MainForm.CreateCustomDocument(serialMonitorView);
                // The tab title is the port name, a hyphen and the localized view name, for
                // example "COM3-" followed by that text.
                dockContent.Text = string.Format("{0}-{1}", data.PortName, LZ("Info.SerialMonitorView"));

                // 注册客户端
                doc = new SerialClientDocument<SerialMonitorView>(data.PortName, dockContent, serialMonitorView);
                _serialMonitorViewManager.AddClientDocument(doc, false);
                // Asks for the device list of this port. The answer arrives as
                // "SerialEvent.DeviceList" and is applied to this document in HandleEvent.
                DispatchCommand("SerialEvent.DeviceListRequest", data.PortName);
            }
            else
            {
                // A second invocation for the same port brings the existing window forward instead
                // of creating a duplicate.
                doc.Window.Show();
            }
        }

        void OnProtocolBinarySent(object sender, LanmeTra.DataEventArgs<ProtocolBinaryData> e)
        {
            // The dump that results is expected back as "SerialEvent.ProtocolContentDumpResponse",
            // which OnProtocolContentDump appends to the matching view.
            DispatchCommand("SerialEvent.ProtocolContentDump", e.Data);
        }
        /// <summary>
        /// 注册客户端
        /// </summary>
        void RegisterClient()
        {
            // Registers this client type with the serial manager under the localized view name. It
            // runs from Initialize and again when UIStarted arrives.
            SerialClientManager<SerialMonitorView>.RegisterClient(LZ("Info.SerialMonitorView"), false);
        }

        void OnRx(string portName, byte[] data)
        {
            // Received bytes go to the manager, which routes them by port name.
            this._serialMonitorViewManager.ProcessRx(portName, data);
        }


        void OnTx(string clientID, string portName, byte[] data)
        {
            // Sent bytes carry the sending client's ID as well as the port name.
            this._serialMonitorViewManager.ProcessTx(clientID, portName, data);
        }
        /// <summary>
        /// 打开串口.
        /// </summary>
        void OnPortOpen(string portName)
        {
            // Passes the port name and -1 to the manager's PortOpen.
            this._serialMonitorViewManager.PortOpen(portName, -1);
        }
        /// <summary>
        /// 关闭串口.
        /// </summary>
        void OnPortClose(string portName)
        {
            this._serialMonitorViewManager.PortClose(portName);
        }
        /// <summary>
        /// 事件处理.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="priority"></param>
        public void HandleEvent(object sender, NotifyEvent e, HandlingPriority priority)
        {
            // Handles UIStarted and Command only. Any other event type passes through this switch
            // unhandled.
            switch (e.Type)
            {
                case EventType.UIStarted:
                    {
                        // 注册客户端
                        this.RegisterClient();
                        break;
                    }
                case EventType.Command:
                    {
                        // Replaces any earlier item with the same ID, so the map holds the latest
                        // registration for each ID.
                        void RegisterProtocolRegisterItem(DataEvent docEvent)
                        {
                            var item = docEvent.Data as ProtocolRegisterItem;
                            if (_protocolRegisterMap.ContainsKey(item.ID))
                            {
                                _protocolRegisterMap.Remove(item.ID);
                            }
                            _protocolRegisterMap.Add(item.ID, item);
                        }
                        // Finds the view by the dump's port name. Dumps for ports without an open
                        // monitor view are dropped.
                        void OnProtocolContentDump(DataEvent docEvent)
                        {
                            var dump = docEvent.Data as ProtocolDump;
                            var docObject = this._serialMonitorViewManager.GetDocument(dump.PortName);
                            if (docObject != null)
                            {
                                docObject.Client.AppendDump(dump.Dump);
                            }
                        }
                        DataEvent de = (e as DataEvent);
                        switch (de.Action)
                        {
                            // The Open payload is a SerialPortEventArgs, while Close below carries
                            // only the port name as a plain string.
                            case "SerialEvent.Open":
                                {
                                    SerialPortEventArgs spData = (SerialPortEventArgs)de.Data;
                                    OnPortOpen(spData.PortName);
                                    break;
                                }
                            case "SerialEvent.Close":
                                {
                                    String portName = (String)de.Data;
                                    OnPortClose(portName);
                                    break;
                                }
                            case "SerialEvent.Rx":
                                {
                                    // Received data arrives as a SerialPortEventArgs with the port
                                    // name and the byte array.
                                    SerialPortEventArgs spData = de.Data as SerialPortEventArgs;
                                    OnRx(spData.PortName, spData.Data);
                                    break;
                                }
                            case "SerialEvent.Tx":
                                {
                                    // Sent data arrives as a SerialClientEventArgs, which also
                                    // names the client that sent it.
                                    SerialClientEventArgs scData = de.Data as SerialClientEventArgs;
                                    OnTx(scData.ClientID, scData.PortName, scData.Data);
                                    break;
                                }

                            case "SerialEvent.ClientInvoke":
                                {
                                    // Opens or shows the view through ShowClientWindow, which
                                    // first checks the manager ID.
                                    SerialClientInvokeData invodeData = (de.Data as SerialClientInvokeData);
                                    this.ShowClientWindow(invodeData);
                                    break;
                                }
                            case "SerialEvent.DeviceList":
                                {
                                    var deviceListData = de.Data as DeviceListData;
                                    // A device list without a port name, or for a port that has no
                                    // monitor view, is ignored.
                                    if (deviceListData.PortName != null)
                                    {
                                        var doc = this._serialMonitorViewManager.GetDocument(deviceListData.PortName);
                                        doc?.Client.SetDeviceList(deviceListData.DeviceList);
                                    }
                                    break;
                                }
                            case "SerialEvent.DevicesRefreshed":
                                {
                                    // The same refreshed list of port names is given to every open
                                    // view, whatever its port.
                                    string[] portNameList = de.Data as string[];
                                    foreach (var client in this._serialMonitorViewManager.Clients)
                                    {
                                        client.SetDeviceList(portNameList);
                                    }
                                    break;
                                }
                            case "SerialEvent.ProtocolRegister":
                                {
                                    // Adds or replaces the item in the map. Only views created
                                    // later receive it.
                                    RegisterProtocolRegisterItem(de);
                                    break;
                                }
                            case "SerialEvent.ProtocolContentDumpResponse":
                                {
                                    // Appends the dump text to the view for that port, if one is
                                    // open.
                                    OnProtocolContentDump(de);
                                    break;
                                }
                            default:
                                break;
                        }

                        break;
                    }
            }
        }
    }
}
