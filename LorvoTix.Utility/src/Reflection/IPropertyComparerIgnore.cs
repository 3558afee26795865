namespace LorvoTix.Reflection
{
	/// <summary>
	/// Tells a comparison of two objects, property by property, which properties to skip.
	/// </summary>
	public interface IPropertyComparerIgnore
	{
		bool ShouldIgnoreProperty(string propertyName);
	}
}
