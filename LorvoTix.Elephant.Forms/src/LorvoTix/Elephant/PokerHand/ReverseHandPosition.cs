/*
 * Defines ten position values, numbered from BB at 0 through UTG1 at 9.
 */
namespace LorvoTix.Elephant.PokerHand {
	public enum ReverseHandPosition {
		BB,
		SB,
		BU,
		CO,
		MP3,
		MP2,
		MP1,
		UTG3,
		UTG2,
		UTG1
	}
}
