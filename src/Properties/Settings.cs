/*
 * Holds the per-user settings that the form reads and writes. Each value is stored under its own
 * property name in ApplicationSettingsBase, and all callers share one synchronized instance
 * through Default.
 */
using System.Configuration;

namespace EvtaNex.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be used from more than one thread. The
        /// instance is made once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OpenfileDialoglocation
        {
            // The indexer key must match the property name. Until a value is set or saved, the
            // empty default from the attribute is returned.
            get { return ((string)(this["OpenfileDialoglocation"])); }
            set { this["OpenfileDialoglocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SetThumbprint
        {
            // The "False" default is converted to bool false, so the cast never sees null.
            get { return ((bool)(this["SetThumbprint"])); }
            set { this["SetThumbprint"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SetThumbprint_txtbox
        {
            get { return ((string)(this["SetThumbprint_txtbox"])); }
            set { this["SetThumbprint_txtbox"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool checkBox1State
        {
            get { return ((bool)(this["checkBox1State"])); }
            set { this["checkBox1State"] = value; }
        }
    }
}
