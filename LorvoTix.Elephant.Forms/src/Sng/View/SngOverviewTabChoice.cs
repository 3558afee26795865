/*
 * Four overview tab choices, with SngsByDay as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Sng.View
{
    public enum SngOverviewTabChoice
    {
        SngsByDay, SngsByMonth, SngsByYear, SngsByBuyIn
    }
}
