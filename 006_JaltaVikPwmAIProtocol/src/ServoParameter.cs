/*
 * Holds the servo's parameter block as properties and converts it to and from the 65-byte wire
 * layout. ToBytes and FromBytes use the same fixed offsets, so a field moved in one must move in
 * the other. DataReceiver builds an instance with FromBytes from a ReadRam reply, and
 * DataTransmitter sends ToBytes with WriteParameters. ServoParameterProject keeps one for an XML
 * project file.
 */
using System;

namespace JaltaVik.PwmAI.Protocol
{
    /// <summary>
    /// The servo's parameters, as the 65-byte block that ReadRam gives and WriteParameters takes.
    /// A new one holds working defaults.
    /// </summary>
    public class ServoParameter
    {
        /// <summary>
        /// Length of the block on the wire; DataReceiver accepts a ReadRam reply only at exactly
        /// this size.
        /// </summary>
        public const int BlockSize = 65;

        public ushort Version { get; set; } = 0x0210;
        public ushort MaxPulseWidth { get; set; } = 2500;
        public ushort MinPulseWidth { get; set; } = 500;
        public ushort CenterAdc { get; set; } = 2048;
        public ushort MaxAdc { get; set; } = 3900;
        public ushort MinAdc { get; set; } = 200;
        /// <summary>
        /// Kept as int but stored in 16 bits: ToBytes keeps only the low 16 bits and FromBytes
        /// reads back 0..65535, so -1 comes back as 65535.
        /// </summary>
        public int TravelDirection { get; set; }
        public int StopMode { get; set; }
        public byte StallPwmTriggerLevel { get; set; } = 60;
        public byte StallPwmLimitLevel { get; set; } = 50;
        public byte OverTemperaturePwmLimitLevel { get; set; } = 50;
        public byte DeadBand { get; set; } = 2;
        public byte Resolution { get; set; } = 7;
        public bool IsMotorReversed { get; set; }
        public ushort SoftStartTime { get; set; } = 500;
        public ushort StallTriggerTime { get; set; } = 1000;
        public ushort Reserved2627 { get; set; }
        /// <summary>
        /// A higher temperature means a lower ADC value: 70 degrees is 2700 - 70*20 = 1300 and the
        /// 50-degree release level is 1700, so the trigger level sits below the release level.
        /// </summary>
        public ushort OverTemperatureTriggerLevel { get; set; } = (ushort)TemperatureConverter.DegreeToAdc(70);
        public ushort OverTemperatureReleaseLevel { get; set; } = (ushort)TemperatureConverter.DegreeToAdc(50);
        public ushort OverTemperatureTriggerTime { get; set; } = 1000;
        public ushort OverVoltageHighLevel { get; set; } = 8400;
        public ushort OverVoltageLowLevel { get; set; } = 4500;
        public ushort Kp { get; set; } = 600;
        public ushort Ki { get; set; }
        public ushort Kd { get; set; } = 1000;
        public ushort Bias { get; set; } = 100;
        public ushort HoldKp { get; set; } = 400;
        public ushort HoldKd { get; set; } = 800;
        public ushort HoldBias { get; set; } = 80;
        public ushort PwmFrequency { get; set; } = 20000;
        /// <summary>
        /// Both conversions copy 9 bytes at offset 56, so this array must hold at least 9 bytes.
        /// </summary>
        public byte[] Reserved5664 { get; set; } = new byte[9];

        /// <summary>
        /// Multi-byte values are little-endian; bytes 54-55 are unused.
        /// </summary>
        public byte[] ToBytes()
        {
            var b = new byte[BlockSize];
            // Writes the low byte at offset and the high byte after it; bits above 16 are dropped.
            void U16(int offset, int value) { b[offset] = (byte)value; b[offset + 1] = (byte)(value >> 8); }
            U16(0, Version);
            U16(2, MaxPulseWidth);
            U16(4, MinPulseWidth);
            U16(6, CenterAdc);
            U16(8, MaxAdc);
            U16(10, MinAdc);
            U16(12, TravelDirection);
            U16(14, StopMode);
            b[16] = StallPwmTriggerLevel;
            b[17] = StallPwmLimitLevel;
            b[18] = OverTemperaturePwmLimitLevel;
            b[19] = DeadBand;
            b[20] = Resolution;
            b[21] = (byte)(IsMotorReversed ? 1 : 0);
            U16(22, SoftStartTime);
            U16(24, StallTriggerTime);
            U16(26, Reserved2627);
            U16(28, OverTemperatureTriggerLevel);
            U16(30, OverTemperatureReleaseLevel);
            U16(32, OverTemperatureTriggerTime);
            U16(34, OverVoltageHighLevel);
            U16(36, OverVoltageLowLevel);
            U16(38, Kp);
            U16(40, Ki);
            U16(42, Kd);
            U16(44, Bias);
            U16(46, HoldKp);
            U16(48, HoldKd);
            U16(50, HoldBias);
            U16(52, PwmFrequency);
            // Fills bytes 56-64, the last nine of the block.
            Array.Copy(Reserved5664, 0, b, 56, 9);
            return b;
        }

        /// <summary>
        /// Reads a block of at least 65 bytes and ignores bytes 54-55. Every property is
        /// overwritten, so none of the defaults survive.
        /// </summary>
        public static ServoParameter FromBytes(byte[] b)
        {
            // Low byte first: bytes C4 09 give 0x09C4 = 2500.
            ushort U16(int offset) => (ushort)(b[offset] | b[offset + 1] << 8);
            var p = new ServoParameter
            {
                Version = U16(0),
                MaxPulseWidth = U16(2),
                MinPulseWidth = U16(4),
                CenterAdc = U16(6),
                MaxAdc = U16(8),
                MinAdc = U16(10),
                TravelDirection = U16(12),
                StopMode = U16(14),
                StallPwmTriggerLevel = b[16],
                StallPwmLimitLevel = b[17],
                OverTemperaturePwmLimitLevel = b[18],
                DeadBand = b[19],
                Resolution = b[20],
                IsMotorReversed = b[21] != 0,
                SoftStartTime = U16(22),
                StallTriggerTime = U16(24),
                Reserved2627 = U16(26),
                OverTemperatureTriggerLevel = U16(28),
                OverTemperatureReleaseLevel = U16(30),
                OverTemperatureTriggerTime = U16(32),
                OverVoltageHighLevel = U16(34),
                OverVoltageLowLevel = U16(36),
                Kp = U16(38),
                Ki = U16(40),
                Kd = U16(42),
                Bias = U16(44),
                HoldKp = U16(46),
                HoldKd = U16(48),
                HoldBias = U16(50),
                PwmFrequency = U16(52),
            };
            Array.Copy(b, 56, p.Reserved5664, 0, 9);
            return p;
        }
    }

    /// <summary>
    /// A parameter set saved and opened as an XML project file.
    /// </summary>
    public class ServoParameterProject : LanmeTra.Xml.XmlFile
    {
        /// <summary>
        /// A new project starts with the defaults of ServoParameter.
        /// </summary>
        public ServoParameter ParameterSet { get; set; } = new ServoParameter();
    }
}
