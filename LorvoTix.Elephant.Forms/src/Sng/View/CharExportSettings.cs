using System.Configuration;

using LorvoTix.Utility.Settings;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    /// <summary>
    /// Persisted settings for exporting a chart.
    /// </summary>
    public class CharExportSettings : SettingsPersistenceBase
    {
        /// <summary>
        /// The key name keeps this persisted store apart from other settings instances.
        /// </summary>
        public CharExportSettings(string keyName)
            : base(keyName)
        {
        }

        /// <summary>
        /// Gets or sets the file name used for the last export.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastExportFileName
        {
            // Holds the path chosen in the last export, which presets the next export dialog.
            get { return (string)this["LastExportFileName"]; }
            set { this["LastExportFileName"] = value; }
        }
    }
}
