using System;

namespace JaltaVik.SerialManager
{
    /// <summary>
    /// A view that works on one serial port: it asks the host to open or close the port, sends
    /// bytes through DataSent and is told of the port's state and traffic.
    /// </summary>
    public interface ISerialClient
    {
        string ID { get; }
        string PortName { get; set; }
        int Baud { get; set; }
        bool IsNullDevice { get; }

        event EventHandler<SerialClientEventArgs> DataSent;
        event EventHandler<SerialPortEventArgs> OpenPortRequested;
        event EventHandler<SerialPortEventArgs> OpenPortWithBaudRequested;
        event EventHandler<SerialPortEventArgs> ClosePortRequested;
        event EventHandler<SerialPortEventArgs> ForcedClosePortRequested;

        void PortOpen();
        void PortError();
        void PortClose();
        void ProcessRx(byte[] data);
        void ProcessTx(byte[] data);
    }
}
