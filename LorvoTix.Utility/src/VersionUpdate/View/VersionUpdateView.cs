using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorvoTix.Utility.Rss;

namespace LorvoTix.Utility.VersionUpdate.View
{
	/// <summary>
	/// View for prompting the user for installing a version update
	/// </summary>
	public partial class VersionUpdateView : XtraForm, IVersionUpdateView
	{
		/// <summary>Initializes a new instance of the VersionUpdateView class.</summary>
		/// <param name="parentForm">The parent form to use in Invoke calls</param>
		public VersionUpdateView(Form parentForm)
		{
			// Stored before InitializeComponent. Null means the dialog is shown without an owner
			// and without marshalling.
			this.ParentToUseInShow = parentForm;

			this.InitializeComponent();
		}

		/// <summary>
		/// Indicates if the user wants to ignore this version
		/// </summary>
		public bool IgnoreVersion { get; private set; }

		private Form ParentToUseInShow { get; set; }
		private RssEntry RssEntry { get; set; }

		/// <summary>
		/// Displays the View
		/// </summary>
		/// <param name="latestVersionInfo"></param>
		public void ShowViewModal(RssEntry latestVersionInfo)
		{
			this.RssEntry = latestVersionInfo;
			this.textEditVersionNumber.Text = latestVersionInfo.Title;
			// CRLF is folded to LF first so descriptions with either line ending split into lines.
			this.memoEdit.Lines = latestVersionInfo.Description.Replace(Environment.NewLine, "\n").Split('\n');

			// When called from a background check, the dialog is shown on the parent's UI thread,
			// and Invoke waits until it closes.
			if (this.ParentToUseInShow != null && this.ParentToUseInShow.InvokeRequired)
			{
				this.ParentToUseInShow.Invoke(new Action(this.ShowMe));
				return;
			}

			ShowMe();
		}

		private void ShowMe()
		{
			this.ShowDialog(this.ParentToUseInShow);
		}

		/// <summary>
		/// Closes without setting IgnoreVersion, so the release is offered again next time.
		/// </summary>
		private void OnSimpleButtonRemindMeLaterClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnSimpleButtonSkipThisUpdateClick(object sender, EventArgs e)
		{
			this.IgnoreVersion = true;
			this.Close();
		}

		private void OnSimpleButtonDownloadClick(object sender, EventArgs e)
		{
			Uri link;
			// Only absolute http or https links are opened; any other link just closes the dialog.
			if (Uri.TryCreate(this.RssEntry.Link, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
			{
				Process.Start(link.AbsoluteUri);
			}
			this.Close();
		}
	}
}
