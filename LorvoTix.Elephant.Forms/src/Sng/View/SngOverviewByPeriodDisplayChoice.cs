/*
 * Display choices for the by-period overview: General, three currencies or chips.
 */
namespace LorvoTix.Elephant.Forms.Sng.View
{
    public enum SngOverviewByPeriodDisplayChoice
    {
        General,
        Euro,
        Dollar,
        BritishPound,
        Chips
    }
}
