// Stand-in for DevExpress XtraGrid (commercial, not served): grid views and their columns, whose
// layout is saved to and restored from an XML file.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Data
	{
	public enum ColumnSortOrder
		{
		None,
		Ascending,
		Descending
		}
	}

namespace DevExpress.XtraGrid.Columns
	{
	/// <summary>
	/// A column of a grid view.
	/// </summary>
	public class GridColumn : Component
		{
		public GridColumn()
			{
			Visible = true;
			Width = 75;
			}

		public string Name { get; set; }

		/// <summary>
		/// Position among the shown columns.
		/// </summary>
		public int VisibleIndex { get; set; }

		public bool Visible { get; set; }

		public int Width { get; set; }

		public ColumnSortOrder SortOrder { get; set; }
		}

	/// <summary>
	/// The columns of a grid view.
	/// </summary>
	public class GridColumnCollection : Collection<GridColumn>
		{
		public void AddRange(GridColumn[] columns)
			{
			foreach (GridColumn column in columns)
				Add(column);
			}
		}
	}

namespace DevExpress.XtraGrid.Views.Base
	{
	/// <summary>
	/// The base of the views that show a grid's data.
	/// </summary>
	public abstract class BaseView : Component
		{
		}
	}

namespace DevExpress.XtraGrid.Views.Grid
	{
	/// <summary>
	/// Shows data in rows and columns.
	/// </summary>
	public class GridView : Views.Base.BaseView, ISupportInitialize
		{
		public GridView()
			{
			Columns = new GridColumnCollection();
			}

		public GridColumnCollection Columns { get; private set; }

		public void BeginInit()
			{
			}

		public void EndInit()
			{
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
		/// Applies a layout written by <see cref="SaveLayoutToXml"/> to the columns of the same name.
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
			}
		}
	}
