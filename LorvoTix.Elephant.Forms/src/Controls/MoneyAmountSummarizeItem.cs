/*
 * Sums MoneyAmount items into a running total, which StartSummarize resets to zero in the default
 * currency; FinalizeSummarize leaves it unchanged.
 */
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.Forms.Controls
{
    public class MoneyAmountSummarizeItem : ISummarizeItem
    {
        public object CalculatedValue { get { return value; } }

        public void StartSummarize()
        {
            value = new MoneyAmount(default(Currency),0);
        }

        public void AddItem(object item)
        {
            var amount = (MoneyAmount) item;
            // The total takes each item's currency before adding, so the result carries the
            // currency of the last item added.
            if (value.Currency != amount.Currency)
            {
                value.Currency = amount.Currency;
            }
            value += amount;
        }

        public void FinalizeSummarize()
        {
        }

        MoneyAmount value;
    }
}
