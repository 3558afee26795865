using System.Collections.Generic;

namespace LorvoTix.Utility.Settings
{
	/// <summary>
	/// Simple collection that persists items in this collction
	/// </summary>
	public class SettingsPersistenceCollection : List<ISettingsPersistence>,ISettingsPersistence
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsPersistenceCollection"/> class.
		/// </summary>
		public SettingsPersistenceCollection()
				: base()
		{ }


		/// <summary>
		/// Save all items
		/// </summary>
		public void Save()
		{
			// Items are saved in list order, and an exception from one skips the rest. Because the
			// collection is itself ISettingsPersistence, groups can nest.
			foreach (ISettingsPersistence settings in this)
			{
				settings.Save();
			}
		}

		/// <summary>
		/// Reload all items
		/// </summary>
		public void Reload ()
		{
			foreach (ISettingsPersistence settings in this)
			{
				settings.Reload();
			}
		}
	}
}
