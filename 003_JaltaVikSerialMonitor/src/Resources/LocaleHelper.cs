using System.Reflection;
using System.Resources;
using PluginCore.Localization;

namespace JaltaVik.SerialMonitor.Resources
{
    /// <summary>
    /// Locale Helper that manages localized resource strings
    /// </summary>
    internal class LocaleHelper
    {
        private static ResourceManager _resources;

        /// <summary>
        /// Each LocaleVersion the plug-in uses has an embedded resource of that name.
        /// </summary>
        public static void Initialize(LocaleVersion locale)
        {
            _resources = new ResourceManager(
                "JaltaVik.SerialMonitor.Resources." + locale.ToString(),
                Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Empty before Initialize; null for a key absent from the resources.
        /// </summary>
        public static string GetString(string identifier)
        {
            if (_resources == null)
            {
                return string.Empty;
            }
            return _resources.GetString(identifier);
        }
    }
}
