/*
 * Shows a DevExpress message box through the IMessageBox interface, with the buttons and icon
 * taken from settable properties that default to OK and no icon.
 */
using System;
using System.Windows.Forms;

namespace LorvoTix.Utility.View
{
    public class XtraMessageBox : IMessageBox
    {
        public XtraMessageBox()
        {
            MessageBoxButtons = MessageBoxButtons.OK;
            MessageBoxIcon = MessageBoxIcon.None;
        }

        public MessageBoxButtons MessageBoxButtons
        {
            get;
            set;
        }

        public MessageBoxIcon MessageBoxIcon
        {
            get;
            set;
        }

        public DialogResult Show(IWin32Window parentWindow, string message, string caption)
        {
            Form form = parentWindow as Form;
            // When the parent Form's handle belongs to another thread, Show runs again on that
            // thread through Invoke and its result is returned; any other window type is shown
            // directly.
            if (form != null && form.InvokeRequired)
            {
                return (DialogResult) form.Invoke(new Func<IWin32Window, String, String, DialogResult>(Show), parentWindow, message, caption); 
            }
            return DevExpress.XtraEditors.XtraMessageBox.Show(parentWindow, message, caption, MessageBoxButtons, MessageBoxIcon);
        }
    }
}
