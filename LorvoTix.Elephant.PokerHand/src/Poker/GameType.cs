namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// The game a hand is played in: flavour, limit, tourney kind and blinds.
	/// </summary>
	public class GameType
	{
		public Limit Limit { get; set; }

		public TourneyKind TourneyKind { get; set; }

		public PokerFlavour PokerFlavour { get; set; }

		public BlindLevel BlindLevel { get; set; }

		/// <summary>
		/// Gets or sets whether no small blind was posted in the hand.
		/// </summary>
		public bool MissingSmallBlind { get; set; }
	}
}
