using System;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using PluginCore.Localization;


namespace JaltaVik.PwmAI.Console.Resources
{
    /// <summary>
    /// Locale Helper that manages localized resource strings
    /// </summary>
    internal class LocaleHelper
    {
        /// <summary>
        /// ResourceManager
        /// http://msdn.microsoft.com/en-us/library/31td7dy9.aspx
        /// </summary>
        private static ResourceManager _resources;

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        public static bool IsInitialize
        {
            get
            {
                return _resources != null;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Initialize(LocaleVersion locale)
        {
            // The base name is built from the enum name, so each LocaleVersion value needs an
            // embedded resource of that exact name; a missing one only fails at the first lookup,
            // not here.
            _resources = new ResourceManager(
                "JaltaVik.PwmAI.Console.Resources." + locale.ToString(),
                Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// 获得本地化字符
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public static string GetString(string identifier)
        {
            // Before Initialize is called every lookup yields an empty string, so labels read
            // before then stay blank for good, because the attributes cache their first result.
            if (_resources == null)
            {
                return string.Empty;
            }
            // Returns null for a key absent from the resource set; callers turn that into an empty
            // string.
            return _resources.GetString(identifier);
        }
    }

    /// <summary>
    /// Localized CategoryAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class LocalizedCategoryAttribute : CategoryAttribute
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the LocalizedCategoryAttribute class.
        /// </summary>
        /// <param name="category"></param>
        public LocalizedCategoryAttribute(string category) : base(category) { }
        #endregion

        /// <summary>
        /// CategoryAttribute passes the category text in as the key, so the category must be a
        /// resource name.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            return LocaleHelper.GetString(key);
        }
    }

    /// <summary>
    /// Localized DescriptionAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the LocalizedDescriptionAttribute class.
        /// </summary>
        /// <param name="description"></param>
        public LocalizedDescriptionAttribute(string description) : base(description) { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the description stored in this attribute.
        /// </summary>
        public override string Description
        {
            get
            {
                // The key is swapped for its translation once; after that DescriptionValue holds
                // the text, so a later Initialize with another locale is not picked up.
                if (!initialized)
                {
                    // base.Description still returns the raw key here because DescriptionValue has
                    // not yet been overwritten.
                    string descriptionValue = base.Description;
                    DescriptionValue = LocaleHelper.GetString(descriptionValue);
                    if (DescriptionValue == null)
                    {
                        // A key missing from the resources shows as a blank description instead of
                        // the key itself.
                        DescriptionValue = string.Empty;
                    }
                    initialized = true;
                }
                return DescriptionValue;
            }
        }
        #endregion

        #region Private Fields
        private bool initialized;
        #endregion
    }

    /// <summary>
    /// Localized DisplayNameAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the LocalizedDisplayNameAttribute class.
        /// </summary>
        /// <param name="displayName"></param>
        public LocalizedDisplayNameAttribute(string displayName)
            : base(displayName) { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the DisplayName for a property, event, or public void method that takes no arguments stored in this attribute.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (!initialized)
                {
                    // The same one-shot lookup as the description: the raw key is read before
                    // DisplayNameValue is replaced, and a missing key gives a blank name.
                    string displayNameValue = base.DisplayName;
                    DisplayNameValue = LocaleHelper.GetString(displayNameValue);
                    if (DisplayNameValue == null)
                    {
                        DisplayNameValue = string.Empty;
                    }
                    initialized = true;
                }
                return DisplayNameValue;
            }
        }
        #endregion

        #region Private Fields
        private bool initialized;
        #endregion
    }
}
