/*
 * Event data raised when a notification closes, holding its display options: caption, message,
 * link and image.
 */
using System;
using LorvoTix.Utility.VersionUpdate;

namespace LorvoTix.Utility.View {
  public class ViewNotificationClosedEventArgs : EventArgs {
    public ViewNotificationClosedEventArgs( ViewHasToDisplayNotificationOptions options) {
      this.Options = options;
    }

    public ViewHasToDisplayNotificationOptions Options { get; set; }
  }
}
