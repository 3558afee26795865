// Stand-in for DevExpress XtraGrid (commercial, not served): a grid control that shows the rows of
// a data source through a grid view on a read-only DataGridView, with formats, a row filter, cell
// styles and footer summaries; the view's column layout is saved to and restored from an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Utils
	{
	public enum FormatType
		{
		None,
		Numeric,
		DateTime,
		Custom
		}

	public enum HorzAlignment
		{
		Default,
		Near,
		Center,
		Far
		}

	/// <summary>
	/// The mouse event data that a grid view passes with its <see cref="GridView.DoubleClick"/>.
	/// </summary>
	public class DXMouseEventArgs : MouseEventArgs
		{
		public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
			: base(buttons, clicks, x, y, delta)
			{
			}
		}

	/// <summary>
	/// How the values of a column are turned into text.
	/// </summary>
	public class FormatInfo
		{
		public FormatType FormatType { get; set; }

		/// <summary>
		/// A composite format ("{0:0.00}") or a plain one ("yyyy-MM"); for
		/// <see cref="FormatType.Custom"/> a composite format given to <see cref="Format"/>.
		/// </summary>
		public string FormatString { get; set; }

		public IFormatProvider Format { get; set; }

		internal string GetDisplayText(object value)
			{
			switch (FormatType)
				{
				case FormatType.Numeric:
				case FormatType.DateTime:
					if (null != FormatString && FormatString.Contains("{0"))
						return string.Format(CultureInfo.CurrentCulture, FormatString, value);
					IFormattable formattable = value as IFormattable;
					return null == formattable ? value?.ToString() : formattable.ToString(FormatString, CultureInfo.CurrentCulture);
				case FormatType.Custom:
					return string.Format(Format, FormatString, value);
				default:
					return value?.ToString();
				}
			}
		}

	/// <summary>
	/// The horizontal alignment of a text.
	/// </summary>
	public class TextOptions
		{
		public HorzAlignment HAlignment { get; set; }
		}

	/// <summary>
	/// An <see cref="AppearanceObject"/> that also aligns its text.
	/// </summary>
	public class AppearanceObjectEx : AppearanceObject
		{
		public TextOptions TextOptions { get; } = new TextOptions();
		}
	}

namespace DevExpress.Data
	{
	public enum ColumnSortOrder
		{
		None,
		Ascending,
		Descending
		}

	public enum SummaryItemType
		{
		Sum,
		Custom,
		None
		}

	public enum CustomSummaryProcess
		{
		Start,
		Calculate,
		Finalize
		}

	/// <summary>
	/// One step of a custom summary: <see cref="CustomSummaryProcess.Start"/>, then
	/// <see cref="CustomSummaryProcess.Calculate"/> for each shown row, then
	/// <see cref="CustomSummaryProcess.Finalize"/>; <see cref="TotalValue"/> is kept from step to step
	/// and becomes the summary's value.
	/// </summary>
	public class CustomSummaryEventArgs : EventArgs
		{
		internal CustomSummaryEventArgs(GridColumnSummaryItem item)
			{
			Item = item;
			RowHandle = -1;
			}

		public GridColumnSummaryItem Item { get; private set; }

		public CustomSummaryProcess SummaryProcess { get; internal set; }

		/// <summary>
		/// The column's value in the row being calculated; null at the start and the end.
		/// </summary>
		public object FieldValue { get; internal set; }

		public int RowHandle { get; internal set; }

		public object TotalValue { get; set; }
		}
	}

namespace DevExpress.XtraEditors
	{
	public enum NavigatorButtonsTextLocation
		{
		None,
		Begin,
		Center,
		End
		}

	/// <summary>
	/// The settings of a grid's record navigator, which is not shown.
	/// </summary>
	public class ControlNavigator
		{
		public string AccessibleDescription { get; set; }

		public string AccessibleName { get; set; }

		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

		public AnchorStyles Anchor { get; set; }

		public Image BackgroundImage { get; set; }

		public ImageLayout BackgroundImageLayout { get; set; }

		public ImeMode ImeMode { get; set; }

		public NavigatorButtonsTextLocation TextLocation { get; set; }

		public string ToolTip { get; set; }

		public ToolTipIconType ToolTipIconType { get; set; }

		public string ToolTipTitle { get; set; }
		}
	}

namespace DevExpress.XtraGrid
	{
	/// <summary>
	/// Shows the rows of <see cref="DataSource"/> as its <see cref="MainView"/> lays them out: a
	/// read-only table whose columns the user may resize, reorder and sort, and, when the view's
	/// options ask for it, a footer with each column's summary under the column.
	/// </summary>
	public class GridControl : Control, ISupportInitialize
		{
		private readonly DataGridView grid;
		private readonly Control footer;
		private BaseView mainView;
		private object dataSource;

		/// <summary>
		/// Set while the table is rebuilt, so its own column changes are not taken for the user's.
		/// </summary>
		private bool showing;

		public GridControl()
			{
			ViewCollection = new BaseViewCollection();
			EmbeddedNavigator = new ControlNavigator();
			grid = new DataGridView
				{
				Dock = DockStyle.Fill,
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToOrderColumns = true,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				BackgroundColor = SystemColors.Window
				};
			grid.CellFormatting += OnCellFormatting;
			grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
			grid.ColumnWidthChanged += OnColumnWidthChanged;
			grid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
			grid.Scroll += (sender, e) => footer.Invalidate();
			grid.MouseDoubleClick += (sender, e) => View?.OnDoubleClick(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
			footer = new Control { Dock = DockStyle.Bottom, Visible = false };
			footer.Paint += OnFooterPaint;
			Controls.Add(grid);
			Controls.Add(footer);
			}

		/// <summary>
		/// The view that lays out the rows; setting it links the view to this control.
		/// </summary>
		public BaseView MainView
			{
			get { return mainView; }
			set
				{
				mainView = value;
				if (null != value && this != value.GridControl)
					value.GridControl = this;
				View?.RefreshData();
				}
			}

		public BaseViewCollection ViewCollection { get; private set; }

		public ControlNavigator EmbeddedNavigator { get; private set; }

		/// <summary>
		/// An <see cref="IEnumerable"/> of row objects, shown as soon as it is set.
		/// </summary>
		public object DataSource
			{
			get { return dataSource; }
			set
				{
				dataSource = value;
				RefreshDataSource();
				}
			}

		private GridView View
			{
			get { return mainView as GridView; }
			}

		/// <summary>
		/// Reads the current <see cref="DataSource"/> again.
		/// </summary>
		public void RefreshDataSource()
			{
			View?.RefreshData();
			}

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		/// <summary>
		/// Rebuilds the table and the footer from the view's shown columns and rows.
		/// </summary>
		internal void ShowView(GridView view)
			{
			if (view != mainView)
				return;

			showing = true;
			grid.Rows.Clear();
			grid.Columns.Clear();
			grid.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			grid.AlternatingRowsDefaultCellStyle.BackColor = view.OptionsView.EnableAppearanceEvenRow ? view.Appearance.EvenRow.BackColor : Color.Empty;
			foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
				{
				DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn
					{
					HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption,
					ToolTipText = column.ToolTip,
					Width = column.Width,
					FillWeight = column.Width,
					SortMode = DataGridViewColumnSortMode.Programmatic,
					Tag = column
					};
				shown.DefaultCellStyle.Alignment = CellAlignment(column.AppearanceCell.TextOptions.HAlignment);
				grid.Columns.Add(shown);
				shown.HeaderCell.SortGlyphDirection = ColumnSortOrder.Ascending == column.SortOrder ? SortOrder.Ascending
					: ColumnSortOrder.Descending == column.SortOrder ? SortOrder.Descending : SortOrder.None;
				}

			for (int row = 0; row < view.RowCount && 0 < grid.Columns.Count; row++)
				grid.Rows.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => view.GetRowCellValue(row, (GridColumn)c.Tag)).ToArray());
			footer.Height = Font.Height + 8;
			footer.Visible = view.OptionsView.ShowFooter;
			footer.Invalidate();
			showing = false;
			}

		/// <summary>
		/// The shown row at a point of the client area, or -1 off the rows' cells and headers.
		/// </summary>
		internal int RowAt(Point point)
			{
			DataGridView.HitTestInfo hit = grid.HitTest(point.X, point.Y);
			return DataGridViewHitTestType.Cell == hit.Type || DataGridViewHitTestType.RowHeader == hit.Type ? hit.RowIndex : -1;
			}

		private static DataGridViewContentAlignment CellAlignment(HorzAlignment alignment)
			{
			switch (alignment)
				{
				case HorzAlignment.Near:
					return DataGridViewContentAlignment.MiddleLeft;
				case HorzAlignment.Center:
					return DataGridViewContentAlignment.MiddleCenter;
				case HorzAlignment.Far:
					return DataGridViewContentAlignment.MiddleRight;
				default:
					return DataGridViewContentAlignment.NotSet;
				}
			}

		/// <summary>
		/// Turns the raw cell value into its text and applies the cell's font and colour.
		/// </summary>
		private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
			{
			GridColumn column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
			AppearanceObject appearance = View.GetCellAppearance(e.RowIndex, column, e.Value);
			if (appearance.Options.UseForeColor)
				e.CellStyle.ForeColor = appearance.ForeColor;
			if (appearance.Options.UseFont)
				e.CellStyle.Font = appearance.Font;
			e.Value = column.DisplayFormat.GetDisplayText(e.Value);
			e.FormattingApplied = true;
			}

		/// <summary>
		/// Sorts by the clicked column, ascending first and then the other way round.
		/// </summary>
		private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
			{
			if (MouseButtons.Left != e.Button)
				return;

			GridColumn clicked = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
			ColumnSortOrder order = ColumnSortOrder.Ascending == clicked.SortOrder ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			foreach (GridColumn column in View.Columns)
				column.SortOrder = ColumnSortOrder.None;
			clicked.SortOrder = order;
			// The table is rebuilt after the click is handled, not inside its own event.
			BeginInvoke((MethodInvoker)View.RefreshData);
			}

		private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
			{
			if (!showing)
				((GridColumn)e.Column.Tag).Width = e.Column.Width;
			footer.Invalidate();
			}

		private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
			{
			if (!showing)
				foreach (DataGridViewColumn shown in grid.Columns)
					((GridColumn)shown.Tag).VisibleIndex = shown.DisplayIndex;
			footer.Invalidate();
			}

		/// <summary>
		/// Draws each column's summary text in a box under the column.
		/// </summary>
		private void OnFooterPaint(object sender, PaintEventArgs e)
			{
			foreach (DataGridViewColumn shown in grid.Columns)
				{
				GridColumn column = (GridColumn)shown.Tag;
				Rectangle cell = grid.GetColumnDisplayRectangle(shown.Index, false);
				if (0 == cell.Width || SummaryItemType.None == column.SummaryItem.SummaryType)
					continue;

				Rectangle box = new Rectangle(cell.X + 1, 2, cell.Width - 3, footer.Height - 5);
				string format = string.IsNullOrEmpty(column.SummaryItem.DisplayFormat) ? "{0}" : column.SummaryItem.DisplayFormat;
				TextFormatFlags alignment = HorzAlignment.Center == column.AppearanceCell.TextOptions.HAlignment ? TextFormatFlags.HorizontalCenter
					: HorzAlignment.Far == column.AppearanceCell.TextOptions.HAlignment ? TextFormatFlags.Right : TextFormatFlags.Left;
				e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
				TextRenderer.DrawText(e.Graphics, string.Format(CultureInfo.CurrentCulture, format, column.SummaryItem.SummaryValue), grid.Font, box, ForeColor,
					alignment | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
				}
			}
		}

	/// <summary>
	/// The views of a grid control.
	/// </summary>
	public class BaseViewCollection : Collection<BaseView>
		{
		public void AddRange(BaseView[] views)
			{
			foreach (BaseView view in views)
				Add(view);
			}
		}

	/// <summary>
	/// The footer summary of a column.
	/// </summary>
	public class GridColumnSummaryItem
		{
		internal GridColumnSummaryItem(GridColumn column)
			{
			Column = column;
			SummaryType = SummaryItemType.None;
			}

		public SummaryItemType SummaryType { get; set; }

		/// <summary>
		/// A composite format for the value, such as "Total: {0}"; "{0}" when empty.
		/// </summary>
		public string DisplayFormat { get; set; }

		public object Tag { get; set; }

		/// <summary>
		/// The value computed when the view last read its data.
		/// </summary>
		internal object SummaryValue { get; set; }

		public GridColumn Column { get; private set; }
		}
	}

namespace DevExpress.XtraGrid.Columns
	{
	/// <summary>
	/// A column of a grid view: the property of the row objects it shows, and how.
	/// </summary>
	public class GridColumn : Component
		{
		public GridColumn()
			{
			Visible = true;
			Width = 75;
			DisplayFormat = new FormatInfo();
			AppearanceCell = new AppearanceObjectEx();
			SummaryItem = new GridColumnSummaryItem(this);
			}

		public string Name { get; set; }

		/// <summary>
		/// The public property of the row objects whose value the column shows.
		/// </summary>
		public string FieldName { get; set; }

		/// <summary>
		/// The header text; the header shows <see cref="FieldName"/> while this is empty.
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// The header's tool tip.
		/// </summary>
		public string ToolTip { get; set; }

		/// <summary>
		/// Position among the shown columns.
		/// </summary>
		public int VisibleIndex { get; set; }

		public bool Visible { get; set; }

		public int Width { get; set; }

		public ColumnSortOrder SortOrder { get; set; }

		public FormatInfo DisplayFormat { get; private set; }

		/// <summary>
		/// The alignment, font and text colour of the column's cells.
		/// </summary>
		public AppearanceObjectEx AppearanceCell { get; private set; }

		public GridColumnSummaryItem SummaryItem { get; private set; }

		/// <summary>
		/// The view whose columns hold this one.
		/// </summary>
		public GridView View { get; internal set; }
		}

	/// <summary>
	/// The columns of a grid view.
	/// </summary>
	public class GridColumnCollection : Collection<GridColumn>
		{
		private readonly GridView view;

		internal GridColumnCollection(GridView view)
			{
			this.view = view;
			}

		/// <summary>
		/// The column of a field name, or null.
		/// </summary>
		public GridColumn this[string fieldName]
			{
			get { return this.FirstOrDefault(column => column.FieldName == fieldName); }
			}

		public void AddRange(GridColumn[] columns)
			{
			foreach (GridColumn column in columns)
				Add(column);
			}

		protected override void InsertItem(int index, GridColumn item)
			{
			item.View = view;
			base.InsertItem(index, item);
			}

		protected override void SetItem(int index, GridColumn item)
			{
			this[index].View = null;
			item.View = view;
			base.SetItem(index, item);
			}

		protected override void RemoveItem(int index)
			{
			this[index].View = null;
			base.RemoveItem(index);
			}

		protected override void ClearItems()
			{
			foreach (GridColumn column in this)
				column.View = null;
			base.ClearItems();
			}
		}
	}

namespace DevExpress.XtraGrid.Views.Base
	{
	public enum ShowFilterPanelMode
		{
		Default,
		Never
		}

	/// <summary>
	/// The base of the views that show a grid's data.
	/// </summary>
	public abstract class BaseView : Component
		{
		private GridControl gridControl;

		public string Name { get; set; }

		/// <summary>
		/// The control that shows this view; setting it makes this view the control's main view.
		/// </summary>
		public GridControl GridControl
			{
			get { return gridControl; }
			set
				{
				gridControl = value;
				if (null != value && this != value.MainView)
					value.MainView = this;
				}
			}
		}

	/// <summary>
	/// Asks whether a row of the data source is shown; a handled false <see cref="Visible"/> hides it.
	/// </summary>
	public class RowFilterEventArgs : EventArgs
		{
		internal RowFilterEventArgs(int listSourceRow)
			{
			ListSourceRow = listSourceRow;
			Visible = true;
			}

		/// <summary>
		/// The row's index in the data source.
		/// </summary>
		public int ListSourceRow { get; private set; }

		public bool Visible { get; set; }

		public bool Handled { get; set; }
		}

	/// <summary>
	/// Lets a handler change the font and text colour of one cell.
	/// </summary>
	public class RowCellStyleEventArgs : EventArgs
		{
		internal RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
			{
			RowHandle = rowHandle;
			Column = column;
			CellValue = cellValue;
			Appearance = appearance;
			}

		public int RowHandle { get; private set; }

		public GridColumn Column { get; private set; }

		public object CellValue { get; private set; }

		/// <summary>
		/// The cell's appearance, starting from the column's <see cref="GridColumn.AppearanceCell"/>.
		/// </summary>
		public AppearanceObject Appearance { get; private set; }
		}
	}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
	{
	/// <summary>
	/// What lies at a point of a grid.
	/// </summary>
	public class GridHitInfo
		{
		internal GridHitInfo(int rowHandle)
			{
			RowHandle = rowHandle;
			InRow = 0 <= rowHandle;
			}

		/// <summary>
		/// Whether the point is on a data cell or a row header.
		/// </summary>
		public bool InRow { get; private set; }

		/// <summary>
		/// The index of the shown row at the point, or -1.
		/// </summary>
		public int RowHandle { get; private set; }
		}
	}

namespace DevExpress.XtraGrid.Views.Grid
	{
	/// <summary>
	/// The display options of a grid view.
	/// </summary>
	public class GridOptionsView
		{
		public GridOptionsView()
			{
			ShowFilterPanelMode = ShowFilterPanelMode.Default;
			ColumnAutoWidth = true;
			}

		public bool ShowFooter { get; set; }

		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

		/// <summary>
		/// Whether the columns stretch to fill the grid's width.
		/// </summary>
		public bool ColumnAutoWidth { get; set; }

		/// <summary>
		/// Whether every second shown row gets the back colour of <see cref="GridViewAppearances.EvenRow"/>.
		/// </summary>
		public bool EnableAppearanceEvenRow { get; set; }
		}

	/// <summary>
	/// The appearances of a grid view's parts.
	/// </summary>
	public class GridViewAppearances
		{
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		}

	/// <summary>
	/// Shows data in rows and columns: the data source's rows that pass the filter, sorted by the
	/// sorted column, under the visible columns; a row handle is the index of a shown row.
	/// </summary>
	public class GridView : Views.Base.BaseView, ISupportInitialize
		{
		private List<object> rows = new List<object>();

		public GridView()
			{
			Columns = new GridColumnCollection(this);
			OptionsView = new GridOptionsView();
			Appearance = new GridViewAppearances();
			}

		public event EventHandler RowCountChanged;

		/// <summary>
		/// Raised on a double click in the grid, with a <see cref="DXMouseEventArgs"/> that holds the
		/// mouse position in the grid's client area.
		/// </summary>
		public event EventHandler DoubleClick;

		public event EventHandler<CustomSummaryEventArgs> CustomSummaryCalculate;

		public event EventHandler<RowFilterEventArgs> CustomRowFilter;

		public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

		public GridColumnCollection Columns { get; private set; }

		public GridOptionsView OptionsView { get; private set; }

		public GridViewAppearances Appearance { get; private set; }

		/// <summary>
		/// The number of shown rows, after filtering.
		/// </summary>
		public int RowCount
			{
			get { return rows.Count; }
			}

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		/// <summary>
		/// Reads the grid control's data source again and applies the columns, the filter, the sort,
		/// the formats and the summaries to it.
		/// </summary>
		public void RefreshData()
			{
			int oldRowCount = RowCount;
			IEnumerable source = GridControl?.DataSource as IEnumerable;
			List<object> filtered = null == source ? new List<object>() : source.Cast<object>().Where((row, index) => IsShown(index)).ToList();
			GridColumn sorted = Columns.FirstOrDefault(column => ColumnSortOrder.None != column.SortOrder);
			if (null != sorted)
				{
				IComparer<object> comparer = Comparer<object>.Create((x, y) => CompareValues(sorted, x, y));
				filtered = (ColumnSortOrder.Ascending == sorted.SortOrder
					? filtered.OrderBy(row => ReadField(row, sorted.FieldName), comparer)
					: filtered.OrderByDescending(row => ReadField(row, sorted.FieldName), comparer)).ToList();
				}

			rows = filtered;
			foreach (GridColumn column in Columns)
				column.SummaryItem.SummaryValue = Summarize(column);
			GridControl?.ShowView(this);
			if (RowCount != oldRowCount)
				RowCountChanged?.Invoke(this, EventArgs.Empty);
			}

		/// <summary>
		/// What lies at a point of the grid's client area.
		/// </summary>
		public GridHitInfo CalcHitInfo(Point point)
			{
			return new GridHitInfo(null == GridControl ? -1 : GridControl.RowAt(point));
			}

		/// <summary>
		/// The row object of a shown row, or null when there is no such row.
		/// </summary>
		public object GetRow(int rowHandle)
			{
			return 0 <= rowHandle && rowHandle < rows.Count ? rows[rowHandle] : null;
			}

		public object GetRowCellValue(int rowHandle, GridColumn column)
			{
			return ReadField(GetRow(rowHandle), column.FieldName);
			}

		/// <summary>
		/// Writes every column's place, visibility and width, and its sort where the options ask for
		/// the data settings.
		/// </summary>
		public void SaveLayoutToXml(string xmlFile, OptionsLayoutGrid options)
			{
			bool storeSort = options.StoreAllOptions || options.StoreDataSettings;
			new XElement("GridLayout",
				Columns.Select(column => new XElement("Column",
					new XAttribute("Name", column.Name ?? string.Empty),
					new XAttribute("VisibleIndex", column.VisibleIndex),
					new XAttribute("Visible", column.Visible),
					new XAttribute("Width", column.Width),
					storeSort ? new XAttribute("SortOrder", column.SortOrder) : null))).Save(xmlFile);
			}

		/// <summary>
		/// Applies a layout written by <see cref="SaveLayoutToXml"/> to the columns of the same name,
		/// and shows it.
		/// </summary>
		public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutGrid options)
			{
			bool storeSort = options.StoreAllOptions || options.StoreDataSettings;
			foreach (XElement saved in XElement.Load(xmlFile).Elements("Column"))
				{
				GridColumn column = Columns.FirstOrDefault(c => c.Name == (string)saved.Attribute("Name"));
				if (null == column)
					continue;

				column.VisibleIndex = (int)saved.Attribute("VisibleIndex");
				column.Visible = (bool)saved.Attribute("Visible");
				column.Width = (int)saved.Attribute("Width");
				if (storeSort && null != saved.Attribute("SortOrder"))
					column.SortOrder = (ColumnSortOrder)System.Enum.Parse(typeof(ColumnSortOrder), (string)saved.Attribute("SortOrder"));
				}

			RefreshData();
			}

		/// <summary>
		/// The appearance of one cell: the column's font and text colour, as the
		/// <see cref="RowCellStyle"/> handlers leave them.
		/// </summary>
		internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, object cellValue)
			{
			AppearanceObject appearance = new AppearanceObject();
			appearance.ForeColor = column.AppearanceCell.ForeColor;
			appearance.Font = column.AppearanceCell.Font;
			appearance.Options.UseForeColor = column.AppearanceCell.Options.UseForeColor;
			appearance.Options.UseFont = column.AppearanceCell.Options.UseFont;
			RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, cellValue, appearance));
			return appearance;
			}

		internal void OnDoubleClick(DXMouseEventArgs e)
			{
			DoubleClick?.Invoke(this, e);
			}

		private static object ReadField(object row, string fieldName)
			{
			PropertyInfo property = null == row || string.IsNullOrEmpty(fieldName) ? null : row.GetType().GetProperty(fieldName);
			return property?.GetValue(row, null);
			}

		/// <summary>
		/// Compares comparable values themselves and other values by their text.
		/// </summary>
		private static int CompareValues(GridColumn column, object x, object y)
			{
			if (null == x || x is IComparable)
				return Comparer.Default.Compare(x, y);
			return string.Compare(column.DisplayFormat.GetDisplayText(x), column.DisplayFormat.GetDisplayText(y), StringComparison.CurrentCulture);
			}

		private static bool IsNumber(object value)
			{
			TypeCode type = null == value ? TypeCode.Empty : Type.GetTypeCode(value.GetType());
			return TypeCode.SByte <= type && type <= TypeCode.Decimal;
			}

		private bool IsShown(int listSourceRow)
			{
			RowFilterEventArgs e = new RowFilterEventArgs(listSourceRow);
			CustomRowFilter?.Invoke(this, e);
			return !e.Handled || e.Visible;
			}

		/// <summary>
		/// The summary of a column over the shown rows.
		/// </summary>
		private object Summarize(GridColumn column)
			{
			List<object> values = Enumerable.Range(0, RowCount).Select(rowHandle => GetRowCellValue(rowHandle, column)).ToList();
			List<double> numbers = values.Where(IsNumber).Select(value => Convert.ToDouble(value, CultureInfo.InvariantCulture)).ToList();
			switch (column.SummaryItem.SummaryType)
				{
				case SummaryItemType.Sum:
					return numbers.Sum();
				case SummaryItemType.Custom:
					CustomSummaryEventArgs e = new CustomSummaryEventArgs(column.SummaryItem);
					CustomSummaryCalculate?.Invoke(this, e);
					e.SummaryProcess = CustomSummaryProcess.Calculate;
					for (int rowHandle = 0; rowHandle < RowCount; rowHandle++)
						{
						e.RowHandle = rowHandle;
						e.FieldValue = values[rowHandle];
						CustomSummaryCalculate?.Invoke(this, e);
						}

					e.SummaryProcess = CustomSummaryProcess.Finalize;
					e.RowHandle = -1;
					e.FieldValue = null;
					CustomSummaryCalculate?.Invoke(this, e);
					return e.TotalValue;
				default:
					return null;
				}
			}
		}
	}
