namespace LorvoTix.Elephant.Forms.Sng.View
{
    partial class BankrollChartControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraCharts.ChartControl chartControlWinnings;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankrollChartControl));
            DevExpress.XtraCharts.SwiftPlotDiagram swiftPlotDiagram1 = new DevExpress.XtraCharts.SwiftPlotDiagram();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel1 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel2 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView1 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView2 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView3 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            this.chartControlWinnings = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWinnings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView3)).BeginInit();
            this.SuspendLayout();
            // 
            // chartControlWinnings
            // 
            resources.ApplyResources(this.chartControlWinnings, "chartControlWinnings");
            this.chartControlWinnings.AppearanceName = "Light";
            customAxisLabel1.AxisValueSerializable = "A";
            resources.ApplyResources(customAxisLabel1, "customAxisLabel1");
            customAxisLabel2.AxisValueSerializable = "D";
            resources.ApplyResources(customAxisLabel2, "customAxisLabel2");
            swiftPlotDiagram1.AxisX.CustomLabels.AddRange(new DevExpress.XtraCharts.CustomAxisLabel[] {
            customAxisLabel1,
            customAxisLabel2});
            swiftPlotDiagram1.AxisX.GridSpacingAuto = false;
            swiftPlotDiagram1.AxisX.MinorCount = 1;
            swiftPlotDiagram1.AxisX.Range.Auto = false;
            swiftPlotDiagram1.AxisX.Range.MaxValueSerializable = "E";
            swiftPlotDiagram1.AxisX.Range.MinValueSerializable = "A";
            swiftPlotDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;
            swiftPlotDiagram1.AxisX.Range.SideMarginsEnabled = false;
            swiftPlotDiagram1.AxisX.Tickmarks.MinorVisible = false;
            swiftPlotDiagram1.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            swiftPlotDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            swiftPlotDiagram1.AxisX.Title.Visible = true;
            swiftPlotDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.AxisY.Alignment = ((DevExpress.XtraCharts.AxisAlignment)(resources.GetObject("resource.Alignment")));
            swiftPlotDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            swiftPlotDiagram1.AxisY.Range.SideMarginsEnabled = true;
            swiftPlotDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            swiftPlotDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            swiftPlotDiagram1.AxisY.Title.Visible = true;
            swiftPlotDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.DefaultPane.BackImage.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            swiftPlotDiagram1.EnableAxisXScrolling = true;
            swiftPlotDiagram1.EnableAxisXZooming = true;
            swiftPlotDiagram1.EnableAxisYScrolling = true;
            swiftPlotDiagram1.EnableAxisYZooming = true;
            this.chartControlWinnings.Diagram = swiftPlotDiagram1;
            this.chartControlWinnings.EmptyChartText.Text = resources.GetString("chartControlWinnings.EmptyChartText.Text");
            this.chartControlWinnings.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartControlWinnings.Legend.AlignmentHorizontal")));
            this.chartControlWinnings.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartControlWinnings.Legend.AlignmentVertical")));
            this.chartControlWinnings.Legend.Antialiasing = true;
            this.chartControlWinnings.Legend.Border.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.chartControlWinnings.Legend.Shadow.Visible = true;
            this.chartControlWinnings.Name = "chartControlWinnings";
            this.chartControlWinnings.PaletteName = "Pastel Kit";
            this.chartControlWinnings.RefreshDataOnRepaint = false;
            resources.ApplyResources(series1, "series1");
            swiftPlotSeriesView1.Antialiasing = true;
            series1.View = swiftPlotSeriesView1;
            resources.ApplyResources(series2, "series2");
            series2.View = swiftPlotSeriesView2;
            this.chartControlWinnings.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            swiftPlotSeriesView3.LineStyle.Thickness = 2;
            this.chartControlWinnings.SeriesTemplate.View = swiftPlotSeriesView3;
            this.chartControlWinnings.SmallChartText.Text = resources.GetString("chartControlWinnings.SmallChartText.Text");
            this.chartControlWinnings.SizeChanged += new System.EventHandler(this.OnChartControlWinningsSizeChanged);
            // 
            // BankrollChartControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartControlWinnings);
            this.Name = "BankrollChartControl";
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWinnings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
