/*
 * Kinds of date filter, including NoFilter, with Range as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Sng.Filter
{
    public enum DateFilterKind
    {
        Range,
        Custom,
        Selection,
        NoFilter
    }
}
