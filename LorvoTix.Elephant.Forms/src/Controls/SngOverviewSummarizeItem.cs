using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Reflection;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// The footer value of an overview column: the total of the overview for a currency and a
    /// property, not a sum of the rows.
    /// </summary>
    public class SngOverviewSummarizeItem : ISummarizeItem
    {
        private readonly Currency currency;
        private readonly string propertyName;
        private readonly TourneyOverviewStatsSummary summary;
        private object value;

        public SngOverviewSummarizeItem(Currency currency, string propertyName, TourneyOverviewStatsSummary summary)
        {
            this.currency = currency;
            this.propertyName = propertyName;
            this.summary = summary;
        }

        public object CalculatedValue
        {
            get { return value; }
        }

        public void StartSummarize()
        {
        }

        public void AddItem(object item)
        {
        }

        public void FinalizeSummarize()
        {
            value = Reflector.GetProperty(summary[currency], propertyName);
        }
    }
}
