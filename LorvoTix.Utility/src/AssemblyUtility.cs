namespace LorvoTix.Utility
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Utility class for the assembly class
    /// </summary>
    public static class AssemblyUtility
    {
        /// <summary>
        /// Gets path of the calling assembly.
        /// </summary>
        /// <value>
        /// The assembly path.
        /// </value>
        public static string AssemblyPath
        {
            get
            {
                // Resolves to the folder of the assembly whose code reads this property, not this
                // library's folder. CodeBase is a URI, hence LocalPath.
                return Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            }
        }
    }
}
