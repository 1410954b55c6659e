namespace Shine_Tables.Properties
{
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("Shine Tables")]
        public string Name => (string)this["Name"];
    }
}
