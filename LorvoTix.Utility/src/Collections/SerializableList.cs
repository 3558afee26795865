using System.Collections.Generic;

namespace LorvoTix.Collections
{
	/// <summary>
	/// A list that the XmlSerializer reads and writes as a whole.
	/// </summary>
	/// <typeparam name="T">The item type.</typeparam>
	public class SerializableList<T> : List<T>
	{
	}
}
