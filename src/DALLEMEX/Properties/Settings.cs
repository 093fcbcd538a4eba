/*
 * Exposes the user's saved preferences as typed properties over ApplicationSettingsBase, which
 * loads them from the configuration on first access and writes them when Save is called.
 * User-scoped settings can be set; Version is application-scoped and only read.
 */
using System.Configuration;

namespace DALLEMEX.Properties
{
    /// <summary>
    /// The user's last settings, restored at the start and saved on Close.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so that its indexer can be used from
        /// several threads; the rest of the code reaches it through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Empty by default, so on a first run there is no data folder until the user sets one.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DataFolder
        {
            // The indexer returns object; the cast holds because ApplicationSettingsBase gives the
            // setting the property's own type.
            get { return (string)this["DataFolder"]; }
            set { this["DataFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ComPort
        {
            get { return (int)this["ComPort"]; }
            set { this["ComPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("80")]
        public int BodyWeight
        {
            get { return (int)this["BodyWeight"]; }
            set { this["BodyWeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FFTMode
        {
            get { return (int)this["FFTMode"]; }
            set { this["FFTMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int G3PlotMode
        {
            get { return (int)this["G3PlotMode"]; }
            set { this["G3PlotMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3000")]
        public int SampleSize
        {
            get { return (int)this["SampleSize"]; }
            set { this["SampleSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int SampleVtType
        {
            get { return (int)this["SampleVtType"]; }
            set { this["SampleVtType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int DisplayedWaveForm
        {
            get { return (int)this["DisplayedWaveForm"]; }
            set { this["DisplayedWaveForm"] = value; }
        }

        /// <summary>
        /// The default string is converted to the property's type, so "True" becomes the bool true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RTTO
        {
            get { return (bool)this["RTTO"]; }
            set { this["RTTO"] = value; }
        }

        /// <summary>
        /// Application-scoped settings have no setter, because ApplicationSettingsBase does not
        /// save them; the value comes from the application's configuration and falls back to "1.0".
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("1.0")]
        public string Version
        {
            get { return (string)this["Version"]; }
        }
    }
}
