namespace LorvoTix.Elephant.Poker.Parser
{
	/// <summary>
	/// Finds the parser that reads a hand-history text.
	/// </summary>
	public interface IParserFactory
	{
		/// <summary>
		/// Gets a parser for the text, or null when none reads it.
		/// </summary>
		IHandParser FindParser(string handHistory);
	}

	/// <summary>
	/// Fills a hand from its hand-history text.
	/// </summary>
	public interface IHandParser
	{
		/// <summary>
		/// Clears NeedsReparse of the hand, then fills it from its HandHistory.
		/// </summary>
		void Reparse(IHand hand);
	}
}
