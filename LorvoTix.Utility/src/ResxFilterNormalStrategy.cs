namespace LorvoTix.Utility
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// <see cref="IResxFilterStrategy"/> for filtering ini file based Xml file
    /// </summary>
    public class ResxFilterNormalStrategy : IResxFilterStrategy
    {
        /// <summary>
        /// The instance
        /// </summary>
        private static ResxFilterNormalStrategy instance;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static ResxFilterNormalStrategy Instance
        {
            get
            {
                // Created lazily without a lock. Concurrent first reads may each create an
                // instance, and the class holds no instance state.
                if (instance == null)
                {
                    instance = new ResxFilterNormalStrategy();
                }

                return instance;
            }
        }

        /// <summary>
        /// Gets the ini file item list.
        /// </summary>
        /// <param name="resx">The resx.</param>
        /// <returns>the string list of ini file</returns>
        public ICollection<string> GetIniFileItemList(XDocument resx)
        {
            // Keeps every entry without a type attribute and with a non-empty value. Unlike the
            // forms filter, ">>" names and mimetype entries are kept. Output is name="value" with
            // no escaping.
            var iniFileItems = resx.Descendants("data").Where(element => element.Attribute("type") == null && element.Element("value").Value.Length > 0).Select(element => string.Format(CultureInfo.InvariantCulture, "{0}=\"{1}\"", element.Attribute("name").Value, element.Element("value").Value));
            return iniFileItems.ToList();
        }
    }
}
