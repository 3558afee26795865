using System;
using System.Globalization;
using System.Windows.Forms;

using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.NHibernate.View;
using LorvoTix.Utility.View;

namespace LorvoTix.Elephant.Database
{
    public class DatabaseErrorEventHandler : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseErrorEventHandler"/> class.
        /// </summary>
        /// <param name="mainWindow">Main window.</param>
        /// <param name="databaseManagementDialog">Database management dialog.</param>
        /// <exception cref="ArgumentNullException">Argument is null.</exception>
        public DatabaseErrorEventHandler(Form mainWindow, IDatabaseManagementDialog databaseManagementDialog)
        {
            if (mainWindow == null)
                throw new ArgumentNullException("mainWindow");
            if (databaseManagementDialog == null)
                throw new ArgumentNullException("databaseManagementDialog");

            MessageBoxProvider = new XtraMessageBox();
            MainWindow = mainWindow;
            DatabaseManagementDialog = databaseManagementDialog;
            // Alerts start enabled for each new instance.
            Reset();
            // The handler stays subscribed to the static event until Dispose; without Dispose this
            // instance and its main window stay referenced.
            RepositoryEvents.ErrorOccurred += RepositoryEvents_ErrorOccurred;
        }

        /// <summary>
        /// Gets or sets the message box provider.
        /// </summary>
        /// <value>The message box provider.</value>
        public IMessageBox MessageBoxProvider { get; set; }

        /// <summary>
        /// Gets or sets the database management dialog.
        /// </summary>
        /// <value>The database management dialog.</value>
        IDatabaseManagementDialog DatabaseManagementDialog { get; set; }

        /// <summary>
        /// Gets or sets the main window.
        /// </summary>
        /// <value>The main window.</value>
        Form MainWindow { get; set; }

        /// <summary>
        /// Gets or sets the show message.
        /// </summary>
        /// <value>The show message.</value>
        bool ShowMessage { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            ShowMessage = true;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            RepositoryEvents.ErrorOccurred -= RepositoryEvents_ErrorOccurred;
        }

        #endregion IDisposable Members

        void RepositoryEvents_ErrorOccurred(object sender, RepositoryErrorEventArgs e)
        {
            // The lock is re-entered on the UI thread when a marshalled call runs; a handler
            // thread only holds it long enough to queue the call, so the dialog runs without
            // blocking other threads.
            lock (this)
            {
                if (ShowMessage)
                {
                    // Errors raised on a background thread are re-dispatched asynchronously to the
                    // main window, where ShowMessage is checked again, so the dialog is only ever
                    // shown on the UI thread.
                    if (MainWindow.InvokeRequired)
                        MainWindow.BeginInvoke(new EventHandler<RepositoryErrorEventArgs>(RepositoryEvents_ErrorOccurred),
                                               new object[] { sender, e });
                    else
                    {
                        // A null Error still produces a message, using the localized unknown-error
                        // text.
                        string errorMessage = string.Format(CultureInfo.CurrentUICulture, Properties.LocalizedMessages.DatabaseErrorMessage,
                            e.Error != null ? e.Error.Message : Properties.LocalizedMessages.DatabaseErrorUnknown);
                        string caption = Properties.LocalizedMessages.DatabaseErrorTitle;
                        MessageBoxProvider.MessageBoxButtons = MessageBoxButtons.YesNo;
                        MessageBoxProvider.MessageBoxIcon = MessageBoxIcon.Error;
                        // Off while the dialog is open, so errors queued meanwhile and handled by
                        // its message loop open no second dialog; the answer sets it again.
                        ShowMessage = false;
                        DialogResult response = MessageBoxProvider.Show(MainWindow, errorMessage, caption);
                        // Yes keeps alerts on unless the management dialog reports success; for
                        // example, a failed or cancelled management dialog leaves ShowMessage true
                        // so the next error alerts again.
                        if (response == DialogResult.Yes)
                            ShowMessage = !DatabaseManagementDialog.ShowDatabaseManagement();
                        else
                        {
                            // No silences every later alert until Reset is called.
                            ShowMessage = false;
                        }
                    }
                }
            }
        }
    }
}
