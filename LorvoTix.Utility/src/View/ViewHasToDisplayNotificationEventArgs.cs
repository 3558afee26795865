/*
 * Event data that holds the caption, message, image and click link of a notification a view must
 * show.
 */
using System;
using LorvoTix.Utility.VersionUpdate;

namespace LorvoTix.Utility.View {
  public class ViewHasToDisplayNotificationEventArgs : EventArgs {
    public ViewHasToDisplayNotificationEventArgs( ViewHasToDisplayNotificationOptions options) {
      this.Options = options;
    }

    public ViewHasToDisplayNotificationOptions Options { get; set; }
  }
}
