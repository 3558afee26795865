/*
 * Lists the main pages that can be active, with Unknown as the default zero value.
 */
namespace LorvoTix.Elephant.Forms
{
    public enum ActiveMainPage
    {
        Unknown,
        StartPage,
        CashGameOverview,
        CashGameHands,
        CashGameAnalysis,
        CashGameBeginner,
        Import,
        SngOverview,
    }
}
