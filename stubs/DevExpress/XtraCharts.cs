// Stand-in for DevExpress XtraCharts (commercial, not served): a line chart control that builds its
// series from a bound collection and draws them with GDI+ on screen and into image files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts.Printing
	{
	public enum PrintSizeMode
		{
		None,
		Zoom
		}
	}

namespace DevExpress.XtraCharts
	{
	public enum ScaleType
		{
		Numerical
		}

	public enum SeriesPointKey
		{
		Argument,
		Value
		}

	public enum SortingMode
		{
		None,
		Ascending,
		Descending
		}

	/// <summary>
	/// The side of the plot an axis is drawn on.
	/// </summary>
	public enum AxisAlignment
		{
		Near
		}

	public enum LegendAlignmentHorizontal
		{
		Left
		}

	public enum LegendAlignmentVertical
		{
		Top
		}

	/// <summary>
	/// A filter of chart data; the product only uses it as a type argument.
	/// </summary>
	public class DataFilter
		{
		}

	/// <summary>
	/// One point of a series.
	/// </summary>
	internal struct ChartPoint
		{
		public ChartPoint(double argument, double value)
			: this()
			{
			Argument = argument;
			Value = value;
			}

		public double Argument { get; private set; }

		public double Value { get; private set; }
		}

	/// <summary>
	/// A text the chart shows instead of the plot.
	/// </summary>
	public class ChartText
		{
		public string Text { get; set; }

		internal ChartText Copy()
			{
			return (ChartText)MemberwiseClone();
			}
		}

	/// <summary>
	/// How the chart is sized when printed or exported.
	/// </summary>
	public class ChartOptionsPrint
		{
		public PrintSizeMode SizeMode { get; set; }

		internal ChartOptionsPrint Copy()
			{
			return (ChartOptionsPrint)MemberwiseClone();
			}
		}

	public class RectangularBorder
		{
		public RectangularBorder()
			{
			Color = Color.Black;
			}

		public Color Color { get; set; }
		}

	public class Shadow
		{
		public bool Visible { get; set; }
		}

	/// <summary>
	/// The box that names each series and constant line with its colour.
	/// </summary>
	public class Legend
		{
		public Legend()
			{
			Border = new RectangularBorder();
			Shadow = new Shadow();
			}

		public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }

		public LegendAlignmentVertical AlignmentVertical { get; set; }

		public bool Antialiasing { get; set; }

		public RectangularBorder Border { get; private set; }

		public Shadow Shadow { get; private set; }

		internal Legend Copy()
			{
			Legend copy = (Legend)MemberwiseClone();
			copy.Border = new RectangularBorder { Color = Border.Color };
			copy.Shadow = new Shadow { Visible = Shadow.Visible };
			return copy;
			}
		}

	public class LineStyle
		{
		public LineStyle()
			{
			Thickness = 1;
			}

		public int Thickness { get; set; }
		}

	/// <summary>
	/// How a series line is drawn; an empty <see cref="Color"/> takes the next palette colour.
	/// </summary>
	public class SwiftPlotSeriesView : ISupportInitialize
		{
		public SwiftPlotSeriesView()
			{
			LineStyle = new LineStyle();
			}

		public bool Antialiasing { get; set; }

		public LineStyle LineStyle { get; private set; }

		public Color Color { get; set; }

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		internal SwiftPlotSeriesView Copy()
			{
			SwiftPlotSeriesView copy = (SwiftPlotSeriesView)MemberwiseClone();
			copy.LineStyle = new LineStyle { Thickness = LineStyle.Thickness };
			return copy;
			}
		}

	/// <summary>
	/// A named line of points.
	/// </summary>
	public class Series : ISupportInitialize
		{
		public Series()
			{
			View = new SwiftPlotSeriesView();
			Points = new List<ChartPoint>();
			}

		public string Name { get; set; }

		public SwiftPlotSeriesView View { get; set; }

		internal List<ChartPoint> Points { get; set; }

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		internal Series Copy()
			{
			Series copy = (Series)MemberwiseClone();
			copy.View = View.Copy();
			copy.Points = new List<ChartPoint>(Points);
			return copy;
			}
		}

	public class SeriesCollection : Collection<Series>
		{
		}

	public class ValueDataMemberCollection : Collection<string>
		{
		public void AddRange(string[] members)
			{
			foreach (string member in members)
				Add(member);
			}
		}

	/// <summary>
	/// The pattern of the series a chart generates from its data source: which members hold the
	/// argument and value, and how the points are sorted.
	/// </summary>
	public class SeriesBase
		{
		public SeriesBase()
			{
			ValueDataMembers = new ValueDataMemberCollection();
			View = new SwiftPlotSeriesView();
			}

		public SwiftPlotSeriesView View { get; set; }

		public string ArgumentDataMember { get; set; }

		public ValueDataMemberCollection ValueDataMembers { get; private set; }

		public ScaleType ArgumentScaleType { get; set; }

		public ScaleType ValueScaleType { get; set; }

		public SeriesPointKey SeriesPointsSortingKey { get; set; }

		public SortingMode SeriesPointsSorting { get; set; }

		internal SeriesBase Copy()
			{
			SeriesBase copy = (SeriesBase)MemberwiseClone();
			copy.ValueDataMembers = new ValueDataMemberCollection();
			copy.ValueDataMembers.AddRange(ValueDataMembers.ToArray());
			copy.View = View.Copy();
			return copy;
			}
		}

	/// <summary>
	/// A text shown on an axis at a given axis value.
	/// </summary>
	public class CustomAxisLabel
		{
		public CustomAxisLabel()
			{
			}

		public CustomAxisLabel(string name, object axisValue)
			{
			Name = name;
			AxisValueSerializable = Convert.ToString(axisValue, CultureInfo.InvariantCulture);
			}

		public string Name { get; set; }

		public string AxisValueSerializable { get; set; }

		/// <summary>
		/// The axis value as a number; false when it is not one.
		/// </summary>
		internal bool TryGetPosition(out double position)
			{
			return double.TryParse(AxisValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out position);
			}
		}

	public class CustomAxisLabelCollection : Collection<CustomAxisLabel>
		{
		public void AddRange(CustomAxisLabel[] labels)
			{
			foreach (CustomAxisLabel label in labels)
				Add(label);
			}
		}

	/// <summary>
	/// A line across the plot with a legend entry. It has no axis value of its own, so it lies at
	/// 0; a transparent line only shows its legend text.
	/// </summary>
	public class ConstantLine
		{
		public ConstantLine()
			{
			ShowInLegend = true;
			}

		public Color Color { get; set; }

		public string LegendText { get; set; }

		public string Name { get; set; }

		public bool ShowInLegend { get; set; }
		}

	public class ConstantLineCollection : Collection<ConstantLine>
		{
		}

	public class AxisTitle
		{
		public AxisTitle()
			{
			Font = Control.DefaultFont;
			}

		public Font Font { get; set; }

		public string Text { get; set; }

		public bool Visible { get; set; }
		}

	public class AxisLabel
		{
		public AxisLabel()
			{
			Font = Control.DefaultFont;
			}

		public Font Font { get; set; }
		}

	public class Tickmarks
		{
		public bool MinorVisible { get; set; }
		}

	public class ScrollingRange
		{
		public bool SideMarginsEnabled { get; set; }
		}

	/// <summary>
	/// The values an axis shows: the range of the data while <see cref="Auto"/> is on (0 to 1 without
	/// data), else the range last set.
	/// </summary>
	public class AxisRange
		{
		private bool auto = true;
		private double dataMin;
		private double dataMax = 1;
		private double min;
		private double max = 1;

		public AxisRange()
			{
			ScrollingRange = new ScrollingRange();
			}

		/// <summary>
		/// Switching it off keeps the range that is shown at that moment.
		/// </summary>
		public bool Auto
			{
			get { return auto; }
			set
				{
				if (auto && !value)
					{
					min = dataMin;
					max = dataMax;
					}
				auto = value;
				}
			}

		public string MaxValueSerializable { get; set; }

		public string MinValueSerializable { get; set; }

		public bool SideMarginsEnabled { get; set; }

		public ScrollingRange ScrollingRange { get; private set; }

		public double MinValueInternal
			{
			get { return auto ? dataMin : min; }
			}

		public double MaxValueInternal
			{
			get { return auto ? dataMax : max; }
			}

		/// <summary>
		/// Shows the given range and turns <see cref="Auto"/> off.
		/// </summary>
		public void SetInternalMinMaxValues(double min, double max)
			{
			this.min = min;
			this.max = max;
			auto = false;
			}

		internal void SetDataRange(ICollection<double> values)
			{
			dataMin = 0 == values.Count ? 0 : values.Min();
			dataMax = 0 == values.Count ? 1 : values.Max();
			}

		internal AxisRange Copy()
			{
			AxisRange copy = (AxisRange)MemberwiseClone();
			copy.ScrollingRange = new ScrollingRange { SideMarginsEnabled = ScrollingRange.SideMarginsEnabled };
			return copy;
			}
		}

	/// <summary>
	/// An axis of a <see cref="SwiftPlotDiagram"/>; the argument axis and the value axis are alike.
	/// </summary>
	public class SwiftPlotDiagramAxis
		{
		public SwiftPlotDiagramAxis()
			{
			Title = new AxisTitle();
			Range = new AxisRange();
			CustomLabels = new CustomAxisLabelCollection();
			Tickmarks = new Tickmarks();
			Label = new AxisLabel();
			ConstantLines = new ConstantLineCollection();
			GridSpacingAuto = true;
			}

		public AxisTitle Title { get; private set; }

		public string VisibleInPanesSerializable { get; set; }

		public AxisRange Range { get; private set; }

		public CustomAxisLabelCollection CustomLabels { get; private set; }

		public bool GridSpacingAuto { get; set; }

		public int MinorCount { get; set; }

		public Tickmarks Tickmarks { get; private set; }

		public AxisLabel Label { get; private set; }

		public AxisAlignment Alignment { get; set; }

		public ConstantLineCollection ConstantLines { get; private set; }

		internal SwiftPlotDiagramAxis Copy()
			{
			SwiftPlotDiagramAxis copy = (SwiftPlotDiagramAxis)MemberwiseClone();
			copy.Title = new AxisTitle { Font = Title.Font, Text = Title.Text, Visible = Title.Visible };
			copy.Range = Range.Copy();
			copy.CustomLabels = new CustomAxisLabelCollection();
			foreach (CustomAxisLabel label in CustomLabels)
				copy.CustomLabels.Add(new CustomAxisLabel { Name = label.Name, AxisValueSerializable = label.AxisValueSerializable });
			copy.Tickmarks = new Tickmarks { MinorVisible = Tickmarks.MinorVisible };
			copy.Label = new AxisLabel { Font = Label.Font };
			copy.ConstantLines = new ConstantLineCollection();
			foreach (ConstantLine line in ConstantLines)
				copy.ConstantLines.Add(new ConstantLine { Color = line.Color, LegendText = line.LegendText, Name = line.Name, ShowInLegend = line.ShowInLegend });
			return copy;
			}
		}

	public class ChartImage
		{
		public Image Image { get; set; }
		}

	public class DiagramPane
		{
		public DiagramPane()
			{
			BackImage = new ChartImage();
			}

		public ChartImage BackImage { get; private set; }
		}

	/// <summary>
	/// The base of the ways a chart lays out its series.
	/// </summary>
	public abstract class Diagram
		{
		internal abstract Diagram Copy();
		}

	/// <summary>
	/// A plot of the series against an argument axis and a value axis.
	/// </summary>
	public class SwiftPlotDiagram : Diagram, ISupportInitialize
		{
		public SwiftPlotDiagram()
			{
			AxisX = new SwiftPlotDiagramAxis();
			AxisY = new SwiftPlotDiagramAxis();
			DefaultPane = new DiagramPane();
			}

		public SwiftPlotDiagramAxis AxisX { get; private set; }

		public SwiftPlotDiagramAxis AxisY { get; private set; }

		public DiagramPane DefaultPane { get; private set; }

		public bool EnableAxisXScrolling { get; set; }

		public bool EnableAxisXZooming { get; set; }

		public bool EnableAxisYScrolling { get; set; }

		public bool EnableAxisYZooming { get; set; }

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		internal override Diagram Copy()
			{
			SwiftPlotDiagram copy = (SwiftPlotDiagram)MemberwiseClone();
			copy.AxisX = AxisX.Copy();
			copy.AxisY = AxisY.Copy();
			copy.DefaultPane = new DiagramPane();
			copy.DefaultPane.BackImage.Image = DefaultPane.BackImage.Image;
			return copy;
			}
		}

	/// <summary>
	/// A line chart. <see cref="RefreshData"/> builds one series per distinct
	/// <see cref="SeriesDataMember"/> value of the <see cref="DataSource"/> items, with the
	/// members named by <see cref="SeriesTemplate"/>; the chart is drawn with GDI+.
	/// </summary>
	public class ChartControl : Control, ISupportInitialize, ICloneable
		{
		private const int Gap = 10;

		private static readonly Color[] Palette =
			{
			Color.FromArgb(65, 105, 225),
			Color.FromArgb(220, 20, 60),
			Color.FromArgb(34, 139, 34),
			Color.FromArgb(255, 140, 0),
			Color.FromArgb(138, 43, 226),
			Color.FromArgb(0, 139, 139)
			};

		public ChartControl()
			{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
			Series = new SeriesCollection();
			SeriesTemplate = new SeriesBase();
			Diagram = new SwiftPlotDiagram();
			Legend = new Legend();
			EmptyChartText = new ChartText();
			SmallChartText = new ChartText();
			OptionsPrint = new ChartOptionsPrint();
			}

		public string AppearanceName { get; set; }

		public string PaletteName { get; set; }

		public bool RefreshDataOnRepaint { get; set; }

		public bool CacheToMemory { get; set; }

		public object DataSource { get; set; }

		public string SeriesDataMember { get; set; }

		public SeriesBase SeriesTemplate { get; private set; }

		public SeriesCollection Series { get; private set; }

		public Series[] SeriesSerializable
			{
			get { return Series.ToArray(); }
			set
				{
				Series.Clear();
				foreach (Series series in value)
					Series.Add(series);
				}
			}

		public Diagram Diagram { get; set; }

		public Legend Legend { get; private set; }

		/// <summary>
		/// Shown instead of the plot when there is no series.
		/// </summary>
		public ChartText EmptyChartText { get; private set; }

		/// <summary>
		/// Shown instead of the plot when the control is too small for it.
		/// </summary>
		public ChartText SmallChartText { get; private set; }

		public ChartOptionsPrint OptionsPrint { get; private set; }

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		/// <summary>
		/// Rebuilds the series from the data source and fits the automatic axis ranges to them.
		/// </summary>
		public void RefreshData()
			{
			Series.Clear();
			IEnumerable rows = DataSource as IEnumerable;
			if (null != rows && 0 < SeriesTemplate.ValueDataMembers.Count)
				{
				Dictionary<string, Series> byName = new Dictionary<string, Series>();
				foreach (object row in rows)
					{
					PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
					string name = string.IsNullOrEmpty(SeriesDataMember)
						? string.Empty
						: Convert.ToString(properties[SeriesDataMember].GetValue(row), CultureInfo.CurrentCulture);
					Series series;
					if (!byName.TryGetValue(name, out series))
						{
						series = new Series { Name = name, View = SeriesTemplate.View.Copy() };
						byName.Add(name, series);
						Series.Add(series);
						}

					series.Points.Add(new ChartPoint(
						Convert.ToDouble(properties[SeriesTemplate.ArgumentDataMember].GetValue(row), CultureInfo.InvariantCulture),
						Convert.ToDouble(properties[SeriesTemplate.ValueDataMembers[0]].GetValue(row), CultureInfo.InvariantCulture)));
					}
				}

			if (SortingMode.None != SeriesTemplate.SeriesPointsSorting)
				{
				bool byArgument = SeriesPointKey.Argument == SeriesTemplate.SeriesPointsSortingKey;
				Func<ChartPoint, double> key = point => byArgument ? point.Argument : point.Value;
				foreach (Series series in Series)
					series.Points = (SortingMode.Ascending == SeriesTemplate.SeriesPointsSorting
						? series.Points.OrderBy(key)
						: series.Points.OrderByDescending(key)).ToList();
				}

			SwiftPlotDiagram diagram = Diagram as SwiftPlotDiagram;
			if (null != diagram)
				{
				List<ChartPoint> points = Series.SelectMany(series => series.Points).ToList();
				diagram.AxisX.Range.SetDataRange(points.Select(point => point.Argument).ToList());
				diagram.AxisY.Range.SetDataRange(points.Select(point => point.Value).ToList());
				}
			Invalidate();
			}

		/// <summary>
		/// A new chart with the same settings, data, series and diagram.
		/// </summary>
		public object Clone()
			{
			ChartControl clone = new ChartControl();
			clone.Size = Size;
			clone.Font = Font;
			clone.BackColor = BackColor;
			clone.ForeColor = ForeColor;
			clone.AppearanceName = AppearanceName;
			clone.PaletteName = PaletteName;
			clone.RefreshDataOnRepaint = RefreshDataOnRepaint;
			clone.CacheToMemory = CacheToMemory;
			clone.DataSource = DataSource;
			clone.SeriesDataMember = SeriesDataMember;
			clone.SeriesTemplate = SeriesTemplate.Copy();
			foreach (Series series in Series)
				clone.Series.Add(series.Copy());
			clone.Diagram = null == Diagram ? null : Diagram.Copy();
			clone.Legend = Legend.Copy();
			clone.EmptyChartText = EmptyChartText.Copy();
			clone.SmallChartText = SmallChartText.Copy();
			clone.OptionsPrint = OptionsPrint.Copy();
			return clone;
			}

		/// <summary>
		/// Saves the chart, drawn at the control's size, as an image file.
		/// </summary>
		public void ExportToImage(string fileName, ImageFormat format)
			{
			using (Bitmap bitmap = new Bitmap(Width, Height))
				{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					Draw(graphics, new Rectangle(Point.Empty, Size));
				bitmap.Save(fileName, format);
				}
			}

		protected override void OnPaint(PaintEventArgs e)
			{
			base.OnPaint(e);
			Draw(e.Graphics, ClientRectangle);
			}

		/// <summary>
		/// Draws the legend, the axes with their labels and titles, and one line per series.
		/// </summary>
		private void Draw(Graphics graphics, Rectangle bounds)
			{
			using (Brush back = new SolidBrush(BackColor))
				graphics.FillRectangle(back, bounds);
			SwiftPlotDiagram diagram = Diagram as SwiftPlotDiagram;
			if (0 == Series.Count || null == diagram)
				{
				DrawCentred(graphics, EmptyChartText.Text, bounds);
				return;
				}

			List<KeyValuePair<string, Color>> entries = new List<KeyValuePair<string, Color>>();
			for (int i = 0; i < Series.Count; i++)
				entries.Add(new KeyValuePair<string, Color>(Series[i].Name ?? string.Empty, SeriesColor(i)));
			foreach (ConstantLine line in diagram.AxisY.ConstantLines.Where(line => line.ShowInLegend))
				entries.Add(new KeyValuePair<string, Color>(line.LegendText ?? string.Empty, line.Color));

			// The legend lies at the top left of the plot.
			int lineHeight = Font.Height + 4;
			int legendWidth = 24 + 8 + (int)Math.Ceiling(entries.Max(entry => graphics.MeasureString(entry.Key, Font).Width));
			int legendHeight = entries.Count * lineHeight + 8;
			Rectangle area = Rectangle.Inflate(bounds, -Gap, -Gap);

			SwiftPlotDiagramAxis axisX = diagram.AxisX;
			SwiftPlotDiagramAxis axisY = diagram.AxisY;
			double xMin, xMax, yMin, yMax;
			GetRange(axisX.Range, out xMin, out xMax);
			GetRange(axisY.Range, out yMin, out yMax);
			List<double> yTicks = Ticks(yMin, yMax);
			List<KeyValuePair<double, string>> xLabels = new List<KeyValuePair<double, string>>();
			foreach (CustomAxisLabel label in axisX.CustomLabels)
				{
				double position;
				if (label.TryGetPosition(out position))
					xLabels.Add(new KeyValuePair<double, string>(position, label.Name ?? string.Empty));
				}
			if (0 == axisX.CustomLabels.Count)
				xLabels = Ticks(xMin, xMax).Select(tick => new KeyValuePair<double, string>(tick, tick.ToString(CultureInfo.CurrentCulture))).ToList();

			bool titleX = axisX.Title.Visible && !string.IsNullOrEmpty(axisX.Title.Text);
			bool titleY = axisY.Title.Visible && !string.IsNullOrEmpty(axisY.Title.Text);
			int yTitleSpace = titleY ? axisY.Title.Font.Height + 4 : 0;
			float yLabelWidth = yTicks.Select(tick => graphics.MeasureString(tick.ToString(CultureInfo.CurrentCulture), axisY.Label.Font).Width).DefaultIfEmpty(0).Max();
			int ySpace = yTitleSpace + (int)Math.Ceiling(yLabelWidth) + 6;
			int xSpace = axisX.Label.Font.Height + 6 + (titleX ? axisX.Title.Font.Height + 4 : 0);
			int top = axisY.Label.Font.Height / 2;
			Rectangle plot = new Rectangle(area.X + ySpace, area.Y + top, area.Width - ySpace, area.Height - xSpace - top);
			if (plot.Width < 20 || plot.Height < 20)
				{
				DrawCentred(graphics, SmallChartText.Text, bounds);
				return;
				}

			Func<double, float> toX = value => plot.Left + (float)((value - xMin) / (xMax - xMin) * plot.Width);
			Func<double, float> toY = value => plot.Bottom - (float)((value - yMin) / (yMax - yMin) * plot.Height);
			if (null != diagram.DefaultPane.BackImage.Image)
				graphics.DrawImage(diagram.DefaultPane.BackImage.Image, plot);

			using (Brush text = new SolidBrush(ForeColor))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			using (StringFormat side = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
				{
				// Value axis: grid lines and numbers.
				float labelHeight = axisY.Label.Font.Height;
				foreach (double tick in yTicks)
					{
					float y = toY(tick);
					graphics.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
					float x = plot.Left - 4 - yLabelWidth;
					graphics.DrawString(tick.ToString(CultureInfo.CurrentCulture), axisY.Label.Font, text, new RectangleF(x, y - labelHeight / 2, yLabelWidth + 1, labelHeight), side);
					}

				// Argument axis: tickmarks and labels.
				double slack = (xMax - xMin) * 1e-9;
				foreach (KeyValuePair<double, string> label in xLabels.Where(label => label.Key >= xMin - slack && label.Key <= xMax + slack))
					{
					float x = toX(label.Key);
					graphics.DrawLine(Pens.DimGray, x, plot.Bottom, x, plot.Bottom + 4);
					float width = graphics.MeasureString(label.Value, axisX.Label.Font).Width + 2;
					graphics.DrawString(label.Value, axisX.Label.Font, text, new RectangleF(x - width / 2, plot.Bottom + 4, width, axisX.Label.Font.Height), centre);
					}

				graphics.DrawRectangle(Pens.DimGray, plot);
				if (titleX)
					graphics.DrawString(axisX.Title.Text, axisX.Title.Font, text, new RectangleF(plot.Left, plot.Bottom + 6 + axisX.Label.Font.Height, plot.Width, axisX.Title.Font.Height + 4), centre);
				if (titleY)
					{
					GraphicsState state = graphics.Save();
					graphics.TranslateTransform(area.Left + yTitleSpace / 2f, plot.Top + plot.Height / 2f);
					graphics.RotateTransform(-90);
					graphics.DrawString(axisY.Title.Text, axisY.Title.Font, text, new RectangleF(-plot.Height / 2f, -yTitleSpace / 2f, plot.Height, yTitleSpace), centre);
					graphics.Restore(state);
					}
				}

			// Series lines and constant lines, clipped to the plot.
			GraphicsState unclipped = graphics.Save();
			graphics.SetClip(plot);
			foreach (ConstantLine line in axisY.ConstantLines.Where(line => 0 != line.Color.A && yMin <= 0 && 0 <= yMax))
				using (Pen pen = new Pen(line.Color))
					graphics.DrawLine(pen, plot.Left, toY(0), plot.Right, toY(0));
			for (int i = 0; i < Series.Count; i++)
				{
				PointF[] points = Series[i].Points.Select(point => new PointF(toX(point.Argument), toY(point.Value))).ToArray();
				graphics.SmoothingMode = Series[i].View.Antialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
				using (Pen pen = new Pen(SeriesColor(i), Series[i].View.LineStyle.Thickness))
					{
					if (1 < points.Length)
						graphics.DrawLines(pen, points);
					else if (1 == points.Length)
						using (Brush dot = new SolidBrush(pen.Color))
							graphics.FillEllipse(dot, points[0].X - 2, points[0].Y - 2, 4, 4);
					}
				}
			graphics.Restore(unclipped);

			// Legend.
			Rectangle box = new Rectangle(plot.Left + Gap, plot.Top + Gap, legendWidth, legendHeight);
			if (Legend.Shadow.Visible)
				using (Brush shadow = new SolidBrush(Color.FromArgb(64, Color.Black)))
					graphics.FillRectangle(shadow, box.X + 3, box.Y + 3, box.Width, box.Height);
			using (Brush back = new SolidBrush(BackColor))
				graphics.FillRectangle(back, box);
			using (Pen border = new Pen(Legend.Border.Color))
				graphics.DrawRectangle(border, box);
			graphics.TextRenderingHint = Legend.Antialiasing ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
			using (Brush text = new SolidBrush(ForeColor))
				for (int i = 0; i < entries.Count; i++)
					{
					int y = box.Y + 4 + i * lineHeight + lineHeight / 2;
					using (Pen pen = new Pen(entries[i].Value, 3))
						graphics.DrawLine(pen, box.X + 4, y, box.X + 24, y);
					graphics.DrawString(entries[i].Key, Font, text, box.X + 30, y - Font.Height / 2f);
					}
			graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
			}

		private Color SeriesColor(int index)
			{
			Color color = Series[index].View.Color;
			return color.IsEmpty ? Palette[index % Palette.Length] : color;
			}

		private void DrawCentred(Graphics graphics, string text, Rectangle bounds)
			{
			using (Brush brush = new SolidBrush(ForeColor))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				graphics.DrawString(text ?? string.Empty, Font, brush, bounds, centre);
			}

		/// <summary>
		/// The shown range of an axis, widened when it is empty so that it can be scaled.
		/// </summary>
		private static void GetRange(AxisRange range, out double min, out double max)
			{
			min = range.MinValueInternal;
			max = range.MaxValueInternal;
			if (max <= min)
				{
				min -= 1;
				max = min + 2;
				}
			}

		/// <summary>
		/// About five round numbers (steps of 1, 2 or 5 times a power of ten) between min and max.
		/// </summary>
		private static List<double> Ticks(double min, double max)
			{
			double raw = (max - min) / 5;
			double step = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			if (raw / step >= 5)
				step *= 5;
			else if (raw / step >= 2)
				step *= 2;

			List<double> ticks = new List<double>();
			for (double k = Math.Ceiling(min / step); k * step <= max + step * 1e-9; k++)
				ticks.Add(Math.Round(k * step, 10));
			return ticks;
			}
		}
	}
