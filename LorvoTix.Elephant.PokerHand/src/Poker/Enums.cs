namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// The betting rounds of a hand. Blinds and antes are posted in the setup, before the preflop.
	/// </summary>
	public enum PokerPhase
	{
		Undefined = 0,
		Setup = Undefined,
		PreFlop,
		Preflop = PreFlop,
		Flop,
		Turn,
		River
	}

	/// <summary>
	/// What a player does. The names of one value mean the same action.
	/// </summary>
	public enum ActionKind
	{
		/// <summary>
		/// No action; never the kind of a recorded one.
		/// </summary>
		None = 0,
		Ante,
		SmallBlind,
		BigBlind,
		/// <summary>
		/// Any other blind, such as a dead blind.
		/// </summary>
		MiscBlind,
		Surrender,
		PlayerFold = Surrender,
		Check,
		Call,
		Bet,
		Raise,
		/// <summary>
		/// The part of a bet that no one called and that goes back to the player (a negative amount).
		/// </summary>
		UncalledBet
	}

	/// <summary>
	/// The seat of a player relative to the button. The values count up in the order of the
	/// preflop action, from UTG at a full ten-seat table to the big blind.
	/// </summary>
	public enum LogicalPosition
	{
		Undefined = 0,
		UTG,
		UTGplus1,
		UTGplus2,
		MiddlePosition1,
		MiddlePosition2,
		Hijack,
		CutOff,
		Button,
		SmallBlind,
		BigBlind,

		/// <summary>
		/// The seat before UTG, the anchor of a hand with both blinds: the last player in the hand's
		/// list, who acts last before the flop.
		/// </summary>
		UTG_1 = BigBlind,

		/// <summary>
		/// The anchor of a hand without a small blind: one above the last player in the list.
		/// </summary>
		MP = BigBlind,

		/// <summary>
		/// The value that a hand without a small blind skips.
		/// </summary>
		MPplus2 = SmallBlind
	}

	public enum Currency
	{
		None = 0,
		Dollar,
		Euro
	}

	public enum PokerRoom
	{
		Empty = 0,
		PokerStars
	}

	public enum Limit
	{
		Unknown = 0,
		NoLimit,
		PotLimit,
		FixedLimit
	}

	public enum TourneyKind
	{
		Invalid = 0,
		SitAndGo
	}

	public enum PokerFlavour
	{
		Unknown = 0,
		Holdem,
		Omaha
	}

	public enum CardValue
	{
		Unknown = 0,
		Two = 2,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine,
		Ten,
		Jack,
		Queen,
		King,
		Ace
	}

	public enum Suit
	{
		Unknown = 0,
		Clubs,
		Diamonds,
		Hearts,
		Spades
	}
}
