/*
 * Hands out one shared factory through Instance; each call to Create builds and returns a new
 * WinningHandEvaluator instead of reusing one.
 */
using LorvoTix.Elephant.Poker.WinningHand;

namespace LorvoTix.Elephant.PokerHand.Analysis.WinningHand
{
	/// <summary>
	/// Creates the evaluators of showdown hands.
	/// </summary>
	public class WinningHandEvaluatorFactory : IWinningHandEvaluatorFactory
	{
		private static readonly WinningHandEvaluatorFactory instance = new WinningHandEvaluatorFactory();

		public static WinningHandEvaluatorFactory Instance
		{
			get { return instance; }
		}

		public IWinningHandEvaluator Create()
		{
			return new WinningHandEvaluator();
		}
	}
}
