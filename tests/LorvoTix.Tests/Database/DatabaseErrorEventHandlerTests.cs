/*
 * Checks how DatabaseErrorEventHandler reacts to repository failures. Each failed read makes it
 * ask a Yes/No question through a scripted IMessageBox. Yes opens the database dialog, and it
 * keeps asking until a working database file is chosen. No silences it until Reset. Reads fail
 * because the setting points at a text file, and Dispose clears the setting for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorvoTix.Elephant.Database;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.NHibernate.View;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using LorvoTix.Utility.View;
using Xunit;

namespace LorvoTix.Tests.Database
{
	public class DatabaseErrorEventHandlerTests : IDisposable
	{
		private readonly TempFolder folder = new TempFolder();

		public void Dispose()
		{
			DatabaseSettings.Default.DatabaseFile = string.Empty;
			folder.Dispose();
		}

		/// <summary>
		/// Answers as the user would, in order, and counts the questions.
		/// </summary>
		private class AnsweringMessageBox : IMessageBox
		{
			/// <summary>
			/// Each question dequeues one answer; Dequeue on an empty queue throws
			/// InvalidOperationException.
			/// </summary>
			public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

			public int Questions;

			public MessageBoxButtons MessageBoxButtons { get; set; }

			public MessageBoxIcon MessageBoxIcon { get; set; }

			public DialogResult Show(IWin32Window parentWindow, string message, string caption)
			{
				// Every question must offer exactly Yes and No buttons.
				Assert.Equal(MessageBoxButtons.YesNo, MessageBoxButtons);
				Questions++;
				return Answers.Dequeue();
			}
		}

		private static void FailToRead()
		{
			// Any exception type counts; only the failed read matters here.
			Assert.ThrowsAny<Exception>(() => new TourneyRepository(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance).RetrieveTourneys(false));
		}

		[Fact]
		public void AnErrorAsksYesOpensTheDialogUntilItWorksNoSilencesUntilReset()
		{
			string broken = Path.Combine(folder.Path, "Broken.db");
			File.WriteAllText(broken, "this is not a database, it is a text file of some length");
			DatabaseSettings.Default.DatabaseFile = broken;
			AnsweringMessageBox messageBox = new AnsweringMessageBox();
			using (Form mainWindow = new Form())
			using (DatabaseManagementDialog dialog = new DatabaseManagementDialog(mainWindow))
			using (DatabaseErrorEventHandler handler = new DatabaseErrorEventHandler(mainWindow, dialog) { MessageBoxProvider = messageBox })
			{
				mainWindow.Show();

				// Yes, then cancel the dialog: the next error asks again
				messageBox.Answers.Enqueue(DialogResult.Yes);
				// Registered before the read, because the question and then the dialog come from
				// within that failing call.
				Ui.WhenShown<DatabaseManagementDialog>(shown => Ui.Click(shown, "simpleButtonCancel"));
				FailToRead();
				Assert.Equal(1, messageBox.Questions);

				// Yes, then a new database file that works: no more questions
				string created = Path.Combine(folder.Path, "New.db");
				messageBox.Answers.Enqueue(DialogResult.Yes);
				Ui.WhenShown<DatabaseManagementDialog>(shown =>
					{
						shown.Controls.Find("textEditFile", true).Single().Text = created;
						Ui.Click(shown, "simpleButtonOk");
					});
				// Points back at the broken file so this read fails; the dialog then replaces the
				// setting with created.
				DatabaseSettings.Default.DatabaseFile = broken;
				FailToRead();
				Assert.Equal(2, messageBox.Questions);
				Assert.Equal(created, DatabaseSettings.Default.DatabaseFile);
				// Once a dialog has succeeded, a later failure asks nothing, even on the broken
				// file.
				DatabaseSettings.Default.DatabaseFile = broken;
				FailToRead();
				Assert.Equal(2, messageBox.Questions);

				// after Reset it asks again; No silences it
				handler.Reset();
				messageBox.Answers.Enqueue(DialogResult.No);
				FailToRead();
				FailToRead();
				Assert.Equal(3, messageBox.Questions);
			}
		}
	}
}
