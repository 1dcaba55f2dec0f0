using WeifenLuo.WinFormsUI.Docking;

namespace JaltaVik.SerialManager
{
    /// <summary>
    /// A client view, the window that holds it and the port it works on.
    /// </summary>
    public class SerialClientDocument<T> where T : ISerialClient
    {
        public string PortName { get; private set; }
        public DockContent Window { get; private set; }
        public T Client { get; private set; }

        public SerialClientDocument(string portName, DockContent window, T client)
        {
            PortName = portName;
            Window = window;
            Client = client;
        }
    }
}
