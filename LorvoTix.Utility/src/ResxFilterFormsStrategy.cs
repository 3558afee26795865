namespace LorvoTix.Utility
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// <see cref="IResxFilterStrategy"/> for filtering forms
    /// </summary>
    public class ResxFilterFormsStrategy : IResxFilterStrategy
    {
        /// <summary>
        /// The forms property name filter
        /// </summary>
        private static string[] formsPropertyNameFilter = new string[] { "Text", "Caption", "ToolTip", "CustomizationFormText" };

        /// <summary>
        /// The instance
        /// </summary>
        private static ResxFilterFormsStrategy instance;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static ResxFilterFormsStrategy Instance
        {
            get
            {
                // Created lazily without a lock. Concurrent first reads may each create an
                // instance, and the class holds no instance state.
                if (instance == null)
                {
                    instance = new ResxFilterFormsStrategy();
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
            // Keeps data entries whose name does not start with ">>", that have no type or
            // mimetype attribute, and whose value has at least 2 characters. The value also must
            // not equal a dot-separated part of the name, so "button1.Text" = "button1" is
            // skipped. Output is name="value" with no escaping. A missing name attribute or value
            // element throws NullReferenceException.
            var iniFileItems = resx.Descendants("data").Where(element => !element.Attribute("name").Value.StartsWith(">>", System.StringComparison.Ordinal) && element.Attribute("type") == null && element.Attribute("mimetype") == null && element.Element("value").Value.Length > 1 && !element.Attribute("name").Value.Split('.').Contains(element.Element("value").Value)).Select(element => string.Format(CultureInfo.InvariantCulture, "{0}=\"{1}\"", element.Attribute("name").Value, element.Element("value").Value));
            
            return iniFileItems.ToList();
        }
    }
}
