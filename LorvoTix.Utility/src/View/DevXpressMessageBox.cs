/*
 * Shows DevExpress message boxes using this instance's button and icon settings, which start as OK
 * and no icon. A call made off the UI thread is run again on the parent form's thread.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorvoTix.Utility.View {
  public class DevXpressMessageBox : IMessageBox {
    public DevXpressMessageBox() {
      this.MessageBoxButtons = MessageBoxButtons.OK;
      this.MessageBoxIcon = MessageBoxIcon.None;
    }

    #region IMessageBox Members

    public MessageBoxButtons MessageBoxButtons { get; set; }
    public MessageBoxIcon MessageBoxIcon { get; set; }

    public DialogResult Show(IWin32Window parentWindow, string message, string caption) {
      // Only a Form parent is handled; any other window, or null, shows nothing and returns
      // DialogResult.None.
      Form pw = parentWindow as Form;

      if (pw != null) {
        // Off the UI thread, this method is run again through the form's Invoke, and its result is
        // returned.
        if (pw.InvokeRequired)
          return (DialogResult) pw.Invoke(new Func<IWin32Window, string, string, DialogResult>(this.Show), parentWindow, message, caption);


        return DevExpress.XtraEditors.XtraMessageBox.Show(parentWindow, message, caption, this.MessageBoxButtons, this.MessageBoxIcon);
      } else
        return DialogResult.None;
    }

    public DialogResult ShowError(IWin32Window parentWindow, string message, string caption) {
      // These settings stay on the instance, so later Show calls also use OK with the error icon.
      this.MessageBoxButtons = MessageBoxButtons.OK;
      this.MessageBoxIcon = MessageBoxIcon.Error;

      Form pw = parentWindow as Form;

      if (pw != null) {
        if (pw.InvokeRequired)
          return (DialogResult)pw.Invoke(new Func<IWin32Window, string, string, DialogResult>(this.Show), parentWindow, message, caption);

        return DevExpress.XtraEditors.XtraMessageBox.Show(parentWindow, message, caption, this.MessageBoxButtons, this.MessageBoxIcon);
      } else
        return DialogResult.None;
    }

    #endregion
  }
}
