// Stand-in for a protocol decoder plug-in: registers one decoder at UIStarted and answers its dump
// requests with a text made from the bytes, in the DecoderBase and PacketConverterEx texts.
using System;
using System.Linq;
using System.Text;
using JaltaVik.SerialManager;
using LanmeTra;
using PluginCore;

namespace Host
{
    public class DecoderStandIn : IEventHandler
    {
        public const int DecoderID = 1;
        const int MaxBytes = 100 * 1024;

        public void HandleEvent(object sender, NotifyEvent e, HandlingPriority priority)
        {
            if (e.Type == EventType.UIStarted)
            {
                MainForm.Dispatch("SerialEvent.ProtocolRegister", new ProtocolRegisterItem { ID = DecoderID, Caption = "Text decoder" });
                return;
            }
            var de = e as DataEvent;
            var data = de?.Data as ProtocolBinaryData;
            if (data != null && de.Action == "SerialEvent.ProtocolContentDump" && data.ID == DecoderID)
                MainForm.Dispatch("SerialEvent.ProtocolContentDumpResponse", new ProtocolDump { PortName = data.PortName, Dump = Dump(data) });
        }

        /// <summary>
        /// Printable ASCII bytes count as parsed text; the rest are unparsed.
        /// </summary>
        public static string Dump(ProtocolBinaryData data)
        {
            var text = new StringBuilder();
            text.AppendFormat("{0}: {1}\r\n", PacketConverterEx.ObjectText, data.Pipe ?? data.PortName);
            byte[] bytes = data.Bytes ?? new byte[0];
            if (bytes.Length == 0)
                return text.AppendFormat("{0}: {1}\r\n", PacketConverterEx.ByteDataText, PacketConverterEx.EmptyArrayText).ToString();
            if (bytes.Length > MaxBytes)
                return text.AppendFormat("{0}: {1}\r\n", PacketConverterEx.ByteDataText, PacketConverterEx.MoreThan100KBText).ToString();
            string content = new string(bytes.Where(b => b >= 0x20 && b < 0x7F).Select(b => (char)b).ToArray());
            text.AppendFormat("{0}: {1}\r\n", PacketConverterEx.ByteDataText, BitConverter.ToString(bytes).Replace("-", " "));
            text.AppendFormat("{0}: {1}\r\n", PacketConverterEx.ContentText, content.Length > 0 ? content : PacketConverterEx.EmptyText);
            text.AppendLine(string.Format(DecoderBase.ParsedCountFormat, content.Length));
            text.AppendLine(string.Format(DecoderBase.UnparsedCountFormat, bytes.Length - content.Length));
            return text.ToString();
        }
    }
}
