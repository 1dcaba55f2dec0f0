namespace LanmeTra
{
    /// <summary>
    /// Base of the protocol decoders; the count formats head each dump and are set to the locale.
    /// </summary>
    public abstract class DecoderBase
    {
        public static string ParsedCountFormat { get; set; } = "Parsed: {0} bytes";
        public static string UnparsedCountFormat { get; set; } = "Unparsed: {0} bytes";
    }
}
