namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// Short texts of the poker values, as the hand views show them.
	/// </summary>
	public static class PokerExtension
	{
		private static readonly string[] PositionTexts = { string.Empty, "UTG", "UTG+1", "UTG+2", "MP1", "MP2", "HJ", "CO", "BTN", "SB", "BB" };

		/// <summary>
		/// Gets "BB", "SB", "BTN", "CO", ... or an empty string for an undefined position.
		/// </summary>
		public static string ToShortString(this LogicalPosition position)
		{
			int index = (int)position;
			return index >= 0 && index < PositionTexts.Length ? PositionTexts[index] : string.Empty;
		}

		/// <summary>
		/// Gets "2" … "9", "T", "J", "Q", "K", "A", or "?" for an unknown card.
		/// </summary>
		public static string ToShortString(this CardValue value)
		{
			return value == CardValue.Unknown ? "?" : "23456789TJQKA"[value - CardValue.Two].ToString();
		}

		public static string ToUiString(this TourneyKind kind)
		{
			switch (kind)
			{
				case TourneyKind.SitAndGo:
					return "Sit & Go";
				default:
					return "Unknown";
			}
		}
	}
}
