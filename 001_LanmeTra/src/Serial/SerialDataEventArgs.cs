using System;

namespace LanmeTra.Serial
{
    /// <summary>
    /// Bytes sent to or received from a serial port.
    /// </summary>
    public class SerialDataEventArgs : EventArgs
    {
        public byte[] Data { get; private set; }

        public SerialDataEventArgs(byte[] data)
        {
            Data = data;
        }
    }
}
