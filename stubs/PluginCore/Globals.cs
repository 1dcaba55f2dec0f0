// Stand-in for LanmeTra.Develop.UI.Globals of the host: its console font setting.
using System.Drawing;

namespace LanmeTra.Develop.UI
{
    public static class Globals
    {
        public static GlobalSettings Settings { get; } = new GlobalSettings();
    }

    public class GlobalSettings
    {
        public Font ConsoleFont { get; set; } = new Font(FontFamily.GenericMonospace, 9F);
    }
}
