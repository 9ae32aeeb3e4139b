/*
 * Keeps the server and port per user in one synchronized shared instance; unsaved values come from
 * each property's default.
 */
using System.Configuration;

namespace asoc.Properties
{
    // The sign-on server and port, edited in the Options dialog.
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings _default = (Settings)Synchronized(new Settings());
        public static Settings Default { get { return _default; } }

        [UserScopedSetting]
        [DefaultSettingValue("login.messaging.aol.com")]
        public string Server { get { return (string)this["Server"]; } set { this["Server"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("5190")]
        public ushort Port { get { return (ushort)this["Port"]; } set { this["Port"] = value; } }
    }
}
