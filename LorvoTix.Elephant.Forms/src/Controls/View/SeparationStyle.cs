/*
 * Defines four named separation styles, with BlackBoldWithHoles as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Controls.View
{
    public enum SeparationStyle
    {
        BlackBoldWithHoles, BlackBold, BlackThin, GreyGradient
    }
}
