// Stand-in host's virtual serial ports: COM1 and COM2 are a null-modem pair, COM3 carries the
// servo stand-in. Bytes arrive a moment after they are written, from a worker thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Host
{
    public class VirtualPorts
    {
        public static readonly IReadOnlyList<string> Names = new[] { "COM1", "COM2", "COM3" };
        const int DefaultBaud = 115200;

        readonly Dictionary<string, int> _open = new Dictionary<string, int>();
        readonly BlockingCollection<Tuple<string, byte[]>> _queue = new BlockingCollection<Tuple<string, byte[]>>();

        /// <summary>
        /// Bytes that arrived on an open port (port name, bytes), raised on the worker thread.
        /// </summary>
        public event Action<string, byte[]> Received;

        public ServoStandIn Servo { get; private set; }

        public VirtualPorts()
        {
            Servo = new ServoStandIn(reply => _queue.Add(Tuple.Create("COM3", reply)));
            new Thread(Deliver) { IsBackground = true, Name = "VirtualPorts" }.Start();
        }

        public bool IsOpen(string port)
        {
            lock (_open) return _open.ContainsKey(port);
        }

        public int Baud(string port)
        {
            lock (_open) return _open.TryGetValue(port, out int baud) ? baud : DefaultBaud;
        }

        /// <summary>
        /// Opens a known port; a baud of 0 or less takes the default.
        /// </summary>
        public bool Open(string port, int baud)
        {
            if (!((IList<string>)Names).Contains(port)) return false;
            lock (_open) _open[port] = baud > 0 ? baud : DefaultBaud;
            return true;
        }

        public bool Close(string port)
        {
            lock (_open) return _open.Remove(port);
        }

        /// <summary>
        /// Writes to an open port: COM1 and COM2 pass the bytes to each other, COM3 to the servo.
        /// </summary>
        public void Write(string port, byte[] data)
        {
            if (!IsOpen(port) || data == null) return;
            switch (port)
            {
                case "COM1": _queue.Add(Tuple.Create("COM2", data)); break;
                case "COM2": _queue.Add(Tuple.Create("COM1", data)); break;
                case "COM3": Servo.Write(data); break;
            }
        }

        void Deliver()
        {
            foreach (var item in _queue.GetConsumingEnumerable())
            {
                Thread.Sleep(5);
                if (!IsOpen(item.Item1)) continue;
                // A handler that fails must not stop the port, as it would not stop a real one.
                try { Received?.Invoke(item.Item1, item.Item2); }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }
    }
}
