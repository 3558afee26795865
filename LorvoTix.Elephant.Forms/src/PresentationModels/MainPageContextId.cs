/*
 * Context ids for the main page, with Start as zero and Tournament as one.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
    public enum MainPageContextId
    {
        Start = 0,
        Tournament = 1
    }
}
