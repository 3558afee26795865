/*
 * Modal view for a version's feed entry, reporting an ignore choice.
 */
using LorvoTix.Utility.Rss;

namespace LorvoTix.Utility.VersionUpdate {
  public interface IVersionUpdateView {
    bool IgnoreVersion { get; }
    void ShowViewModal(RssEntry latestVersionInfo);
  }
}
