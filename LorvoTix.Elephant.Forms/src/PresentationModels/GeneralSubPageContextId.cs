/*
 * Identifies general sub pages, and a default value reads as Unknown.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
  public enum GeneralSubPageContextId
  {
    Unknown = 0,
    Import = 1
  }
}
