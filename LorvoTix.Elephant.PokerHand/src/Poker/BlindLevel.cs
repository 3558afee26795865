namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// The blinds of a tourney level, in cents or chips.
	/// </summary>
	public class BlindLevel
	{
		public int Level { get; set; }

		public long SmallBlind { get; set; }

		public long BigBlind { get; set; }
	}
}
