namespace LorvoTix.Utility
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// RegEx extension class
    /// </summary>
    public static class RegexExtension
    {
        /// <summary>
        /// Gets the default options.
        /// </summary>
        /// <value>
        /// The default options.
        /// </value>
        public static RegexOptions DefaultOptions
        {
            get
            {
                // With ExplicitCapture, only named groups capture. IgnorePatternWhitespace makes
                // literal spaces and '#' in patterns need escaping. Singleline lets '.' match
                // newlines.
                return RegexOptions.ExplicitCapture |
                     RegexOptions.Singleline |
                     RegexOptions.IgnorePatternWhitespace |
                     RegexOptions.CultureInvariant;
            }
        }
    }
}
