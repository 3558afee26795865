using System.Linq;

namespace LorvoTix.Utility.Settings
{
	/// <summary>
	/// Repository for registering all known classes ISettingsPersistence
	/// </summary>
	public static class SettingsPersistenceRepository
	{
		/// <summary>
		/// Instances are never removed, so every registered object lives as long as the process.
		/// </summary>
		private static SettingsPersistenceCollection internalCollection = new SettingsPersistenceCollection();

		/// <summary>
		/// register one instance
		/// </summary>
		/// <param name="persistence"></param>
		public static void Register (ISettingsPersistence persistence)
		{
			// Contains uses Equals, so registering the same instance twice has no effect.
			if (!internalCollection.Contains(persistence))
			{
				internalCollection.Add(persistence);
			}
		}

		/// <summary>
		/// Save all registered instances
		/// </summary>
		public static void Save ()
		{
			// Saves in registration order.
			foreach (ISettingsPersistence persistence in internalCollection)
			{
				persistence.Save();
			}
		}

	}
}
