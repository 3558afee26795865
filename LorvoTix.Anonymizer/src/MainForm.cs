/*
 * Hosts the main window. It creates the model, the view model that does the work, and the progress
 * form, then binds the four edit boxes to the model's settings when the form loads. The folder
 * dialogs write the chosen paths into the model, Start hands control to the view model, and
 * closing the form saves the settings. While a run is active the form stays disabled: the view
 * model's start and stop events switch it off and back on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LorvoTix.Anonymizer.Properties;
using LorvoTix.Anonymizer.View;

namespace LorvoTix.Anonymizer
	{
	public partial class MainForm : XtraForm
		{
		#region Constructors

		public MainForm()
			{
			InitializeComponent();

			// create model, viewmodel and progress form
			Model = new Model();
			ViewModel = new ViewModel(Model);
			// The progress form is created once and reused for every run. On start it is centred
			// over this form: with Left 100, Width 432 and a progress form 200 wide, x = 100 + 216
			// − 100 = 216.
			ProgressForm = new ProgressForm(ViewModel);

			// wire events
			ViewModel.ProcessStarted += delegate
				{
				// disable form
				Enabled = false;

				// position progress form
				ProgressForm.Location =
					new System.Drawing.Point(
						Left + (Width / 2 - ProgressForm.Width / 2),
						Top + (Height / 2 - ProgressForm.Height / 2));

				// start progress
				ProgressForm.Show(this);
				};

			ViewModel.ProcessStopped += delegate
				{
				// ProcessStopped is raised on the enumerator's worker thread, so BeginInvoke
				// queues Reenable onto the UI thread instead of setting Enabled from there.
				BeginInvoke(new Func(Reenable));
				};
			}

		private delegate void Func();

		#endregion


		#region Properties

		private ProgressForm ProgressForm { get; set; }

		private Model Model { get; set; }

		private ViewModel ViewModel { get; set; }

		#endregion


		#region Events

		/// <summary>
		/// Settings are reloaded before the bindings exist, so each box starts with the loaded
		/// value. OnPropertyChanged then writes every edit straight back to the model.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
			{
			// Load settings
			Model.Reload();

			// create databindings
			buttonEditSourceFolder.DataBindings.Add(
				new Binding(
					"Text",
					Model,
					"SourceFolder",
					true,
					DataSourceUpdateMode.OnPropertyChanged));

			buttonEditDestFolder.DataBindings.Add(
				new Binding(
					"Text",
					Model,
					"DestFolder",
					true,
					DataSourceUpdateMode.OnPropertyChanged));

			textEditOldHero.DataBindings.Add(
				new Binding(
					"Text",
					Model,
					"OldHeroName",
					true,
					DataSourceUpdateMode.OnPropertyChanged));

			textEditNewHero.DataBindings.Add(
				new Binding(
					"Text",
					Model,
					"NewHeroName",
					true,
					DataSourceUpdateMode.OnPropertyChanged));
			}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			// save settings
			Model.Save();
			}
		
		/// <summary>
		/// The folder boxes are read-only, so this dialog and its destination twin are the only way
		/// to change the paths. Cancelling a dialog leaves the model unchanged.
		/// </summary>
		private void ButtonEditSourceFolderButtonClick(object sender, ButtonPressedEventArgs e)
			{
			using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
				{
				// configure dialog
				folderDialog.SelectedPath = Model.SourceFolder;
				folderDialog.Description = Resources.SelectSourceFolderDesc;

				// show dialog and check if ok
				if (DialogResult.OK == folderDialog.ShowDialog())
					{
					Model.SourceFolder = folderDialog.SelectedPath;
					}
				}
			}

		private void ButtonEditDestFolderButtonClick(object sender, ButtonPressedEventArgs e)
			{
			using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
				{
				// configure dialog
				folderDialog.SelectedPath = Model.DestFolder;
				folderDialog.Description = Resources.SelectDestFolderDesc;

				// show dialog and check if ok
				if (DialogResult.OK == folderDialog.ShowDialog())
					{
					Model.DestFolder = folderDialog.SelectedPath;
					}
				}
			}

		private void OnExitButtonClicked(object sender, EventArgs e)
			{
			// close form
			Close();
			}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "But I want this!")]
		private void SimpleButtonStartClick(object sender, EventArgs e)
			{
			try
				{
				// If the settings are invalid, this throws an InvalidOperationException whose
				// message lists each problem on its own line. In that case nothing starts and the
				// form stays enabled.
				ViewModel.UserWantsToStart();
				}
			catch (Exception exc)
				{
				XtraMessageBox.Show(this, "Error starting the process: " + exc.Message);
				}
			}

		#endregion

		/// <summary>
		/// Reenables the form.
		/// </summary>
		private void Reenable()
			{
			Enabled = true;
			}
		}
	}
