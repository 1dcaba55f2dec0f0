using System.Collections.Generic;
using System.Linq;
using PluginCore;
using PluginCore.Managers;
using WeifenLuo.WinFormsUI.Docking;

namespace JaltaVik.SerialManager
{
    /// <summary>
    /// Keeps a plug-in's client documents, one per port, hands the host's port events and traffic
    /// to them and hands their requests on to the host through the event bus.
    /// </summary>
    public class SerialClientManager<T> where T : ISerialClient
    {
        readonly Dictionary<string, SerialClientDocument<T>> _documents = new Dictionary<string, SerialClientDocument<T>>();

        /// <summary>
        /// One ID per client type; the host invokes the type by it.
        /// </summary>
        public string ID => ClientTypeID;

        static string ClientTypeID => typeof(T).FullName;

        public static void RegisterClient(string name, bool flag)
        {
            Dispatch("SerialEvent.RegisterClient", new SerialClientRegisterData { ID = ClientTypeID, Name = name, Flag = flag });
        }

        static void Dispatch(string action, object data)
        {
            EventManager.DispatchEvent(null, new DataEvent(EventType.Command, action, data));
        }

        public IEnumerable<T> Clients
        {
            get { lock (_documents) return _documents.Values.Select(d => d.Client).ToArray(); }
        }

        public SerialClientDocument<T> GetDocument(string portName)
        {
            lock (_documents)
            {
                _documents.TryGetValue(portName, out var doc);
                return doc;
            }
        }

        public T GetClient(DockContent window)
        {
            lock (_documents) return _documents.Values.Where(d => d.Window == window).Select(d => d.Client).FirstOrDefault();
        }

        public void AddClientDocument(SerialClientDocument<T> doc, bool flag)
        {
            lock (_documents) _documents[doc.PortName] = doc;
            var client = doc.Client;
            client.DataSent += (s, e) => Dispatch("SerialEvent.Tx", e);
            client.OpenPortRequested += (s, e) => Dispatch("SerialEvent.OpenRequest", e);
            client.OpenPortWithBaudRequested += (s, e) => Dispatch("SerialEvent.OpenWithBaudRequest", e);
            client.ClosePortRequested += (s, e) => Dispatch("SerialEvent.CloseRequest", e);
            client.ForcedClosePortRequested += (s, e) => Dispatch("SerialEvent.ForcedCloseRequest", e);
            // A closed window is forgotten, so the next invoke for the port opens a new one.
            doc.Window.FormClosed += (s, e) =>
            {
                lock (_documents)
                {
                    if (_documents.TryGetValue(doc.PortName, out var current) && current == doc)
                        _documents.Remove(doc.PortName);
                }
            };
        }

        /// <summary>
        /// A baud of -1 keeps the client's baud.
        /// </summary>
        public void PortOpen(string portName, int baud)
        {
            var doc = GetDocument(portName);
            if (doc == null) return;
            if (baud != -1) doc.Client.Baud = baud;
            doc.Client.PortOpen();
        }

        public void PortClose(string portName)
        {
            GetDocument(portName)?.Client.PortClose();
        }

        public void ProcessRx(string portName, byte[] data)
        {
            GetDocument(portName)?.Client.ProcessRx(data);
        }

        /// <summary>
        /// Bytes written to the port show in its client, unless that client sent them.
        /// </summary>
        public void ProcessTx(string clientID, string portName, byte[] data)
        {
            var doc = GetDocument(portName);
            if (doc != null && doc.Client.ID != clientID)
                doc.Client.ProcessTx(data);
        }
    }
}
