/*
 * Identifies configuration sub pages, and a default value reads as Unknown.
 */
namespace LorvoTix.Elephant.Forms.PresentationModels
{
  public enum ConfigurationSubPageContextId
  {
    Unknown = 0,
    Database = 1,
    Hud = 2,
    Configuration = 3,
    /// <summary>
    /// No member has the value 4.
    /// </summary>
    AutoImport = 5
  }
}
