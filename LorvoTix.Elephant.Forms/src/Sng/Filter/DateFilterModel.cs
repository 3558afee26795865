using System;
using System.Configuration;
using LorvoTix.Utility.Settings;

namespace LorvoTix.Elephant.Forms.Sng.Filter
{
    /// <summary>
    /// The settings of a date filter, kept between runs under its key.
    /// </summary>
    public class DateFilterModel : SettingsPersistenceBase
    {
        public DateFilterModel(string settingsKey)
            : base(settingsKey)
        {
        }

        /// <summary>
        /// Saves every setting. Each value is set again first: Mono's settings provider writes a value
        /// still at its default as empty, which reads back as no date and a range of 0.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }

            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Enabled
        {
            get { return (bool)this["Enabled"]; }
            set { this["Enabled"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("NoFilter")]
        public DateFilterKind FilterType
        {
            get { return (DateFilterKind)this["FilterType"]; }
            set { this["FilterType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime CustomDateStart
        {
            get { return (DateTime)this["CustomDateStart"]; }
            set { this["CustomDateStart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2099-12-31")]
        public DateTime CustomDateEnd
        {
            get { return (DateTime)this["CustomDateEnd"]; }
            set { this["CustomDateEnd"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime SelectionDate
        {
            get { return (DateTime)this["SelectionDate"]; }
            set { this["SelectionDate"] = value; }
        }

        /// <summary>
        /// Gets or sets the length of a selection: the day, month or year of SelectionDate.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Day")]
        public FilterDuration RangeDurationSelection
        {
            get { return (FilterDuration)this["RangeDurationSelection"]; }
            set { this["RangeDurationSelection"] = value; }
        }

        /// <summary>
        /// Gets or sets how many RangeDuration units a range reaches back, from 1 to 9999.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int RangeQuantifier
        {
            get { return (int)this["RangeQuantifier"]; }
            set { this["RangeQuantifier"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Month")]
        public FilterDuration RangeDuration
        {
            get { return (FilterDuration)this["RangeDuration"]; }
            set { this["RangeDuration"] = value; }
        }
    }
}
