/*
 * Turns the servo's reply bytes into typed events. AppendData adds each chunk to a buffer that
 * lives across calls. It then takes whole frames off that buffer with Frame.Take until none is
 * left, so a frame split over several chunks is handled once its last byte arrives. Dispatch maps
 * each frame's command byte to one reply type and raises that event inside AppendData, on the
 * caller's thread. The response classes only hold the decoded fields.
 */
using System;
using System.Collections.Generic;
using LanmeTra;

namespace JaltaVik.PwmAI.Protocol
{
    public class TransmissionModeSettingResponse
    {
        public bool IsOK { get; set; }
    }

    public class ServoGetInfoResponse
    {
        public ServoType ServoType { get; set; }
        public string Version { get; set; }
    }

    public class ServoLinkResponse : ServoGetInfoResponse
    {
    }

    public class ServoReadRamResponse
    {
        public ServoParameter Parameter { get; set; }
    }

    public class ServoWriteParametersResponse
    {
        public bool IsOK { get; set; }
    }

    public class ServoCommandModeResponse
    {
        public bool IsOK { get; set; }
    }

    public class ServoCommandRunResponse
    {
        public bool IsOK { get; set; }
    }

    /// <summary>
    /// Takes the servo's bytes in any chunks and raises an event for each valid reply frame. Bytes
    /// that start no frame are skipped; a frame whose sum is wrong is dropped.
    /// </summary>
    public class DataReceiver
    {
        /// <summary>
        /// Bytes not yet consumed; a partial frame waits here until a later AppendData completes
        /// it.
        /// </summary>
        readonly List<byte> _buffer = new List<byte>();

        public event EventHandler<DataEventArgs<TransmissionModeSettingResponse>> TransmissionModeSettingResponsed;
        public event EventHandler<DataEventArgs<ServoGetInfoResponse>> ServoGetInfoResponsed;
        public event EventHandler<DataEventArgs<ServoLinkResponse>> ServoLinkResponsed;
        public event EventHandler<DataEventArgs<ServoReadRamResponse>> ServoReadRamResponsed;
        public event EventHandler<DataEventArgs<ServoWriteParametersResponse>> ServoWriteParametersResponsed;
        public event EventHandler<DataEventArgs<ServoCommandModeResponse>> ServoCommandModeResponsed;
        public event EventHandler<DataEventArgs<ServoCommandRunResponse>> ServoCommandRunResponsed;

        /// <summary>
        /// A chunk of any size is accepted; when the buffer holds no whole frame, no event is
        /// raised.
        /// </summary>
        public void AppendData(byte[] data)
        {
            _buffer.AddRange(data);
            // Loops because one chunk can hold several frames; each Take removes the bytes it
            // used.
            while (Frame.Take(_buffer, out byte command, out byte[] payload))
                Dispatch((ServoCommand)command, payload);
        }

        static string VersionText(byte[] payload)
        {
            // Payload bytes 1-2 are a little-endian version. The high byte prints in decimal and
            // the low byte as two hex digits, so bytes 10 02 give 0x0210 and the text 2.10.
            int version = payload[1] | payload[2] << 8;
            return string.Format("{0}.{1:X2}", version >> 8, version & 0xFF);
        }

        void Dispatch(ServoCommand command, byte[] payload)
        {
            // A status reply is OK only when its first payload byte is 0; an empty payload counts
            // as not OK.
            bool ok = payload.Length > 0 && payload[0] == 0;
            switch (command)
            {
                case ServoCommand.TransmissionModeSetting:
                    TransmissionModeSettingResponsed?.Invoke(this, new DataEventArgs<TransmissionModeSettingResponse>(new TransmissionModeSettingResponse { IsOK = ok }));
                    break;
                // Info, link and RAM replies need their exact payload size; a frame of any other
                // size matches no case and raises nothing.
                case ServoCommand.GetInfo when payload.Length == 3:
                    ServoGetInfoResponsed?.Invoke(this, new DataEventArgs<ServoGetInfoResponse>(new ServoGetInfoResponse { ServoType = (ServoType)payload[0], Version = VersionText(payload) }));
                    break;
                case ServoCommand.Link when payload.Length == 3:
                    ServoLinkResponsed?.Invoke(this, new DataEventArgs<ServoLinkResponse>(new ServoLinkResponse { ServoType = (ServoType)payload[0], Version = VersionText(payload) }));
                    break;
                case ServoCommand.ReadRam when payload.Length == ServoParameter.BlockSize:
                    ServoReadRamResponsed?.Invoke(this, new DataEventArgs<ServoReadRamResponse>(new ServoReadRamResponse { Parameter = ServoParameter.FromBytes(payload) }));
                    break;
                case ServoCommand.WriteParameters:
                    ServoWriteParametersResponsed?.Invoke(this, new DataEventArgs<ServoWriteParametersResponse>(new ServoWriteParametersResponse { IsOK = ok }));
                    break;
                case ServoCommand.CommandMode:
                    ServoCommandModeResponsed?.Invoke(this, new DataEventArgs<ServoCommandModeResponse>(new ServoCommandModeResponse { IsOK = ok }));
                    break;
                case ServoCommand.CommandRun:
                    ServoCommandRunResponsed?.Invoke(this, new DataEventArgs<ServoCommandRunResponse>(new ServoCommandRunResponse { IsOK = ok }));
                    break;
            }
        }
    }
}
