// Stand-in host program's main window: an MDI form that loads the plug-ins beside it, gives them
// the PluginCore services and serves their serial requests from the virtual ports.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JaltaVik.SerialManager;
using PluginCore;
using PluginCore.Helpers;
using PluginCore.Localization;
using PluginCore.Managers;
using WeifenLuo.WinFormsUI.Docking;

namespace Host
{
    public class MainForm : Form, IMainForm, IEventHandler
    {
        class MainSettings : IMainSettings
        {
            public LocaleVersion LocaleVersion { get; set; }
        }

        readonly List<IPlugin> _plugins = new List<IPlugin>();
        readonly List<SerialClientRegisterData> _clients = new List<SerialClientRegisterData>();
        readonly ToolStripMenuItem _portsMenu = new ToolStripMenuItem("&Ports");

        public VirtualPorts Ports { get; private set; }
        public IMainSettings Settings { get; private set; }
        public IList<IPlugin> Plugins => _plugins;

        public MainForm(LocaleVersion locale)
        {
            Settings = new MainSettings { LocaleVersion = locale };
            Text = "JaltaVik Host";
            IsMdiContainer = true;
            Size = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;

            foreach (string port in VirtualPorts.Names)
            {
                var item = new ToolStripMenuItem(port) { Name = port };
                item.DropDownItems.Add("(none)");
                item.DropDownOpening += (s, e) => FillClientItems(item);
                _portsMenu.DropDownItems.Add(item);
            }
            _portsMenu.DropDownItems.Add(new ToolStripSeparator());
            _portsMenu.DropDownItems.Add("&Refresh ports", null, (s, e) => RefreshPorts());
            _portsMenu.DropDownItems.Add("&Settings...", null, (s, e) => ShowSettings());
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Items.Add(_portsMenu);
            Controls.Add(MainMenuStrip);

            PluginBase.MainForm = this;
            Ports = new VirtualPorts();
            Ports.Received += (port, data) => Dispatch("SerialEvent.Rx", new SerialPortEventArgs(port, data, Ports.Baud(port)));
            EventManager.AddEventHandler(this, EventType.Command);
            EventManager.AddEventHandler(new DecoderStandIn(), EventType.UIStarted | EventType.Command);
            LoadPlugins();
        }

        void LoadPlugins()
        {
            foreach (string file in Directory.GetFiles(PathHelper.BaseDir, "*.dll").OrderBy(f => f))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (Exception) { continue; }
                foreach (Type type in types.Where(t => t.IsClass && !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t)))
                {
                    var plugin = (IPlugin)Activator.CreateInstance(type);
                    plugin.Initialize();
                    _plugins.Add(plugin);
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EventManager.DispatchEvent(this, new NotifyEvent(EventType.UIStarted));
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            EventManager.DispatchEvent(this, new NotifyEvent(EventType.FileSwitch));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (var plugin in _plugins)
                plugin.Dispose();
        }

        internal static void Dispatch(string action, object data)
        {
            EventManager.DispatchEvent(null, new DataEvent(EventType.Command, action, data));
        }

        void FillClientItems(ToolStripMenuItem portItem)
        {
            portItem.DropDownItems.Clear();
            SerialClientRegisterData[] clients;
            lock (_clients) clients = _clients.ToArray();
            foreach (var client in clients)
                portItem.DropDownItems.Add(client.Name, null, (s, e) => InvokeClient(client.ID, portItem.Name));
        }

        /// <summary>
        /// Asks the client type with that ID to show its window for the port.
        /// </summary>
        public void InvokeClient(string clientID, string portName)
        {
            Dispatch("SerialEvent.ClientInvoke", new SerialClientInvokeData { ID = clientID, PortName = portName, IsPortOpen = Ports.IsOpen(portName) });
        }

        public void RefreshPorts()
        {
            Dispatch("SerialEvent.DevicesRefreshed", VirtualPorts.Names.ToArray());
        }

        /// <summary>
        /// Edits each plug-in's settings object, then tells the plug-ins.
        /// </summary>
        public void ShowSettings()
        {
            using (var dialog = new Form { Text = "Settings", Size = new Size(480, 420), StartPosition = FormStartPosition.CenterParent })
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (var plugin in _plugins.Where(p => p.Settings != null))
                {
                    var page = new TabPage(plugin.Name);
                    page.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = plugin.Settings });
                    tabs.TabPages.Add(page);
                }
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(tabs);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(this);
            }
            EventManager.DispatchEvent(this, new NotifyEvent(EventType.Settings));
        }

        public void HandleEvent(object sender, NotifyEvent e, HandlingPriority priority)
        {
            var de = e as DataEvent;
            if (de == null) return;
            switch (de.Action)
            {
                case "SerialEvent.RegisterClient":
                    {
                        var data = (SerialClientRegisterData)de.Data;
                        lock (_clients)
                        {
                            int known = _clients.FindIndex(c => c.ID == data.ID);
                            if (known < 0) _clients.Add(data);
                            else _clients[known] = data;
                        }
                        break;
                    }
                case "SerialEvent.OpenRequest":
                case "SerialEvent.OpenWithBaudRequest":
                    {
                        var data = (SerialPortEventArgs)de.Data;
                        if (Ports.Open(data.PortName, data.Baud))
                            Dispatch("SerialEvent.Open", new SerialPortEventArgs(data.PortName, null, Ports.Baud(data.PortName)));
                        break;
                    }
                case "SerialEvent.CloseRequest":
                case "SerialEvent.ForcedCloseRequest":
                    {
                        var data = (SerialPortEventArgs)de.Data;
                        if (Ports.Close(data.PortName))
                            Dispatch("SerialEvent.Close", data.PortName);
                        break;
                    }
                case "SerialEvent.Tx":
                    {
                        var data = (SerialClientEventArgs)de.Data;
                        Ports.Write(data.PortName, data.Data);
                        break;
                    }
                case "SerialEvent.DeviceListRequest":
                    Dispatch("SerialEvent.DeviceList", new DeviceListData { PortName = (string)de.Data, DeviceList = VirtualPorts.Names.ToArray() });
                    break;
            }
        }

        /// <summary>
        /// A blank placeholder, framed so the button can be found.
        /// </summary>
        public Image FindImage(string data)
        {
            var image = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(image))
                g.DrawRectangle(Pens.Gray, 1, 1, 13, 13);
            return image;
        }

        public Image FindImageEx(string data, string name)
        {
            return FindImage(data);
        }

        public void AssignToolbarStyle(Control control)
        {
        }

        public void SetToolbar(Control control)
        {
        }

        /// <summary>
        /// The control in a DockContent, shown as an MDI child of this window.
        /// </summary>
        public DockContent CreateCustomDocument(Control control)
        {
            var document = new DockContent { MdiParent = this, Size = new Size(1000, 640) };
            document.Controls.Add(control);
            document.Show();
            DropHiddenStrips(control);
            return document;
        }

        /// <summary>
        /// Mono's ToolStripPanel keeps a row for a hidden strip, which pushes the shown ones out of
        /// sight; the hidden strips are taken out of the panels.
        /// </summary>
        static void DropHiddenStrips(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is ToolStripPanel panel)
                    foreach (var strip in panel.Controls.OfType<ToolStrip>().Where(s => !s.Visible).ToArray())
                    {
                        panel.Controls.Remove(strip);
                        foreach (Control shown in panel.Controls)
                            shown.Top = 0;
                    }
                DropHiddenStrips(child);
            }
        }
    }
}
