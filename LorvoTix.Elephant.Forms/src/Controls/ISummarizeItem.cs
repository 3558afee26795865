namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// A column total is built in three steps: StartSummarize, then AddItem for each row, then
    /// FinalizeSummarize.
    /// </summary>
    public interface ISummarizeItem
    {
        /// <summary>
        /// Read this only after FinalizeSummarize.
        /// </summary>
        object CalculatedValue { get; }

        /// <summary>
        /// Called befor iteration
        /// </summary>
        void StartSummarize ();

        /// <summary>
        /// All items to summarize get added on demand of the GUI by this method
        /// </summary>
        /// <param name="item"></param>
        void AddItem (object item);

        /// <summary>
        /// Called after iteration
        /// </summary>
        void FinalizeSummarize ();
    }
}
