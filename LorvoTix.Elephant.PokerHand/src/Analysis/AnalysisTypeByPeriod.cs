namespace LorvoTix.Elephant.PokerHand.Analysis
{
	/// <summary>
	/// The periods that statistics are grouped by.
	/// </summary>
	public enum AnalysisTypeByPeriod
	{
		Day,
		Month,
		Year
	}
}
