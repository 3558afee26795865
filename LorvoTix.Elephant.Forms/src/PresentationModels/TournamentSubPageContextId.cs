/*
 * Context ids for the tournament sub page, with Overview as zero and Details as one.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
    public enum TournamentSubPageContextId
    {
        Overview = 0,
        Details = 1,
    }
}
