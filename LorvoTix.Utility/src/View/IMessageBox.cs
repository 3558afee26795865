/*
 * Message box abstraction; set the buttons and icon as properties before calling Show.
 */
using System.Windows.Forms;

namespace LorvoTix.Utility.View {
  public interface IMessageBox {
    MessageBoxButtons MessageBoxButtons { get; set; }
    MessageBoxIcon MessageBoxIcon { get; set; }
    DialogResult Show(IWin32Window parentWindow, string message, string caption);
  }
}
