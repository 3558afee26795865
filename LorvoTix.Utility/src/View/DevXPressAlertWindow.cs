/*
 * Shows a DevExpress alert window built from the notification options, after moving onto the
 * thread that owns the main form. Closing the alert raises the closed notification with the same
 * options. When the options carry a click URL, clicking the alert opens that URL; otherwise the
 * alert is made to look unclickable. Any exception while building or showing the alert is logged
 * through log4net and not rethrown.
 */
namespace LorvoTix.Utility.View
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.XtraBars.Alerter;
    using log4net;

    /// <summary>
    /// Responsible for showing <c>AlertWindows</c> based the devxpress <see cref="AlertControl"/>
    /// </summary>
    public static class DevXPressAlertWindow
    {
        /// <summary>
        /// Shows the alert window.
        /// </summary>
        /// <param name="mainWindow">The main window.</param>
        /// <param name="alertArguments">The alert arguments.</param>
        public static void Show(Form mainWindow, ViewHasToDisplayNotificationEventArgs alertArguments)
        {
            if (mainWindow.InvokeRequired)
            {
                // Re-enters this method on the form's UI thread; Invoke blocks the caller until
                // that call finishes.
                mainWindow.Invoke((Action<Form, ViewHasToDisplayNotificationEventArgs>)Show, mainWindow, alertArguments);
                // Without this return, the alert would also be built on the wrong thread after the
                // marshaled call.
                return;
            }

            try
            {
                var control = new AlertControl();
                control.ShowPinButton = false;
                control.AutoFormDelay = 5000;
                // Needed so the size tag wrapped around the caption below is rendered rather than
                // shown as text.
                control.AllowHtmlText = true;
                control.FormClosing += (sender, args) =>
                    {
                        // Passes the original options on, so closed handlers can tell which
                        // notification ended.
                        AlertWindowNotification.TriggerViewNotificationClosed(sender, alertArguments.Options);
                    };

                string alertCaption = string.Format(CultureInfo.CurrentUICulture, "<size=+1>{0}</size>", alertArguments.Options.Caption);

                var alertInfo = new AlertInfo(alertCaption, alertArguments.Options.Message);
                alertInfo.Image = alertArguments.Options.Image;

                // alert url is set click url is active
                if (alertArguments.Options.ClickUrl != null)
                {
                    control.AlertClick += (sender, e) =>
                        {
                            // Hands the absolute URI to the shell, which opens it with the default
                            // handler for its scheme.
                            Process.Start(alertArguments.Options.ClickUrl.AbsoluteUri);
                        };
                }
                else
                {
                    // Using the normal font for hover text means hovering shows no change.
                    control.AppearanceHotTrackedText.Font = control.AppearanceText.Font;

                    // give the user a sign that the alertcontrol is not clickable
                    control.FormLoad += (sender, args) =>
                        {
                            // Resets the cursor on every mouse move over the alert form, so the
                            // pointer never turns into a hand.
                            args.AlertForm.MouseMove += (senderMouse, eventArgsMouse) => (senderMouse as Form).Cursor = Cursors.Default;
                        };
                }

                control.Show(mainWindow, alertInfo);
            }
            catch (Exception ex)
            {
                // when something went wrong => write the exception to an appropriate location
                var log = LogManager.GetLogger(typeof(DevXPressAlertWindow).Namespace);
                // Puts the caption and message on their own lines in the log entry, so the failed
                // alert can be identified.
                var format = string.Format(CultureInfo.CurrentUICulture, "Error displaying AlertControl{0} - Caption: {1}{0} - Message: {2}", Environment.NewLine, alertArguments.Options.Caption, alertArguments.Options.Message);
                log.Error(format, ex);
            }
        }
    }
}
