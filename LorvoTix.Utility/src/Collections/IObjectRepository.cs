namespace LorvoTix.Collections
{
	/// <summary>
	/// A store of objects of one kind, such as a database table.
	/// </summary>
	/// <typeparam name="T">The kind of object stored.</typeparam>
	public interface IObjectRepository<T> where T : class
	{
	}
}
