/*
 * Two overview screen layouts, with SplitScreen as the default zero value.
 */
namespace LorvoTix.Elephant.Forms.Sng.View
{
    public enum SngOverviewScreenMode
    {
        SplitScreen,
        BankrollOnly
    }
}
