/*
 * Describes a notification: a caption, a message, an optional link to open on click, and an image
 * that starts as the information icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoTix.Utility.View {
  public class ViewHasToDisplayNotificationOptions {
    public ViewHasToDisplayNotificationOptions() {
      this.SetImage(ToolTipIcon.Info);
    }

    public string Caption { get; set; }
    public string Message { get; set; }

    public Uri ClickUrl { get; set; }
    public Image Image { get; set; }

    /// <summary>
    /// Turns a tooltip icon kind into a bitmap of the matching system icon; None clears the image.
    /// </summary>
    public void SetImage(ToolTipIcon icon) {
      switch (icon) {
        case ToolTipIcon.None:
          this.Image = null;
          break;
        case ToolTipIcon.Info:
          this.Image = SystemIcons.Information.ToBitmap();
          break;
        case ToolTipIcon.Warning:
          this.Image = SystemIcons.Warning.ToBitmap();
          break;
        case ToolTipIcon.Error:
          this.Image = SystemIcons.Error.ToBitmap();
          break;
      }
    }
  }
}
