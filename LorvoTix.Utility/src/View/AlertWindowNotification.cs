namespace LorvoTix.Utility.View
{
    using System;

    /// <summary>
    /// static event provider for triggering alert window notification
    /// </summary>
    /// <example>
    /// <code>
    /// AlertWindowNotification.ViewHasToDisplayNotification += (sender, e) =>
    /// {
    ///     DevXPressAlertWindow.Show(this.MainWindow as Form, e);
    /// };
    /// 
    /// AlertWindowNotification.TriggerViewHasToDisplayNotification(null, options);
    /// 
    /// The code above would trigger the event with the passed options.
    /// The triggered event would open a DevXPress alert window with the passed options which will define the content and behavior
    /// by the <see cref="ViewHasToDisplayNotificationOptions"></see>.
    /// 
    /// </code>
    /// </example>
    public static class AlertWindowNotification
    {
        /// <summary>
        /// Occurs when view has to display notification.
        /// </summary>
        public static event EventHandler<ViewHasToDisplayNotificationEventArgs> ViewHasToDisplayNotification;

        /// <summary>
        /// Occurs when [view notification closed].
        /// </summary>
        public static event EventHandler<ViewNotificationClosedEventArgs> ViewNotificationClosed;

        /// <summary>
        /// Triggers the view has to display notification.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="options">The alert window options.</param>
        public static void TriggerViewHasToDisplayNotification(object sender, ViewHasToDisplayNotificationOptions options)
        {
            // Handlers run synchronously on the caller's thread, in subscription order. With no
            // subscribers nothing happens. Static events keep their subscribers referenced until
            // they unsubscribe.
            if (ViewHasToDisplayNotification != null)
            {
                ViewHasToDisplayNotification(sender, new ViewHasToDisplayNotificationEventArgs(options));
            }
        }

        /// <summary>
        /// Triggers the view notification closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="options">The alert window options.</param>
        public static void TriggerViewNotificationClosed(object sender, ViewHasToDisplayNotificationOptions options)
        {
            if (ViewNotificationClosed != null)
            {
                // The same options object that opened the window is passed back, so handlers can
                // match the close to the notification they showed.
                ViewNotificationClosed(sender, new ViewNotificationClosedEventArgs(options));
            }
        }
    }
}
