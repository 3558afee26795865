/*
 * Two hand detail display modes, with Formatted as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Sng.View
{
    public enum SngHandDetailsMode
    {
        Formatted,
        Raw
    }
}
