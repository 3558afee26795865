using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LorvoTix.Reflection
{
	/// <summary>
	/// Reads members by name at run time.
	/// </summary>
	public static class Reflector
	{
		/// <summary>
		/// Gets the name of the method that reads this property, such as "OnGridDoubleClick".
		/// </summary>
		public static string CurrentMethod
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return new StackFrame(1).GetMethod().Name; }
		}

		/// <summary>
		/// Gets the value of the named public property of the target.
		/// </summary>
		public static object GetProperty(object target, string propertyName)
		{
			return target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance).GetValue(target, null);
		}
	}
}
