/*
 * Averages durations: StartSummarize resets the total and count, AddItem parses and adds each
 * item, and FinalizeSummarize replaces the total with the mean.
 */
using System;

namespace LorvoTix.Elephant.Forms.Controls
{
    public class DurationAverageSummarizeItem : ISummarizeItem
    {
        public object CalculatedValue { get { return value; } }

        public void StartSummarize()
        {
            value = default(TimeSpan);
            divisor = 0;
        }

        public void AddItem(object item)
        {
            var duration = TimeSpan.Parse(item.ToString());
            
            value += duration;
            divisor ++;
        }

        public void FinalizeSummarize()
        {
            // Truncates to whole seconds, e.g. 10s and 15s give 25/2 = 12.5, stored as 12s; with
            // no items the result is zero.
            value = divisor > 0 ? new TimeSpan(0, 0, (int)(value.TotalSeconds/divisor)) : new TimeSpan(0, 0, 0);
        }

        TimeSpan value;
        int divisor;
    }
}
