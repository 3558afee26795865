using System.Drawing;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// Behaviour of converter which changes the text colour of a cell.
    /// </summary>
    public interface ICellContent2TextColourConverter
    {
        /// <summary>
        /// Converts the given cellContent into a specific colour.
        /// </summary>
        /// <param name="cellContent">cell content</param>
        /// <returns>the corresponding colour</returns>
        Color GetTextColour (object cellContent);
    }
}
