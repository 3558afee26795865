/*
 * Decides whether a control counts as shown by walking up its parent chain until a DevExpress tab
 * control is met. Once that tab control is found, being shown means being its selected page.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace LorvoTix.Elephant.Forms.View
{
    public static class ControlExtension
    {
        public static bool IsParentVisible (Control controlToSearch)
        {
            Control control = controlToSearch;
            bool isParentVisible = control.Visible;

            bool isVisibleParentFound = false;
            // Each step overwrites the result, so when no tab control is found the answer is the
            // topmost ancestor's Visible value, and a control with no parent returns its own.
            while (control.Parent != null && !isVisibleParentFound)
            {
                isParentVisible = control.Parent.Visible;
                string parentType = control.Parent.GetType ().FullName;
                if (parentType != null && parentType == "DevExpress.XtraTab.XtraTabControl")
                {
                    XtraTabControl xtraTabControl = control.Parent as XtraTabControl;
                    isParentVisible = (xtraTabControl.SelectedTabPage == control);
                    isVisibleParentFound = true;
                }
                control = control.Parent;
            }
            return isParentVisible;
        }
    }
}
