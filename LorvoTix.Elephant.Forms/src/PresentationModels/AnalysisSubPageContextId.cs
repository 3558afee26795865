/*
 * Identifies analysis sub pages, and a default or unset value reads as Unknown.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
  public enum AnalysisSubPageContextId
  {
    Unknown = 0,
    PlayerList = 1
  }
}
