using System;

namespace JaltaVik.SerialManager
{
    /// <summary>
    /// A port and, for received bytes, the data (SerialEvent.Open, SerialEvent.Rx and the requests).
    /// </summary>
    public class SerialPortEventArgs : EventArgs
    {
        public string PortName { get; private set; }
        public byte[] Data { get; private set; }
        public int Baud { get; private set; }

        public SerialPortEventArgs(string portName) : this(portName, null, -1) { }

        public SerialPortEventArgs(string portName, byte[] data, int baud)
        {
            PortName = portName;
            Data = data;
            Baud = baud;
        }
    }

    /// <summary>
    /// Bytes a client writes to a port (SerialEvent.Tx).
    /// </summary>
    public class SerialClientEventArgs : EventArgs
    {
        public string ClientID { get; private set; }
        public string PortName { get; private set; }
        public byte[] Data { get; private set; }

        public SerialClientEventArgs(string clientID, string portName, byte[] data)
        {
            ClientID = clientID;
            PortName = portName;
            Data = data;
        }
    }

    /// <summary>
    /// The host asks the client type with this ID to show its window for the port
    /// (SerialEvent.ClientInvoke).
    /// </summary>
    public class SerialClientInvokeData
    {
        public string ID { get; set; }
        public string PortName { get; set; }
        public bool IsPortOpen { get; set; }
    }

    /// <summary>
    /// A client type announces itself to the host (SerialEvent.RegisterClient).
    /// </summary>
    public class SerialClientRegisterData
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public bool Flag { get; set; }
    }

    /// <summary>
    /// The ports the host knows, for one port's client (SerialEvent.DeviceList).
    /// </summary>
    public class DeviceListData
    {
        public string PortName { get; set; }
        public string[] DeviceList { get; set; }
    }

    /// <summary>
    /// A decoder announces itself (SerialEvent.ProtocolRegister).
    /// </summary>
    public class ProtocolRegisterItem
    {
        public int ID { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>
    /// Bytes handed to the decoder with that ID (SerialEvent.ProtocolContentDump).
    /// </summary>
    public class ProtocolBinaryData
    {
        public int ID { get; set; }
        public byte[] Bytes { get; set; }
        public bool IsContinued { get; set; }
        public string Pipe { get; set; }
        public string PortName { get; set; }
    }

    /// <summary>
    /// The decoder's text for a port's bytes (SerialEvent.ProtocolContentDumpResponse).
    /// </summary>
    public class ProtocolDump
    {
        public string PortName { get; set; }
        public string Dump { get; set; }
    }
}
