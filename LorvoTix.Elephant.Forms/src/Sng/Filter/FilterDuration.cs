/*
 * Period lengths from Day to Year, with Day as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Sng.Filter
{
    public enum FilterDuration
    {
        Day,
        Week,
        Month,
        Year
    }
}
