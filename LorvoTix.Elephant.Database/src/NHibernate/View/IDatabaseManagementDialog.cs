namespace LorvoTix.Elephant.NHibernate.View
{
	/// <summary>
	/// Lets the user choose or create the database after an error.
	/// </summary>
	public interface IDatabaseManagementDialog
	{
		/// <summary>
		/// Shows the dialog; true when the database works afterwards, false when it still fails or
		/// the user cancelled.
		/// </summary>
		bool ShowDatabaseManagement();
	}
}
