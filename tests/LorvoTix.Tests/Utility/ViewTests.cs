/*
 * Shows a DevExpress alert and message boxes over a visible main window and inspects what appears.
 * The alert test subscribes to the static notification event, raises it, and finds the newest
 * alert form among the open forms. The message box test answers the dialog through Ui.WhenShown
 * and checks the returned DialogResult.
 */
using System;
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
		[Fact]
		public void AnAlertOverTheMainWindowShowsTheNotificationsCaptionAndMessage()
			{
			using (Form mainWindow = new Form())
				{
				mainWindow.Show();
				// The event is static, so this handler would outlive the test unless it is
				// removed.
				EventHandler<ViewHasToDisplayNotificationEventArgs> show = (sender, e) => DevXPressAlertWindow.Show(mainWindow, e);
				AlertWindowNotification.ViewHasToDisplayNotification += show;
				try
					{
					AlertWindowNotification.TriggerViewHasToDisplayNotification(this, new ViewHasToDisplayNotificationOptions { Caption = "Chart exported", Message = "The chart was saved." });

					// Last picks the alert just raised if earlier ones are still open.
					AlertForm alert = Application.OpenForms.OfType<AlertForm>().Last();
					Assert.True(alert.Visible);
					// The alert's content sits in a non-public field, so it is read by reflection.
					AlertInfo shown = (AlertInfo)typeof(AlertForm).GetField("info", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(alert);
					// Contains rather than Equal, since the shown caption may hold more than the
					// given text.
					Assert.Contains("Chart exported", shown.Caption);
					Assert.Equal("The chart was saved.", shown.Text);
					alert.Close();
					}
				finally
					{
					// Removed in finally so a failed assertion still unsubscribes.
					AlertWindowNotification.ViewHasToDisplayNotification -= show;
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
				// Setting DialogResult on the shown box closes the modal and becomes Show's return
				// value.
				Ui.WhenShown<Form>(box =>
					{
					shownText = box.Text;
					box.DialogResult = DialogResult.Retry;
					});
				DevXpressMessageBox devXpressMessageBox = new DevXpressMessageBox { MessageBoxButtons = MessageBoxButtons.RetryCancel };

				Assert.Equal(DialogResult.Retry, devXpressMessageBox.Show(mainWindow, "Database locked", "Import"));
				Assert.Equal("Import", shownText);
				// With no owner this call returns None.
				Assert.Equal(DialogResult.None, devXpressMessageBox.ShowError(null, "Database locked", "Import"));
				// ShowError leaves the Error icon set on the instance afterwards.
				Assert.Equal(MessageBoxIcon.Error, devXpressMessageBox.MessageBoxIcon);
				}
			}
		}
	}
