using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Host;
using JaltaVik.SerialMonitor;
using PluginCore.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace JaltaVik.Tests
{
    /// <summary>
    /// Starts a host of its own in a fresh AppDomain (so the plug-ins start anew), opens a COM1
    /// Serial Monitor and closes the host again, as a user restarting the program would.
    /// </summary>
    public class HostProbe : MarshalByRefObject
    {
        /// <summary>
        /// Sets the monitor's default encoding when given, then gives the monitor's title, checked
        /// encoding and Start text.
        /// </summary>
        public static string[] Run(string locale, string encoding)
        {
            var domain = AppDomain.CreateDomain("probe", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                var probe = (HostProbe)domain.CreateInstanceAndUnwrap(typeof(HostProbe).Assembly.FullName, typeof(HostProbe).FullName);
                return probe.RunHere(locale, encoding);
            }
            finally { AppDomain.Unload(domain); }
        }

        public string[] RunHere(string locale, string encoding)
        {
            string[] result = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                var host = new MainForm((LocaleVersion)Enum.Parse(typeof(LocaleVersion), locale));
                host.Shown += (s, e) => host.BeginInvoke((Action)(() =>
                {
                    try
                    {
                    // The object the Settings dialog's grid edits.
                    var monitor = host.Plugins.Single(p => p.Name == "SerialMonitor");
                    if (encoding != null)
                        ((Settings)monitor.Settings).DefautByteEncoding = (ByteEncodingType)Enum.Parse(typeof(ByteEncodingType), encoding);
                    host.InvokeClient(typeof(SerialMonitorView).FullName, "COM1");
                    var doc = host.MdiChildren.OfType<DockContent>().Single();
                    var view = (SerialMonitorView)doc.Controls[0];
                    string start = HostFixture.Field<ToolStripButton>(view, "_btnStart").Text;
                    string checkedItem = new[] { "ASCII", "UTF8", "UTF7", "UTF32", "Unicode", "ANSI" }
                        .Single(n => HostFixture.Field<ToolStripMenuItem>(view, "_mnuEncoding" + n).Checked);
                    result = new[] { doc.Text, checkedItem, start };
                    }
                    catch (Exception ex) { error = ex; }
                    host.Close();
                }));
                Application.Run(host);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!ui.Join(30000)) throw new TimeoutException("probe host did not finish");
            if (error != null) throw new Exception(error.ToString());
            return result;
        }
    }
}
