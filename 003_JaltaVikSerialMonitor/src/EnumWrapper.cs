using System.Text;

namespace JaltaVik.SerialMonitor
{
    /// <summary>
    /// The encodings of the monitor's Encoding menu.
    /// </summary>
    public enum ByteEncodingType
    {
        ANSI,
        ASCII,
        UTF7,
        UTF8,
        UTF32,
        Unicode
    }

    public static class EnumWrapper
    {
        /// <summary>
        /// Gives the same static Encoding instances the menu compares against.
        /// </summary>
        public static Encoding ToEncoding(ByteEncodingType type)
        {
            switch (type)
            {
                case ByteEncodingType.ANSI: return Encoding.Default;
                case ByteEncodingType.UTF7: return Encoding.UTF7;
                case ByteEncodingType.UTF8: return Encoding.UTF8;
                case ByteEncodingType.UTF32: return Encoding.UTF32;
                case ByteEncodingType.Unicode: return Encoding.Unicode;
                default: return Encoding.ASCII;
            }
        }
    }
}
