// Stand-in for the PWM AI servo on COM3: a plain device that answers each request frame of the
// wire format with its reply, holding its parameter block and the last commanded value.
using System;
using System.Collections.Generic;
using JaltaVik.PwmAI.Protocol;

namespace Host
{
    public class ServoStandIn
    {
        readonly List<byte> _buffer = new List<byte>();
        readonly Action<byte[]> _reply;

        public byte[] Block { get; private set; } = new ServoParameter().ToBytes();
        public ServoType Type { get; set; } = ServoType.STANDARD_180;
        public bool IsCommandMode { get; private set; }
        public ServoCommandMode CommandRunMode { get; private set; }
        public int CommandRunValue { get; private set; }

        /// <param name="reply">Sends a reply frame back over the port.</param>
        public ServoStandIn(Action<byte[]> reply)
        {
            _reply = reply;
        }

        public void Write(byte[] data)
        {
            lock (_buffer)
            {
                _buffer.AddRange(data);
                while (Frame.Take(_buffer, out byte command, out byte[] payload))
                    Answer((ServoCommand)command, payload);
            }
        }

        void Answer(ServoCommand command, byte[] payload)
        {
            const byte OK = 0;
            switch (command)
            {
                case ServoCommand.GetInfo:
                case ServoCommand.Link:
                    _reply(Frame.Build((byte)command, (byte)Type, Block[0], Block[1]));
                    return;
                case ServoCommand.ReadRam:
                    _reply(Frame.Build((byte)command, Block));
                    return;
                case ServoCommand.WriteParameters:
                    if (payload.Length == ServoParameter.BlockSize) Block = payload;
                    break;
                case ServoCommand.CommandMode:
                    IsCommandMode = payload.Length > 0 && payload[0] == 1;
                    break;
                case ServoCommand.CommandRun:
                    if (payload.Length == 3)
                    {
                        CommandRunMode = (ServoCommandMode)payload[0];
                        CommandRunValue = payload[1] | payload[2] << 8;
                    }
                    break;
            }
            _reply(Frame.Build((byte)command, OK));
        }
    }
}
