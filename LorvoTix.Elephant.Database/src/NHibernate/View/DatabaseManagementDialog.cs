using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorvoTix.Elephant.NHibernate.View
{
	/// <summary>
	/// Shows the database file and lets the user choose another or create a new one; OK keeps a file
	/// only once it opens as a database.
	/// </summary>
	public class DatabaseManagementDialog : XtraForm, IDatabaseManagementDialog
	{
		private readonly TextEdit textEditFile;
		private readonly LabelControl labelControlResult;

		public DatabaseManagementDialog(Form owner)
		{
			Owner = owner;
			Text = "Database";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 130);

			Controls.Add(new LabelControl { Text = "Database file:", Location = new Point(12, 15) });
			textEditFile = new TextEdit { Name = "textEditFile", Location = new Point(100, 12), Size = new Size(268, 20) };
			textEditFile.Properties.ReadOnly = true;
			Controls.Add(textEditFile);
			SimpleButton choose = new SimpleButton { Name = "simpleButtonChoose", Text = "Choose...", Location = new Point(374, 10), Size = new Size(75, 23) };
			choose.Click += OnChooseClick;
			Controls.Add(choose);
			labelControlResult = new LabelControl { Name = "labelControlResult", AutoSize = false, Location = new Point(12, 45), Size = new Size(437, 40), ForeColor = Color.DarkRed };
			Controls.Add(labelControlResult);
			SimpleButton ok = new SimpleButton { Name = "simpleButtonOk", Text = "OK", Location = new Point(293, 95), Size = new Size(75, 23) };
			ok.Click += OnOkClick;
			Controls.Add(ok);
			SimpleButton cancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Cancel", Location = new Point(374, 95), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public bool ShowDatabaseManagement()
		{
			textEditFile.Text = DatabaseSettings.Default.DatabaseFileInUse;
			labelControlResult.Text = string.Empty;
			return ShowDialog(Owner) == DialogResult.OK;
		}

		/// <summary>
		/// Picks an existing file, or names a new one.
		/// </summary>
		private void OnChooseClick(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { FileName = textEditFile.Text, OverwritePrompt = false, Filter = "Database (*.db)|*.db|All files (*.*)|*.*" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					textEditFile.Text = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// Keeps the file when it opens as a database; otherwise tells why and stays open.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			try
			{
				DatabaseSession.Check(textEditFile.Text);
			}
			catch (Exception error)
			{
				labelControlResult.Text = "The file cannot be used as a database: " + error.Message;
				return;
			}

			DatabaseSettings.Default.DatabaseFile = textEditFile.Text;
			DatabaseSettings.Default.Save();
			DialogResult = DialogResult.OK;
		}
	}
}
