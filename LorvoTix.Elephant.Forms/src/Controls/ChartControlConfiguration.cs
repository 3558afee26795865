/*
 * Holds the settings a chart needs: its title, the data members for argument, value and series,
 * and the argument scale type.
 */
using DevExpress.XtraCharts;

namespace LorvoTix.Elephant.Forms.Controls
{
    public class ChartControlConfiguration
    {
        public string Title { get; set; }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMember { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public string SeriesDataMember { get; set; }
    }
}
