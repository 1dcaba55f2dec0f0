namespace LanmeTra
{
    /// <summary>
    /// Texts used when packets are shown as text; a plug-in sets them to its locale.
    /// </summary>
    public static class PacketConverterEx
    {
        public static string ObjectText { get; set; } = "Object";
        public static string EmptyText { get; set; } = "(empty)";
        public static string EmptyArrayText { get; set; } = "(empty array)";
        public static string MoreThan100KBText { get; set; } = "(more than 100 KB)";
        public static string ByteDataText { get; set; } = "Byte data";
        public static string ContentText { get; set; } = "Content";
    }
}
