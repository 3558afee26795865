using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Poker.Parser;

namespace LorvoTix.Elephant.Parser
{
	/// <summary>
	/// Knows the hand-history parsers and finds the one for a text.
	/// </summary>
	public class ParserFactory : IParserFactory
	{
		private static readonly ParserFactory instance = new ParserFactory();

		private readonly IList<PokerStarsTourneyParser> parsers = new[] { new PokerStarsTourneyParser() };

		public static ParserFactory Instance
		{
			get { return instance; }
		}

		public IHandParser FindParser(string handHistory)
		{
			return parsers.FirstOrDefault(parser => parser.CanParse(handHistory));
		}
	}
}
