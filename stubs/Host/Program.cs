// Stand-in host program: starts the main window with the locale of the first argument.
using System;
using System.Windows.Forms;
using PluginCore.Localization;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            LocaleVersion locale = LocaleVersion.en_US;
            if (args.Length > 0 && !Enum.TryParse(args[0], out locale))
                locale = LocaleVersion.en_US;
            Application.EnableVisualStyles();
            Application.Run(new MainForm(locale));
        }
    }
}
