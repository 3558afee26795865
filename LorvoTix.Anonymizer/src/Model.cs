/*
 * Holds four user-scoped string settings: two folder paths plus an old and a new hero name. They
 * are stored through the .NET application settings system by deriving from
 * ApplicationSettingsBase. Each property reads and writes the base indexer under its own name.
 * Each starts as an empty string until a value is assigned.
 */
#region

using System.Configuration;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace LorvoTix.Anonymizer
{
    /// <summary>
    /// Puts these settings under the "ModelSettings" group in the per-user configuration.
    /// </summary>
    [SettingsGroupName("ModelSettings")]
    public class Model : ApplicationSettingsBase
    {
        #region Public Properties

        /// <summary>
        /// UserScopedSetting makes the value per user and writable at run time; the empty default
        /// means a fresh profile reads "" rather than null.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic",
            Justification =
                "Property can be accessed only through instance of a class, that inherits from ApplicationSettingsBase."
            )]
        public string SourceFolder
        {
            // The indexer key must match the property name, because ApplicationSettingsBase
            // registers settings by property name; a mismatched key throws
            // SettingsPropertyNotFoundException.
            get { return (string) this["SourceFolder"]; }

            // Changes only the in-memory value; it is written to the user configuration when Save
            // is called on the instance.
            set { this["SourceFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic",
            Justification =
                "Property can be accessed only through instance of a class, that inherits from ApplicationSettingsBase."
            )]
        public string DestFolder
        {
            get { return (string) this["DestFolder"]; }

            set { this["DestFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic",
            Justification =
                "Property can be accessed only through instance of a class, that inherits from ApplicationSettingsBase."
            )]
        public string OldHeroName
        {
            get { return (string) this["OldHeroName"]; }

            set { this["OldHeroName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic",
            Justification =
                "Property can be accessed only through instance of a class, that inherits from ApplicationSettingsBase."
            )]
        public string NewHeroName
        {
            get { return (string) this["NewHeroName"]; }

            set { this["NewHeroName"] = value; }
        }

        #endregion
    }
}
