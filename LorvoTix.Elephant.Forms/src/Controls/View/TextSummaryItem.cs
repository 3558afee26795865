/*
 * Returns the text given to the constructor as its calculated value; the summarize calls ignore
 * their input and change nothing.
 */
namespace LorvoTix.Elephant.Forms.Controls.View
{
    public class TextSummaryItem : ISummarizeItem
    {
        private string value;

        public TextSummaryItem(string text)
        {
            value = text;
        }

        public object CalculatedValue
        {
            get { return value; }
        }

        public void StartSummarize() { }

        public void AddItem(object item) { }

        public void FinalizeSummarize() { }
    }
}
