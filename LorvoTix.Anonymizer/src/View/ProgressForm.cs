/*
 * Shows the progress of a run that ViewModel drives. The constructor subscribes to three ViewModel
 * events and moves each handler onto the UI thread. File progress and completion are posted with
 * BeginInvoke, so the raising thread continues at once. Errors use Invoke, so the raising thread
 * waits until the error message is dismissed. The Cancel button stays disabled from the click
 * until Finish re-enables it.
 */
#region

using System;
using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors;
using LorvoTix.Anonymizer.Properties;

#endregion

namespace LorvoTix.Anonymizer.View
{
    public partial class ProgressForm
    {
        #region Constructors and Destructors

        public ProgressForm(ViewModel viewModel)
        {
            this.InitializeComponent();
            this.ViewModel = viewModel;
            // BeginInvoke needs the form's window handle to exist, otherwise it throws
            // InvalidOperationException.
            this.ViewModel.ProcessStopped +=
                (sender, e) => this.BeginInvoke(new EventHandler<ProgressStatsEventArgs>(this.Finish), sender, e);
            this.ViewModel.ProgressFileDone +=
                (sender, e) => this.BeginInvoke(new EventHandler<ProgressStatsEventArgs>(this.Update), sender, e);
            // Invoke blocks the raising thread until OnError returns, i.e. until the user closes
            // the message box.
            this.ViewModel.ProcessError +=
                (sender, e) => this.Invoke(new EventHandler<ProgressStatsEventArgs>(this.OnError), sender, e);
        }

        #endregion

        #region Methods

        private void OnSimpleButtonCancelClick(object sender, EventArgs e)
        {
            // Keeps repeated clicks from queueing more cancellation requests while one is pending.
            this.simpleButtonCancel.Enabled = false;
            // Waits for the worker on a pool thread, so the UI thread stays free to show an error
            // that the worker raises meanwhile and waits on.
            ThreadPool.QueueUserWorkItem(state => this.ViewModel.UserWantsToCancel());
        }

        private void Update(object sender, ProgressStatsEventArgs e)
        {
            this.textEditFolder.Text = e.CurrentFolder;
            this.textEditProcessed.Text = e.FilesProcessed.ToString(CultureInfo.CurrentUICulture);
        }

        private void Finish(object sender, ProgressStatsEventArgs e)
        {
            TimeSpan elapsed = DateTime.Now - e.StartTime;
            // Example: 500 files in 20 seconds gives 25, shown as "25.00". A zero elapsed time
            // yields infinity or NaN rather than an exception.
            double filesPerSecond = e.FilesProcessed / elapsed.TotalSeconds;
            string message = string.Format(
                CultureInfo.CurrentCulture,
                Resources.FinishMessage,
                e.FilesProcessed,
                (DateTime.MinValue + elapsed).ToLongTimeString(),
                filesPerSecond.ToString("F2", CultureInfo.CurrentCulture));
            XtraMessageBox.Show(this, message);
            // Hidden, not closed: the main window shows this same form again for the next run.
            this.simpleButtonCancel.Enabled = true;
            this.Hide();
        }

        private void OnError(object sender, ProgressStatsEventArgs e)
        {
            // Error must be set before ProcessError is raised; a null Error throws here.
            string message = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInProcess, e.Error.Message);
            XtraMessageBox.Show(this, message);
        }

        #endregion
    }
}
