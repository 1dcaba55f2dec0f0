/*
 * Hosts one docked console view per serial port inside the editor's PluginCore plugin system.
 * Serial traffic arrives as Command events whose action string names the kind of event, and
 * HandleEvent forwards it to a SerialClientManager that keeps the view documents, keyed by port
 * name. A ClientInvoke event with this manager's ID opens the view for a port, or shows the
 * existing one, always on the UI thread. Two settings, real-time control mode and its interval,
 * are kept in a serialized file: they are loaded during Initialize, pushed to open views when a
 * Settings event arrives, and written back on Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using PluginCore;
using PluginCore.Helpers;
using PluginCore.Managers;
using PluginCore.Localization;
using PluginCore.Utilities;
using WeifenLuo.WinFormsUI.Docking;
using JaltaVik.SerialManager;
using JaltaVik.PwmAI.Console.Resources;

namespace JaltaVik.PwmAI.Console
{
    /// <summary>
    /// 插件操作
    /// </summary>
    public class PluginMain : IPlugin, IEventHandler
    {
        #region Private Variables

        private string _pluginGuid = "AA8C8D30-E3AA-4ACF-B0AF-D6165BF79280";
        /// <summary>
        /// Static because the _pluginHelp initializer below reads it, and a field initializer
        /// cannot refer to an instance field.
        /// </summary>
        private static string _pluginName = "PwmAIConsole";
        /// <summary>
        /// Help points to readme.txt in a folder named after the plugin, under the plugin
        /// directory.
        /// </summary>
        private string _pluginHelp = string.Format("file:/{0}/{1}/readme.txt", PathHelper.PluginDir, _pluginName);
        /// <summary>
        /// Only a default; InitLocalization replaces it with the localized text.
        /// </summary>
        private string _pluginDesc = "JaltaVik PWM AI Servo Console";
        private string _pluginAuth = "Jane Doe";

        /// <summary>
        /// Set in InitBasics, so LoadSettings and SaveSettings only work after InitBasics has run.
        /// </summary>
        private string _settingFilename;
        /// <summary>
        /// Replaced by LoadSettings and exposed through the Settings property, so PluginCore edits
        /// this same instance.
        /// </summary>
        private Settings _settingObject;
        private System.Drawing.Image _pluginImage;

        /// <summary>
        /// Holds one SerialClientDocument per port name; created in InitBasics and used by every
        /// serial handler below.
        /// </summary>
        private SerialClientManager<PwmAIConsoleView> _consoleViewManager;

        #endregion

        #region Required Properties

        /// <summary>
        /// 插件接口版本
        /// </summary>
        public int Api
        {
            // Plugin interface version reported to PluginCore; fixed at 1.
            get { return 1; }
        }

        /// <summary>
        /// 插件的版本号
        /// </summary>
        public string Version
        {
            // Read from the assembly's own version metadata rather than stored in a field.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// 插件的名称
        /// </summary>
        public string Name
        {
            get { return _pluginName; }
        }

        /// <summary>
        /// 插件的GUID
        /// </summary>
        public string Guid
        {
            get { return _pluginGuid; }
        }

        /// <summary>
        /// 插件的帮助信息文件
        /// </summary>
        public string Help
        {
            get { return _pluginHelp; }
        }

        /// <summary>
        /// 插件的作者
        /// </summary>
        public string Author
        {
            get { return _pluginAuth; }
        }

        /// <summary>
        /// 插件的说明
        /// </summary>
        public string Description
        {
            get { return _pluginDesc; }
        }

        /// <summary>
        /// 插件的设置对象
        /// 让PluginCore管理配置文件，如果你的插件不需要在配置
        /// 窗口(PluginPanel)中添加设置项,则该属性直接
        /// return null即可。
        /// 如果你的配置窗口需要动态地修改插件的设置,
        /// 则推荐你使用静态成员作为设置项以方便插件修改
        /// </summary>
        [Browsable(false)]
        public object Settings
        {
            get { return _settingObject; }
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// 初始化插件的内部资源
        /// </summary>
        void InitBasics()
        {
            // Per-plugin data folder under DataDir; it is created here so the settings file can
            // later be written into it.
            String dataPath = Path.Combine(PathHelper.DataDir, _pluginName);
            if (!Directory.Exists(dataPath)) Directory.CreateDirectory(dataPath);

            // 进入高级模式
            if (File.Exists(Path.Combine(PathHelper.BaseDir, "pwmaiadvance.dat")))
            {
                // The flag is static on the view class, so it affects every console view created
                // afterwards, not one instance.
                PwmAIConsoleView.IsAdvanceMode = true;
            }
            //
            _pluginImage = PluginBase.MainForm.FindImage("134");
            // The settings file lives in the per-plugin data folder made above.
            _settingFilename = Path.Combine(dataPath, "Settings.fsdb");
            //
            _consoleViewManager = new SerialClientManager<PwmAIConsoleView>();
        }

        /// <summary>
        /// 派遣命令
        /// </summary>
        void DispatchCommand(string action, object data)
        {
            DataEvent de = new DataEvent(EventType.Command, action, data);
            // Other plugins subscribed to Command events receive this as a DataEvent with the
            // given action and payload.
            EventManager.DispatchEvent(this, de);
        }

        /// <summary>
        /// 加入插件事件监听
        /// </summary>
        void AddEventHandlers()
        {
            // These three types are exactly the ones HandleEvent switches on; anything else is not
            // delivered to this plugin.
            EventManager.AddEventHandler(this, EventType.FileSwitch);
            EventManager.AddEventHandler(this, EventType.Settings);
            EventManager.AddEventHandler(this, EventType.Command);
        }

        /// <summary>
        /// 初始化多语言支持
        /// </summary>
        void InitLocalization()
        {
            // Only en_US and zh_CN are passed through; any other locale initializes with Invalid.
            switch (PluginBase.MainForm.Settings.LocaleVersion)
            {
                case LocaleVersion.en_US:
                    LocaleHelper.Initialize(LocaleVersion.en_US);
                    break;
                case LocaleVersion.zh_CN:
                    LocaleHelper.Initialize(LocaleVersion.zh_CN);
                    break;
                default:
                    LocaleHelper.Initialize(LocaleVersion.Invalid);
                    break;
            }

            // Read after the locale is set, so the description matches the chosen language.
            _pluginDesc = LocaleHelper.GetString("Info.Description");
        }

        /// <summary>
        /// 载入配置文件
        /// </summary>
        void LoadSettings()
        {
            // A fresh instance is made first so Deserialize has a template object of the right
            // type.
            this._settingObject = new Settings();
            // 如果不存在配置文件
            if (!File.Exists(this._settingFilename))
            {
                // 从默认值开始初始化配置文件
                this.InitSettings();
            }
            else
            {   // 否则从本地反序列化保存的配置
                // The result is cast with 'as', so a file holding some other type gives null
                // instead of throwing here.
                Object obj = ObjectSerializer.Deserialize(_settingFilename, this._settingObject);
                this._settingObject = obj as Settings;
            }
            // Covers a null result from the cast above: InitSettings then creates defaults and
            // overwrites the file with them.
            if (this._settingObject == null) this.InitSettings();
            // Pushes the loaded values to any views the manager already holds.
            AssignSettings();
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        void InitSettings()
        {
            // The null check keeps an existing object, for example the fresh one made in
            // LoadSettings, and creates a new one only when none exists.
            if (this._settingObject == null)
            {
                this._settingObject = new Settings();
            }
            // Writing at once means that on first run the file exists from then on with default
            // values.
            SaveSettings();
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        void SaveSettings()
        {
            // Writes the whole current settings object to the file chosen in InitBasics.
            ObjectSerializer.Serialize(this._settingFilename, this._settingObject);
        }

        /// <summary>
        /// 将配置中的参数赋予已经存在的视图
        /// </summary>
        void AssignSettings()
        {
            // Only IsControlModeRealTime and RealTimeInterval are copied to each open view;
            // nothing else is synced.
            foreach(PwmAIConsoleView view in this._consoleViewManager.Clients)
            {
                view.IsControlModeRealTime = this._settingObject.IsControlModeRealTime;
                view.RealTimeInterval = this._settingObject.RealTimeInterval;
            }
        }
        #endregion

        #region Required Methods

        /// <summary>
        /// 插件析构
        /// </summary>
        public void Dispose()
        {
            // Saving on Dispose keeps changes made in the settings panel during the session.
            this.SaveSettings();
        }

        /// <summary>
        /// 插件初始化
        /// </summary>
        public void Initialize()
        {
            // Order matters: localization must precede RegisterClient, which reads a localized
            // name, and InitBasics must precede LoadSettings, which needs the file path and the
            // manager for AssignSettings.
            this.InitLocalization();
            this.InitBasics();
            this.LoadSettings();
            this.RegisterClient();
            this.AddEventHandlers();
            this.CreatePluginPanel();
            this.CreateMenuItem();
        }

        /// <summary>
        /// 创建Plugin菜单对应的Panel
        /// </summary>
        void CreatePluginPanel()
        {
        }

        /// <summary>
        /// 创建菜单子项
        /// </summary>
        void CreateMenuItem()
        {
        }

        /// <summary>
        /// 当有COM口接收到数据时，则进入该事件
        /// </summary>
        private void OnRx(string portName, byte[] data)
        {
            // Received bytes are routed by port name; the manager decides which view gets them.
            _consoleViewManager.ProcessRx(portName, data);
        }

        /// <summary>
        /// 当COM口发送数据时，则进入该事件
        /// </summary>
        private void OnTx(string clientID, string portName, byte[] data)
        {
            // Sent data also carries the sending client's ID, passed through unchanged.
            _consoleViewManager.ProcessTx(clientID, portName, data);
        }

        /// <summary>
        /// 当某个COM口打开时进入该事件
        /// </summary>
        private void OnPortOpen(string portName)
        {
            // Only the port name comes from the event; the second argument is always -1 here.
            _consoleViewManager.PortOpen(portName, -1);
        }

        /// <summary>
        /// 当某个COM口关闭时进入该事件
        /// </summary>
        private void OnPortClose(string portName)
        {
            _consoleViewManager.PortClose(portName);
            // 离线显示
            PwmAIConsoleView view = _consoleViewManager.GetDocument(portName)?.Client;
            if (view == null) return;
            //
            view.Offline();
        }

        /// <summary>
        /// 插件注册
        /// </summary>
        private void RegisterClient()
        {
            // Registers this view type under its localized name; HandleEvent repeats this on every
            // FileSwitch.
            SerialClientManager<PwmAIConsoleView>.RegisterClient(LocaleHelper.GetString("Info.ConsoleView"), true);
        }

        /// <summary>
        /// 根据 ClientInvokeData 决定显示信息
        /// </summary>
        private void ShowClientWindow(SerialClientInvokeData data)
        {
            // ClientInvoke events reach every subscriber, so only those carrying this manager's ID
            // open a console.
            if (_consoleViewManager.ID == data.ID)
            {
                ShowConsoleView(data);
            }
        }

        private void ShowConsoleView(SerialClientInvokeData data)
        {
            Form form = PluginBase.MainForm as Form;
            // Serial events may arrive off the UI thread; BeginInvoke queues this same call on the
            // UI thread and returns at once.
            if (form.InvokeRequired)
            {
                form.BeginInvoke(
                    new MethodInvoker(() =>
                    {
                        this.ShowConsoleView(data);
                    })
                );
                return;
            }

            // Looked up by port name, so each port has at most one console document.
            SerialClientDocument<PwmAIConsoleView> doc = _consoleViewManager.GetDocument(data.PortName);

            // 如果是显示串口页面
            if (doc == null)
            {
                // 如果找不到，则创建新实例
                var view = new PwmAIConsoleView()
                {
                    Dock = DockStyle.Fill,
                    PortName = data.PortName
                };

                // 构造工具栏
                PluginBase.MainForm.SetToolbar(view);
                // Each image is fetched by a pair of keys passed to FindImageEx; the values are
                // used as given.
                view.StartImage = PluginBase.MainForm.FindImageEx("503", "play");
                view.StopImage = PluginBase.MainForm.FindImageEx("507", "stop");
                view.OpenProjectImage = PluginBase.MainForm.FindImageEx("214", "openedfolder");
                view.SaveProjectImage = PluginBase.MainForm.FindImageEx("168", "save");
                view.NewProjectImage = PluginBase.MainForm.FindImageEx("275", "documents");
                view.ControlModeImage = PluginBase.MainForm.FindImageEx("243", "servocontrol");
                //
                view.ReadParametersImage = PluginBase.MainForm.FindImageEx("94", "readbook");
                view.WriteParametersImage = PluginBase.MainForm.FindImageEx("116", "writecd");
                view.FetchValuesImage = PluginBase.MainForm.FindImageEx("67", "right");
                view.RestoreValuesImage = PluginBase.MainForm.FindImageEx("66", "refresh");
                view.ExpandParametersImage = PluginBase.MainForm.FindImageEx("28", "downbutton");
                view.CollapseParametersImage = PluginBase.MainForm.FindImageEx("27", "slideup");
                //
                view.SetInternalImages();

                // 初始化数据
                view.IsControlModeRealTime = _settingObject.IsControlModeRealTime;
                view.RealTimeInterval = _settingObject.RealTimeInterval;
                //
                if (data.IsPortOpen)
                {
                    // The view's first state follows the port state carried in the invoke data.
                    view.PortOpen();
                }
                else
                {
                    view.PortClose();
                }
                // 构造窗体
                DockContent dockContent = (DockContent)PluginBase.MainForm.CreateCustomDocument(view);
                // The tab title joins port name and localized view name, e.g. "COM3-" followed by
                // the console name.
                dockContent.Text = string.Format("{0}-{1}", data.PortName, LocaleHelper.GetString("Info.ConsoleView"));
                // The closing handler lets the user keep unsaved work by cancelling the close.
                dockContent.FormClosing += new FormClosingEventHandler(this.OnConsoleViewClosing);

                // 构造SerialPortDocument
                doc = new SerialClientDocument<PwmAIConsoleView>(data.PortName, dockContent, view);
                // After this the manager routes Rx, Tx, open and close events for this port to the
                // new view.
                _consoleViewManager.AddClientDocument(doc, false);
            }
            else
            {
                // 如果文档已经存在则进行显示
                doc.Window.Show();
            }
        }

        /// <summary>
        /// Console Window 关闭的事件
        /// </summary>
        private void OnConsoleViewClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is the dock window; the manager maps it back to its console view.
            DockContent closingWindow = sender as DockContent;

            // 检查存储
            PwmAIConsoleView view = _consoleViewManager.GetClient(closingWindow);
            // Cancel in the save prompt stops the close and leaves the view unchanged, command
            // mode included.
            if (view.SaveModifiedProject() == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // 退出命令模式
            if (view.IsCommandMode)
            {
                // Command mode is switched off before the window goes away.
                view.SetCommandMode(false, null);
            }
        }

        /// <summary>
        /// 监听来自PluginCore的事件处理器
        /// </summary>
        public void HandleEvent(object sender, NotifyEvent e, HandlingPriority priority)
        {
            switch (e.Type)
            {
                case EventType.FileSwitch: // 切换文件
                    // A file switch triggers the same client registration that Initialize
                    // performs.
                    RegisterClient();
                    break;
                case EventType.Settings:
                    this.AssignSettings();
                    break;
                case EventType.Command: // 事件
                    // Command events are expected to be DataEvents, whose Action string picks the
                    // case below.
                    DataEvent de = e as DataEvent;
                    string action = de.Action;
                    switch (action)
                    {
                        // 添加串口的事件 
                        case "SerialEvent.Open":
                            {
                                // The Open payload is cast directly to SerialPortEventArgs, while
                                // Close carries just the port name as a string.
                                SerialPortEventArgs serialPortData = (SerialPortEventArgs)de.Data;
                                this.OnPortOpen(serialPortData.PortName);
                            }
                            break;
                        // 关闭串口的事件
                        case "SerialEvent.Close":
                            {
                                string portName = (string)de.Data;
                                this.OnPortClose(portName);
                            }
                            break;
                        // 收到数据的事件
                        case "SerialEvent.Rx":
                            // Rx and Tx payloads are cast with 'as'; Tx args add the client ID
                            // that OnTx passes on.
                            SerialPortEventArgs rxData = de.Data as SerialPortEventArgs;
                            OnRx(rxData.PortName, rxData.Data);
                            break;
                        // 主动发送数据的事件
                        case "SerialEvent.Tx":
                            SerialClientEventArgs txData = de.Data as SerialClientEventArgs;
                            OnTx(txData.ClientID, txData.PortName, txData.Data);
                            break;
                        // 响应客户端的调用
                        case "SerialEvent.ClientInvoke":
                            // The invoke payload decides whether a console window is shown, via
                            // ShowClientWindow's ID check.
                            SerialClientInvokeData invokeData = de.Data as SerialClientInvokeData;
                            ShowClientWindow(invokeData);
                            break;
                    }
                    // Actions not listed above fall through and are ignored.
                    break;
            }
        }

        #endregion
    }

}
