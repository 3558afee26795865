using System.Configuration;
using System.IO;
using LorvoTix.Utility;
using LorvoTix.Utility.Settings;

namespace LorvoTix.Elephant.NHibernate
{
	/// <summary>
	/// Where the database file lies; saved with the other settings of the program.
	/// </summary>
	public sealed class DatabaseSettings : SettingsPersistenceBase
	{
		private static readonly DatabaseSettings defaultInstance = new DatabaseSettings();

		private DatabaseSettings()
			: base("Database")
		{
		}

		public static DatabaseSettings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// Gets or sets the chosen database file; empty for the default file.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string DatabaseFile
		{
			get { return (string)this["DatabaseFile"]; }
			set { this["DatabaseFile"] = value; }
		}

		/// <summary>
		/// Gets the database file in use: the chosen one, or Elephant.db in the application data folder.
		/// </summary>
		public string DatabaseFileInUse
		{
			get { return string.IsNullOrEmpty(DatabaseFile) ? Path.Combine(ApplicationPaths.ApplicationDataPath, "Elephant.db") : DatabaseFile; }
		}
	}
}
