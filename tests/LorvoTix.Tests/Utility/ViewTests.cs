using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using LorvoTix.Utility.View;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	/// <summary>
	/// Alerts and message boxes over a main window.
	/// </summary>
	public class ViewTests
		{
		private static void Click(Control control)
			{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			}

		[Fact]
		public void AnAlertAppearsOverTheMainWindowClosesByItselfAndItsClickOpensTheLink()
			{
			using (Form mainWindow = new Form { Size = new Size(600, 400) })
				{
				mainWindow.Show();
				ViewHasToDisplayNotificationOptions closed = null;
				EventHandler<ViewHasToDisplayNotificationEventArgs> show = (sender, e) => DevXPressAlertWindow.Show(mainWindow, e);
				EventHandler<ViewNotificationClosedEventArgs> close = (sender, e) => closed = e.Options;
				AlertWindowNotification.ViewHasToDisplayNotification += show;
				AlertWindowNotification.ViewNotificationClosed += close;
				try
					{
					ViewHasToDisplayNotificationOptions options = new ViewHasToDisplayNotificationOptions { Caption = "Chart exported", Message = "The chart was saved." };
					AlertWindowNotification.TriggerViewHasToDisplayNotification(this, options);

					AlertForm alert = Application.OpenForms.OfType<AlertForm>().Last();
					Assert.True(alert.Visible);
					Assert.True(mainWindow.Bounds.Contains(alert.Bounds));
					Ui.PumpUntil(() => alert.IsDisposed);
					Assert.Same(options, closed);

					options.ClickUrl = new Uri("http://127.0.0.1/chart.png");
					AlertWindowNotification.TriggerViewHasToDisplayNotification(this, options);
					alert = Application.OpenForms.OfType<AlertForm>().Last();
					// Opening the link hands it to the desktop; where none can open it, Process.Start
					// says so, called from the alert's click handler.
					Exception opened = Record.Exception(() => Click(alert));
					if (null != opened)
						{
						Assert.IsType<Win32Exception>(opened.InnerException);
						Assert.Contains("DevXPressAlertWindow", opened.InnerException.StackTrace);
						}
					alert.Close();
					}
				finally
					{
					AlertWindowNotification.ViewHasToDisplayNotification -= show;
					AlertWindowNotification.ViewNotificationClosed -= close;
					}
				}
			}

		[Fact]
		public void MessageBoxesShowOverAWindowAndReturnTheAnswer()
			{
			using (Form mainWindow = new Form())
				{
				mainWindow.Show();
				string shownText = null;
				Ui.WhenShown<Form>(box =>
					{
					shownText = box.Text;
					box.DialogResult = DialogResult.Retry;
					});
				DevXpressMessageBox devXpressMessageBox = new DevXpressMessageBox { MessageBoxButtons = MessageBoxButtons.RetryCancel };

				Assert.Equal(DialogResult.Retry, devXpressMessageBox.Show(mainWindow, "Database locked", "Import"));
				Assert.Equal("Import", shownText);
				Assert.Equal(DialogResult.None, devXpressMessageBox.ShowError(null, "Database locked", "Import"));
				Assert.Equal(MessageBoxIcon.Error, devXpressMessageBox.MessageBoxIcon);

				Ui.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
				Assert.Equal(DialogResult.OK, new XtraMessageBox().Show(mainWindow, "Saved", "Export"));
				}
			}
		}
	}
