using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Host;
using PluginCore.Helpers;
using PluginCore.Localization;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace JaltaVik.Tests
{
    /// <summary>
    /// One stand-in host for the whole run (the event bus is static), shown on its own UI thread
    /// with the plug-ins loaded beside it, as Host.exe starts it.
    /// </summary>
    public class HostFixture : IDisposable
    {
        readonly Thread _ui;
        public MainForm Host { get; private set; }

        public HostFixture()
        {
            if (Directory.Exists(PathHelper.DataDir))
                Directory.Delete(PathHelper.DataDir, true);
            var ready = new ManualResetEvent(false);
            _ui = new Thread(() =>
            {
                Host = new MainForm(LocaleVersion.en_US);
                Host.Shown += (s, e) => ready.Set();
                Application.Run(Host);
            });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.IsBackground = true;
            _ui.Start();
            Assert.True(ready.WaitOne(30000), "host did not start");
        }

        public T Ui<T>(Func<T> f) => (T)Host.Invoke(f);
        public void Ui(Action a) => Host.Invoke(a);

        /// <summary>
        /// Waits, letting the UI thread work, until the condition (checked on the UI thread) holds.
        /// </summary>
        public void WaitUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting; open: " + Ui(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text))));
                Thread.Sleep(20);
            }
        }

        public DockContent[] Documents => Ui(() => Host.MdiChildren.OfType<DockContent>().ToArray());

        public DockContent Document(string title) => Documents.FirstOrDefault(d => Ui(() => d.Text) == title);

        /// <summary>
        /// Picks Ports > port > client name in the host's menu, as a user does.
        /// </summary>
        public void ClickPortMenu(string port, string client)
        {
            Ui(() =>
            {
                var ports = (ToolStripMenuItem)Host.MainMenuStrip.Items[0];
                var portItem = (ToolStripMenuItem)ports.DropDownItems[port];
                ports.ShowDropDown();
                portItem.ShowDropDown();
                portItem.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == client).PerformClick();
                ports.HideDropDown();
            });
        }

        public void ClickHostMenu(string text)
        {
            Ui(() =>
            {
                var ports = (ToolStripMenuItem)Host.MainMenuStrip.Items[0];
                ports.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            });
        }

        /// <summary>
        /// Closes every document and port, so the next test starts as the host does.
        /// </summary>
        public void CloseAll()
        {
            Ui(() => { foreach (var f in Host.MdiChildren) f.Close(); });
            foreach (string port in VirtualPorts.Names)
                Host.Ports.Close(port);
            WaitUntil(() => Host.MdiChildren.Length == 0);
        }

        public void Dispose()
        {
            try { Host.Invoke((Action)(() => { foreach (var f in Host.MdiChildren) f.Dispose(); Host.Close(); })); } catch (Exception) { }
        }

        /// <summary>
        /// A private field of a view, as the designer named it.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [CollectionDefinition("Host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }
}
