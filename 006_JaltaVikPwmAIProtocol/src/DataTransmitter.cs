/*
 * Encodes each servo request as one frame with Frame.Build and hands the bytes out through
 * DataSent; with no handler attached the frame goes nowhere.
 */
using System;
using LanmeTra.Serial;

namespace JaltaVik.PwmAI.Protocol
{
    /// <summary>
    /// Builds the request frames; each one goes out through DataSent.
    /// </summary>
    public class DataTransmitter
    {
        public event EventHandler<SerialDataEventArgs> DataSent;

        void Send(ServoCommand command, params byte[] payload)
        {
            DataSent?.Invoke(this, new SerialDataEventArgs(Frame.Build((byte)command, payload)));
        }

        public void TransmissionModeSetting(byte mode) => Send(ServoCommand.TransmissionModeSetting, mode);

        /// <summary>
        /// No payload, so the frame is FF FF 02 00 FD: the sum is the low byte of ~2.
        /// </summary>
        public void GetInfo() => Send(ServoCommand.GetInfo);

        public void Link() => Send(ServoCommand.Link);

        public void ReadRam() => Send(ServoCommand.ReadRam);

        public void WriteParameters(ServoParameter parameter) => Send(ServoCommand.WriteParameters, parameter.ToBytes());

        public void CommandMode(byte mode) => Send(ServoCommand.CommandMode, mode);

        /// <summary>
        /// The value follows the mode byte, low byte first: 1500 (0x05DC) goes out as DC 05.
        /// </summary>
        public void CommandRun(byte mode, ushort value) => Send(ServoCommand.CommandRun, mode, (byte)value, (byte)(value >> 8));
    }
}
