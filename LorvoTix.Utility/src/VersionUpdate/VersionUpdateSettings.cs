using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;

namespace LorvoTix.Utility.VersionUpdate
{
	/// <summary>
	/// Settings for version update
	/// </summary>
	[SettingsGroupName("ApplicationUpdate")]
	public class VersionUpdateSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VersionUpdateSettings"/> class.
		/// </summary>
		/// <param name="defaultVersionHistoryUrl">The default version history URL.</param>
		public VersionUpdateSettings(Uri defaultVersionHistoryUrl)
		{
			// Neither this URL nor IgnoreIgnoredVersion is a stored setting; both live only in
			// this instance.
			this.DefaultVersionHistoryUrl = defaultVersionHistoryUrl;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VersionUpdateSettings"/> class.
		/// </summary>
		public VersionUpdateSettings()
		{
			// Without a default URL, VersionHistoryUrl returns null while
			// UseDefaultVersionHistoryUrl keeps its default of true.
			this.DefaultVersionHistoryUrl = null;
		}

		/// <summary>
		/// Url to the default version history
		/// </summary>
		public Uri DefaultVersionHistoryUrl { get; private set; }

		/// <summary>
		/// Ingore version ignore setting
		/// </summary>
		public bool IgnoreIgnoredVersion { get; set; }

		/// <summary>
		/// Setting for a single version to ignore
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string IgnoreUpdateVersion
		{
			get
			{
				// Holds the title of a skipped release, which is compared against the newest feed
				// title ignoring case.
				return ((string)(this["IgnoreUpdateVersion"]));
			}
			set
			{
				this["IgnoreUpdateVersion"] = value;
			}
		}

		/// <summary>
		/// Location of Version History information
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public Uri VersionHistoryUrl
		{
			get
			{
				Uri result;
				// The stored URL is used only after UseDefaultVersionHistoryUrl is set to false.
				if (this.UseDefaultVersionHistoryUrl)
				{
					result = this.DefaultVersionHistoryUrl;
				}
				else
				{
					result = ((Uri)(this["VersionHistoryUrl"]));
				}
				return result;
			}
			set
			{
				this["VersionHistoryUrl"] = value;
			}
		}

		/// <summary>
		/// Indicates weather the default version history url should be used or not
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("true")]
		public bool UseDefaultVersionHistoryUrl
		{
			get
			{
				return ((bool)(this["UseDefaultVersionHistoryUrl"]));
			}
			set
			{
				this["UseDefaultVersionHistoryUrl"] = value;
			}
		}
	}
}
