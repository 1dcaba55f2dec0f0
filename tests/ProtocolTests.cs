/*
 * Checks the servo protocol layer byte for byte: DataTransmitter builds request frames,
 * DataReceiver reassembles replies from arbitrary chunks into typed events, and ServoParameter
 * serializes the 65-byte parameter block. Frames here start with two 0xFF bytes, then a command
 * byte, a payload length, the payload and a checksum. The checksum is the inverted low byte of the
 * sum of command, length and payload. The receiver test builds its replies with Frame.Build, and
 * the last tests cover temperature conversion and saving a project to XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JaltaVik.PwmAI.Protocol;
using LanmeTra.Xml;
using Xunit;

namespace JaltaVik.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Runs one transmitter call and returns the frame it raised through DataSent, or null if
        /// nothing was sent.
        /// </summary>
        static byte[] Sent(Action<DataTransmitter> call)
        {
            var tx = new DataTransmitter();
            byte[] frame = null;
            tx.DataSent += (s, e) => frame = e.Data;
            call(tx);
            return frame;
        }

        [Fact]
        public void TransmitterFramesEachRequest()
        {
            // With mode 1 the sum is 0x01 + 0x01 + 0x01 = 0x03, which inverts to 0xFC; an empty
            // payload such as GetInfo's gives 0x02, inverted 0xFD.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x01, 0x01, 0x01, 0xFC }, Sent(t => t.TransmissionModeSetting(1)));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x02, 0x00, 0xFD }, Sent(t => t.GetInfo()));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x03, 0x00, 0xFC }, Sent(t => t.Link()));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x04, 0x00, 0xFB }, Sent(t => t.ReadRam()));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x06, 0x01, 0x00, 0xF8 }, Sent(t => t.CommandMode(0)));
            // 0x07 + 3 + 1 + 0xDC + 0x05 = 0xEC, inverted 0x13
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x07, 0x03, 0x01, 0xDC, 0x05, 0x13 }, Sent(t => t.CommandRun(1, 1500)));
            var p = new ServoParameter();
            var write = Sent(t => t.WriteParameters(p));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x05, 65 }, write.Take(4));
            Assert.Equal(p.ToBytes(), write.Skip(4).Take(65));
            // Two header bytes, command, length, 65 payload bytes and the checksum make 70.
            Assert.Equal(70, write.Length);
        }

        [Fact]
        public void ReceiverJoinsChunksSkipsNoiseAndDropsBadSums()
        {
            var rx = new DataReceiver();
            var infos = new List<ServoGetInfoResponse>();
            var parameters = new List<ServoParameter>();
            var commandModes = new List<bool>();
            rx.ServoGetInfoResponsed += (s, e) => infos.Add(e.Data);
            rx.ServoReadRamResponsed += (s, e) => parameters.Add(e.Data.Parameter);
            rx.ServoCommandModeResponsed += (s, e) => commandModes.Add(e.Data.IsOK);

            // The asserts below expect this payload to read as a Standard 360 servo with version
            // 2.10.
            var info = Frame.Build(0x02, 0x03, 0x10, 0x02);
            var bad = Frame.Build(0x06, 0x00);
            // Changing the checksum byte makes this frame fail its sum, so it must raise nothing.
            bad[bad.Length - 1] ^= 0x55;
            var block = new ServoParameter { Kp = 1234 }.ToBytes();
            // Three noise bytes lead the stream, including a lone 0xFF, so the receiver has to
            // find the real header after them.
            var stream = new byte[] { 0x12, 0xFF, 0x00 }.Concat(info).Concat(bad).Concat(Frame.Build(0x04, block)).Concat(Frame.Build(0x06, 0x01)).ToArray();
            // Feeding 7 bytes at a time splits frames across AppendData calls, so partial frames
            // must be kept between calls.
            for (int i = 0; i < stream.Length; i += 7)
                rx.AppendData(stream.Skip(i).Take(7).ToArray());

            Assert.Single(infos);
            Assert.Equal(ServoType.STANDARD_360, infos[0].ServoType);
            Assert.Equal("2.10", infos[0].Version);
            Assert.Single(parameters);
            Assert.Equal(1234, parameters[0].Kp);
            // Only the last 0x06 frame is reported, and the test expects it to read as not OK.
            Assert.Equal(new[] { false }, commandModes);
        }

        [Fact]
        public void ParameterBlockHoldsEachFieldAtItsOffset()
        {
            var p = new ServoParameter
            {
                Version = 0x0211, MaxPulseWidth = 0x0A0B, CenterAdc = 0x0801, TravelDirection = 1, StopMode = 1,
                StallPwmTriggerLevel = 77, Resolution = 11, IsMotorReversed = true, Reserved2627 = 0xBEEF,
                OverVoltageLowLevel = 0x1194, PwmFrequency = 0x4E20, Reserved5664 = Enumerable.Range(1, 9).Select(i => (byte)i).ToArray()
            };
            var b = p.ToBytes();
            Assert.Equal(65, b.Length);
            // 16-bit fields are little-endian: Version 0x0211 at offset 0 is 11 02, and
            // MaxPulseWidth 0x0A0B at offset 2 is 0B 0A.
            Assert.Equal(new byte[] { 0x11, 0x02, 0x0B, 0x0A }, b.Take(4));
            Assert.Equal(new byte[] { 0x01, 0x08 }, b.Skip(6).Take(2));
            Assert.Equal(new byte[] { 1, 0, 1, 0, 77 }, b.Skip(12).Take(5));
            Assert.Equal(11, b[20]);
            // The bool IsMotorReversed is stored as the single byte 1 at offset 21.
            Assert.Equal(1, b[21]);
            Assert.Equal(new byte[] { 0xEF, 0xBE }, b.Skip(26).Take(2));
            Assert.Equal(new byte[] { 0x94, 0x11 }, b.Skip(36).Take(2));
            Assert.Equal(new byte[] { 0x20, 0x4E }, b.Skip(52).Take(2));
            // The nine reserved bytes fill offsets 56 to 64, the end of the block.
            Assert.Equal(p.Reserved5664, b.Skip(56));
            // Parsing and serializing again must reproduce the block byte for byte.
            Assert.Equal(b, ServoParameter.FromBytes(b).ToBytes());
        }

        [Fact]
        public void TemperatureConversionRoundTripsWholeDegrees()
        {
            // Each whole degree from 0 to 85 must survive the trip to an ADC value and back.
            for (int degree = 0; degree <= 85; degree++)
                Assert.Equal(degree, TemperatureConverter.AdcToDegree(TemperatureConverter.DegreeToAdc(degree)));
            // The two ends of the range must also give distinct ADC values.
            Assert.True(TemperatureConverter.DegreeToAdc(85) != TemperatureConverter.DegreeToAdc(0));
        }

        [Fact]
        public void ProjectSavedAndOpenedGivesTheSameParameters()
        {
            string path = Path.GetTempFileName();
            try
            {
                var project = new ServoParameterProject();
                project.ParameterSet.MaxPulseWidth = 2400;
                // A reserved byte is set as well, so the round trip covers bytes outside the named
                // fields.
                project.ParameterSet.Reserved5664[8] = 9;
                project.Save(path);
                var opened = XmlFile.Load<ServoParameterProject>(path);
                // Comparing serialized blocks checks every field at once.
                Assert.Equal(project.ParameterSet.ToBytes(), opened.ParameterSet.ToBytes());
            }
            finally { File.Delete(path); }
        }
    }
}
