/*
 * Main form context ids with explicit values: None is zero and the others run from 100 to 102.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
    public enum MainFormContextId
    {
        None = 0,
        StartSubPage = 100,
        TournamentSubPage = 101,
        TournamentOverviewGridSelection = 102
    }
}
