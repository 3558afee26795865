/*
 * Strategy returning a collection of strings taken from a resx XML document.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace LorvoTix.Utility {
  public interface IResxFilterStrategy {
    ICollection<string> GetIniFileItemList(XDocument resx);
  }
}
