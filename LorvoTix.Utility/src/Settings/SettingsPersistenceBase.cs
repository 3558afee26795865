using System.Configuration;

namespace LorvoTix.Utility.Settings
{
	/// <summary>
	/// Base class for creating settings objects.
	/// </summary>
	public class SettingsPersistenceBase : ApplicationSettingsBase, ISettingsPersistence
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPersistenceBase"/> class.
		/// </summary>
		public SettingsPersistenceBase()
		{
			// Every instance registers itself, so a global save also writes these settings.
			SettingsPersistenceRepository.Register(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPersistenceBase"/> class.
		/// </summary>
		/// <param name="settingsKey">The settings key.</param>
		public SettingsPersistenceBase(string settingsKey)
				: base(settingsKey)
		{
			SettingsPersistenceRepository.Register(this);
		}

		/// <summary>
		/// Forwards to ApplicationSettingsBase.Reload, which rereads stored values and drops
		/// unsaved changes. Save is supplied by the base class.
		/// </summary>
		void ISettingsPersistence.Reload()
		{
			this.Reload();
		}
	}
}
