using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Host;
using PluginCore.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace JaltaVik.Tests
{
    /// <summary>
    /// Starts a host of its own in a fresh AppDomain (so the plug-ins start anew), runs a static
    /// body on its UI thread and closes the host again, as a user restarting the program would.
    /// </summary>
    public class HostProbe : MarshalByRefObject
    {
        public static string[] Run(string locale, Func<MainForm, string, string[]> body, string argument)
        {
            var domain = AppDomain.CreateDomain("probe", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                var probe = (HostProbe)domain.CreateInstanceAndUnwrap(typeof(HostProbe).Assembly.FullName, typeof(HostProbe).FullName);
                return probe.RunHere(locale, body, argument);
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// Shows the client's window for the port, as the Ports menu does, and gives its view.
        /// </summary>
        public static T Invoke<T>(MainForm host, string port) where T : Control
        {
            host.InvokeClient(typeof(T).FullName, port);
            return (T)host.MdiChildren.OfType<DockContent>().Single(d => d.Controls[0] is T).Controls[0];
        }

        public string[] RunHere(string locale, Func<MainForm, string, string[]> body, string argument)
        {
            string[] result = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                var host = new MainForm((LocaleVersion)Enum.Parse(typeof(LocaleVersion), locale));
                host.Shown += (s, e) => host.BeginInvoke((Action)(() =>
                {
                    try { result = body(host, argument); }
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
