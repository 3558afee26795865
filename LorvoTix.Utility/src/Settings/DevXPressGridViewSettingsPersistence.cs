/*
 * Saves and restores a DevExpress grid view's layout as an XML file. The constructor registers the
 * instance with SettingsPersistenceRepository, so the repository's Save also writes this grid.
 * Failures while saving or reloading are logged with log4net and are not rethrown, so a bad layout
 * file never stops the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using System.IO;

namespace LorvoTix.Utility.Settings
{
	public class DevXPressGridViewSettingsPersistence : ISettingsPersistence
	{
		private GridView GridView { get; set; }

		private OptionsLayoutGrid OptionsLayoutGrid { get; set; }

		private string FileName { get; set; }

		public DevXPressGridViewSettingsPersistence (GridView gridView, string fileName)
		{
			if (gridView == null)
			{
				throw new ArgumentNullException("gridView");
			}

			if (String.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			GridView = gridView;
			FileName = fileName;

			// Only the appearance, data settings and visual options are written and restored.
			// StoreAllOptions is turned off, so other option groups are left out.
			OptionsLayoutGrid = new OptionsLayoutGrid();
			OptionsLayoutGrid.StoreAllOptions = false;
			OptionsLayoutGrid.StoreAppearance = true;
			OptionsLayoutGrid.StoreDataSettings = true;
			OptionsLayoutGrid.StoreVisualOptions = true;

			// Registration is last, so the repository only sees an instance whose fields are
			// already set.
			SettingsPersistenceRepository.Register(this);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "But I need to :)")]
		public void Save()
		{
			try
			{
				GridView.SaveLayoutToXml(FileName, OptionsLayoutGrid);
			}
			catch (Exception ex)
			{
				// The logger is named after the class's namespace.
				ILog log = LogManager.GetLogger(GetType().Namespace);
				string message = String.Format(CultureInfo.CurrentCulture, "Error writing the configuration for DevXPress GridView to file '{0}'", FileName);
				log.Error(message, ex);
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "But I need to :)")]
		public void Reload()
		{
			try
			{
				// With no file yet, as on a first run, the grid keeps its current layout.
				if (File.Exists(FileName))
				{
					GridView.RestoreLayoutFromXml(FileName, OptionsLayoutGrid);
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(GetType().Namespace);
				string message = String.Format(CultureInfo.CurrentCulture, "Error reading the configuration for DevXPress GridView from file '{0}'", FileName);
				log.Error(message, ex);
			}
		}
	}
}
