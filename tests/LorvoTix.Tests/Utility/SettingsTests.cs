/*
 * Saves DevExpress grid and splitter layouts through persistence objects and calls
 * SettingsPersistenceRepository.Save. It then builds new persistence objects over fresh controls
 * to read the values back. The grid file lands in the TempFolder created for each test and deleted
 * in Dispose.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LorvoTix.Utility.Settings;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	public class SettingsTests : System.IDisposable
		{
		private readonly TempFolder folder = new TempFolder();

		public void Dispose()
			{
			folder.Dispose();
			}

		private static GridView NewGridView()
			{
			GridView view = new GridView();
			view.Columns.AddRange(new[]
				{
				new GridColumn { Name = "colDate", VisibleIndex = 0 },
				new GridColumn { Name = "colBuyIn", VisibleIndex = 1 },
				new GridColumn { Name = "colWon", VisibleIndex = 2 }
				});
			return view;
			}

		[Fact]
		public void GridLayoutIsSavedWithEveryRegisteredSettingAndReloaded()
			{
			string file = Path.Combine(folder.Path, "grid.xml");
			GridView view = NewGridView();
			// The test keeps no reference to this object, yet Save still writes this view's
			// layout.
			new DevXPressGridViewSettingsPersistence(view, file);
			view.Columns[0].VisibleIndex = 2;
			view.Columns[2].VisibleIndex = 0;
			view.Columns[1].Width = 140;
			view.Columns[1].SortOrder = ColumnSortOrder.Descending;
			view.Columns[2].Visible = false;

			SettingsPersistenceRepository.Save();

			GridView reloaded = NewGridView();
			new DevXPressGridViewSettingsPersistence(reloaded, file).Reload();
			Assert.Equal(new[] { 2, 1, 0 }, reloaded.Columns.Select(c => c.VisibleIndex));
			// Untouched columns keep the width of 75 that a new view has, and only colBuyIn was
			// changed to 140.
			Assert.Equal(new[] { 75, 140, 75 }, reloaded.Columns.Select(c => c.Width));
			Assert.Equal(new[] { true, true, false }, reloaded.Columns.Select(c => c.Visible));
			Assert.Equal(ColumnSortOrder.Descending, reloaded.Columns[1].SortOrder);
			}

		[Fact]
		public void SplitterPositionIsSavedOnSavingAndAppliedOnChange()
			{
			using (SplitContainerControl control = new SplitContainerControl { Size = new Size(400, 200) })
				{
				// The name SplitterTest is what lets the second object find the saved value, and
				// 120 is the default.
				DevXPressSplitContainerControlSettingsPersistence settings = new DevXPressSplitContainerControlSettingsPersistence("SplitterTest", control, 120);
				// 0, the stored default, stands for a position never saved
				settings.SplitterPosition = 0;
				// Setting 0 reads back as the default 120.
				Assert.Equal(120, settings.SplitterPosition);

				settings.SplitterPosition = 90;
				Assert.Equal(90, control.SplitterPosition);

				// Save records the position the control has now, 150, rather than the 90 set
				// earlier through the settings object.
				control.SplitterPosition = 150;
				SettingsPersistenceRepository.Save();
				DevXPressSplitContainerControlSettingsPersistence reloaded = new DevXPressSplitContainerControlSettingsPersistence("SplitterTest", new SplitContainerControl { Size = new Size(400, 200) }, 120);
				Assert.Equal(150, reloaded.SplitterPosition);
				}
			}
		}
	}
