namespace JaltaVik.PwmAI.Protocol
{
    /// <summary>
    /// The servo's type as it reports it; Unavailable (UNKNOWN) when no servo answers with one.
    /// </summary>
    public enum ServoType : byte
    {
        Unavailable = 0,
        UNKNOWN = 0,
        STANDARD_180 = 1,
        STANDARD_270 = 2,
        STANDARD_360 = 3,
        HEAVY_DUTY_180 = 4,
        HEAVY_DUTY_360 = 5
    }

    /// <summary>
    /// What a CommandRun value means: a pulse width (Pwm, also called Puluse) or a position.
    /// </summary>
    public enum ServoCommandMode : byte
    {
        Pwm = 0,
        Puluse = 0,
        Position = 1
    }

    /// <summary>
    /// The command bytes of the wire format; a reply carries the command of its request.
    /// </summary>
    public enum ServoCommand : byte
    {
        TransmissionModeSetting = 0x01,
        GetInfo = 0x02,
        Link = 0x03,
        ReadRam = 0x04,
        WriteParameters = 0x05,
        CommandMode = 0x06,
        CommandRun = 0x07
    }

    /// <summary>
    /// Frame: FF FF cmd len payload[len] sum, sum = low byte of ~(cmd + len + payload bytes).
    /// </summary>
    public static class Frame
    {
        public const byte Header = 0xFF;

        public static byte CheckSum(byte command, byte[] payload)
        {
            int sum = command + payload.Length;
            foreach (byte b in payload) sum += b;
            return (byte)~sum;
        }

        /// <summary>
        /// Takes the first valid frame off the buffer's front. Bytes that start no frame and a
        /// frame whose sum is wrong are dropped; false when no whole frame is there yet.
        /// </summary>
        public static bool Take(System.Collections.Generic.List<byte> buffer, out byte command, out byte[] payload)
        {
            command = 0;
            payload = null;
            while (buffer.Count >= 5)
            {
                int length = buffer[3];
                if (buffer[0] != Header || buffer[1] != Header)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                if (buffer.Count < length + 5)
                    return false;
                command = buffer[2];
                payload = buffer.GetRange(4, length).ToArray();
                bool valid = buffer[length + 4] == CheckSum(command, payload);
                buffer.RemoveRange(0, valid ? length + 5 : 1);
                if (valid)
                    return true;
            }
            return false;
        }

        public static byte[] Build(byte command, params byte[] payload)
        {
            var frame = new byte[payload.Length + 5];
            frame[0] = Header;
            frame[1] = Header;
            frame[2] = command;
            frame[3] = (byte)payload.Length;
            payload.CopyTo(frame, 4);
            frame[frame.Length - 1] = CheckSum(command, payload);
            return frame;
        }
    }

    /// <summary>
    /// Converts the servo's temperature ADC reading to whole degrees and back (one linear scale).
    /// </summary>
    public static class TemperatureConverter
    {
        const int AdcAtZeroDegree = 2700;
        const int AdcPerDegree = 20;

        public static int AdcToDegree(int adc)
        {
            return (int)System.Math.Round((AdcAtZeroDegree - adc) / (double)AdcPerDegree);
        }

        public static int DegreeToAdc(int degree)
        {
            return AdcAtZeroDegree - degree * AdcPerDegree;
        }
    }
}
