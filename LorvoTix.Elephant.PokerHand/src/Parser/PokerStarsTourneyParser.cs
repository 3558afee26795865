/*
 * Turns one PokerStars tournament hand history into a Hand, with every amount stored in
 * hundredths. Reparse first splits the text into trimmed, non-empty lines. Fill then reads the
 * header and table lines and the seat lines that follow. AddPlayers adds the players in preflop
 * action order. ReadActions walks the rest of the lines, tracking the current phase and how much
 * each player has put in on the current street. A FormatException at any step sets the hand's
 * NeedsReparse flag back and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.Parser;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Action;
using LorvoTix.Utility;
using LorvoTix.Utility.Converter;

namespace LorvoTix.Elephant.Parser
{
	/// <summary>
	/// Reads the tournament hands that PokerStars writes, one hand per text. Amounts are kept in
	/// hundredths: 1500 chips become 150000.
	/// </summary>
	public class PokerStarsTourneyParser : IHandParser
	{
		/// <summary>
		/// The time zone of the room's clock, under its Windows or its IANA id.
		/// </summary>
		private static readonly TimeZoneInfo EasternTime = TimeZoneInfo.GetSystemTimeZones().First(zone => zone.Id == "Eastern Standard Time" || zone.Id == "America/New_York");

		/// <summary>
		/// The optional group before the date skips any text up to a "[", so the time taken is the
		/// one inside the brackets when a local time comes first.
		/// </summary>
		private static readonly Regex Header = new Regex(
			@"^PokerStars\ (Hand|Game)\ \#(?<hand>\d+):\s+Tournament\ \#(?<tourney>\d+),\ (?<buyIn>.+?)\ (?<flavour>Hold'em|Omaha)\ (?<limit>No\ Limit|Pot\ Limit|Limit)
			\ -\ (.*?,\ )?Level\ (?<level>[IVXLCDM]+)\ \((?<small>[\d.]+)/(?<big>[\d.]+)\)\ -\ ([^\[]*\[)?(?<date>\d{4}/\d{2}/\d{2}\ \d{1,2}:\d{2}:\d{2})",
			RegexExtension.DefaultOptions);

		private static readonly Regex Table = new Regex(@"^Table\ '(?<name>[^']*)'\ ((?<size>\d+)-max\ )?Seat\ \#(?<button>\d+)\ is\ the\ button", RegexExtension.DefaultOptions);
		private static readonly Regex Seat = new Regex(@"^Seat\ (?<seat>\d+):\ (?<name>.+?)\ \((?<stack>[$€]?[\d.]+)\ in\ chips", RegexExtension.DefaultOptions);
		/// <summary>
		/// A street line with cards captures only its last bracket: for "*** TURN *** [Ah Kd 2c]
		/// [7s]" the lazy match moves past the first bracket because "$" must follow, so the cards
		/// are "7s".
		/// </summary>
		private static readonly Regex Street = new Regex(@"^\*\*\*\ (?<street>FLOP|TURN|RIVER|SHOW\ DOWN|SUMMARY)\ \*\*\*.*?\[(?<cards>[^\]]*)\]$|^\*\*\*\ (?<street>SHOW\ DOWN|SUMMARY)\ \*\*\*", RegexExtension.DefaultOptions);
		/// <summary>
		/// Matched against the text after "name: ". For "raises 40 to 60", amount is 40 and total
		/// is 60. The all-in flag is set only by the trailing "and is all-in".
		/// </summary>
		private static readonly Regex Move = new Regex(
			@"^(?<move>folds|checks|calls|bets|raises|posts\ small\ blind|posts\ big\ blind|posts\ small\ &\ big\ blinds|posts\ the\ ante|shows|mucks)
			(\ (?<amount>[$€]?[\d.]+))?(\ to\ (?<total>[$€]?[\d.]+))?(\ \[(?<cards>[^\]]+)\])?(?<allIn>\ and\ is\ all-in)?",
			RegexExtension.DefaultOptions);
		private static readonly Regex Uncalled = new Regex(@"^Uncalled\ bet\ \((?<amount>[$€]?[\d.]+)\)\ returned\ to\ (?<name>.+)$", RegexExtension.DefaultOptions);
		/// <summary>
		/// Not anchored: it is matched from the end of the player's name onward.
		/// </summary>
		private static readonly Regex Collected = new Regex(@"\ collected\ (?<amount>[$€]?[\d.]+)\ from\ (main\ |side\ )?pot", RegexExtension.DefaultOptions);
		private static readonly Regex ShownInSummary = new Regex(@"\ (showed|mucked)\ \[(?<cards>[^\]]+)\]", RegexExtension.DefaultOptions);
		/// <summary>
		/// The pot and the rake may have any text between them, such as side-pot details, up to the
		/// "| Rake" part.
		/// </summary>
		private static readonly Regex TotalPot = new Regex(@"^Total\ pot\ (?<pot>[$€]?[\d.]+).*\|\ Rake\ (?<rake>[$€]?[\d.]+)", RegexExtension.DefaultOptions);

		/// <summary>
		/// Tells whether the text is a PokerStars tournament hand.
		/// </summary>
		public bool CanParse(string handHistory)
		{
			// Leading blank space is trimmed so that text before the first header line does not
			// stop the header pattern from matching.
			return !string.IsNullOrEmpty(handHistory) && Header.IsMatch(handHistory.TrimStart());
		}

		public void Reparse(IHand hand)
		{
			Hand target = hand as Hand;
			if (target == null)
			{
				throw new ArgumentException("Only a Hand can be parsed.", "hand");
			}

			// cleared first: the hand's own getters would parse again while it is filled; a text that
			// is refused stays to be parsed, so every read refuses it
			target.NeedsReparse = false;
			try
			{
				// Removing "\r" and dropping empty lines makes lines[0] the header and lines[1]
				// the table line for both Windows and Unix line endings.
				Fill(target, target.HandHistory.Replace("\r", string.Empty).Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0).ToList());
			}
			catch (FormatException)
			{
				target.NeedsReparse = true;
				throw;
			}
		}

		private static void Fill(Hand hand, IList<string> lines)
		{
			Match header = Header.Match(lines[0]);
			// A text with only one line is matched against an empty string, which fails and raises
			// the FormatException below.
			Match table = Table.Match(lines.Count > 1 ? lines[1] : string.Empty);
			if (!header.Success || !table.Success)
			{
				throw new FormatException("Not a PokerStars tournament hand: " + lines[0]);
			}

			// Any limit other than No Limit or Pot Limit is stored as fixed limit. Every hand read
			// here is marked as a sit-and-go.
			hand.HandId = new UniqueId
			{
				HandId = header.Groups["hand"].Value,
				PokerRoom = PokerRoom.PokerStars,
				Limit = header.Groups["limit"].Value == "No Limit" ? Limit.NoLimit : header.Groups["limit"].Value == "Pot Limit" ? Limit.PotLimit : Limit.FixedLimit,
				TourneyType = TourneyKind.SitAndGo
			};
			hand.GameType.PokerFlavour = header.Groups["flavour"].Value == "Omaha" ? PokerFlavour.Omaha : PokerFlavour.Holdem;
			// The blinds are read as amounts, so a level written "(10/20)" gives 1000 and 2000.
			hand.GameType.BlindLevel = new BlindLevel
			{
				Level = (int)header.Groups["level"].Value.ConvertRomanToNumber(),
				SmallBlind = Amount(header.Groups["small"].Value),
				BigBlind = Amount(header.Groups["big"].Value)
			};
			string buyIn = header.Groups["buyIn"].Value;
			// The currency comes from the buy-in text: "$" or "USD" gives dollars, "€" or "EUR"
			// gives euros, and anything else gives Currency.None.
			hand.HandCurrency = buyIn.Contains("$") || buyIn.Contains("USD") ? Currency.Dollar : buyIn.Contains("€") || buyIn.Contains("EUR") ? Currency.Euro : Currency.None;
			hand.ActionCurrency = Currency.None;
			hand.TourneyId = header.Groups["tourney"].Value;
			// the clock of the room, US Eastern time as written in the text (in brackets after a local time), kept as UTC
			hand.PlayDate = TimeZoneInfo.ConvertTimeToUtc(DateTime.ParseExact(header.Groups["date"].Value, "yyyy/MM/dd H:mm:ss", CultureInfo.InvariantCulture), EasternTime);

			hand.TableName = table.Groups["name"].Value;
			// The table number is the last word of the table name when it is numeric, so
			// "123456789 3" gives 3. A one-word name leaves TourneyTableNumber untouched.
			string[] tableName = hand.TableName.Split(' ');
			long tableNumber;
			if (tableName.Length > 1 && long.TryParse(tableName[tableName.Length - 1], out tableNumber))
			{
				hand.TourneyTableNumber = tableNumber;
			}

			int line = 2;
			List<Match> seats = new List<Match>();
			for (Match seat; line < lines.Count && (seat = Seat.Match(lines[line])).Success; line++)
			{
				seats.Add(seat);
			}

			if (seats.Count == 0)
			{
				throw new FormatException("No readable seats in the PokerStars tournament hand: " + lines[0]);
			}

			AddPlayers(hand, seats, int.Parse(table.Groups["button"].Value, CultureInfo.InvariantCulture), lines.Skip(line).ToList());
			hand.TableType = table.Groups["size"].Success ? table.Groups["size"].Value + "-max" : string.Empty;
			// Without an "n-max" in the table line, the size is taken from the default collection,
			// indexed by the seat count capped at 10.
			hand.TableSize = table.Groups["size"].Success
				? int.Parse(table.Groups["size"].Value, CultureInfo.InvariantCulture)
				: TableSizeCollection.DeserializeDefaultCollection()[Math.Min(seats.Count, 10)];

			// This must run after AddPlayers, because ReadActions takes the player names from
			// PlayersList.
			ReadActions(hand, lines.Skip(line).ToList());
		}

		/// <summary>
		/// Adds the players in the order of the preflop action: from the seat after the big blind
		/// round the table to the big blind, which is what the hand's positions count on.
		/// </summary>
		private static void AddPlayers(Hand hand, List<Match> seats, int buttonSeat, IList<string> rest)
		{
			List<string> names = seats.Select(seat => seat.Groups["name"].Value).ToList();
			// Finds the first line where a seated name is followed by ": " and the given move. It
			// gives null when no one posts that blind.
			Func<string, string> poster = move => rest.Select(text => PlayerOf(text, names, ": " + move)).FirstOrDefault(name => name != null);
			string smallBlind = poster("posts small blind");
			string bigBlind = poster("posts big blind");
			hand.GameType.MissingSmallBlind = smallBlind == null;

			// Finds the button seat, or the next occupied seat when the button's seat is empty.
			// With seats 1, 3, 6 and the button on 4, this gives index 2 (seat 6). When no seat is
			// that high, it falls back to index 0.
			int buttonIndex = Math.Max(0, seats.FindIndex(seat => int.Parse(seat.Groups["seat"].Value, CultureInfo.InvariantCulture) >= buttonSeat));
			// Without a big blind post, the big blind is assumed to be two places after the
			// button. With seats 1, 3, 6 and the button at index 2, (2 + 2) % 3 = 1, which is seat
			// 3.
			int lastIndex = bigBlind != null ? names.IndexOf(bigBlind) : (buttonIndex + 2) % seats.Count;
			for (int i = 1; i <= seats.Count; i++)
			{
				// Starts one place after the big blind and wraps around. With six seats and the
				// big blind at index 2, the order is indexes 3, 4, 5, 0, 1, 2. A player is flagged
				// as the button only when their seat number equals buttonSeat exactly.
				Match seat = seats[(lastIndex + i) % seats.Count];
				int seatNumber = int.Parse(seat.Groups["seat"].Value, CultureInfo.InvariantCulture);
				hand.AddPlayer(seat.Groups["name"].Value, Amount(seat.Groups["stack"].Value), seatNumber, seatNumber == buttonSeat);
			}
		}

		private static void ReadActions(Hand hand, IList<string> lines)
		{
			List<string> names = hand.PlayersList.Select(player => player.Name).ToList();
			PokerPhase phase = PokerPhase.Setup;
			// Holds each player's money put in on the current street. The HOLE CARDS line does not
			// reset it, so blinds posted in the setup still count against preflop raises.
			Dictionary<string, long> committed = names.ToDictionary(name => name, name => 0L);

			foreach (string line in lines)
			{
				Match street = Street.Match(line);
				if (street.Success)
				{
					switch (street.Groups["street"].Value)
					{
						case "FLOP":
							hand.AddFlopCards(street.Groups["cards"].Value);
							phase = PokerPhase.Flop;
							break;
						case "TURN":
							hand.AddTurn(street.Groups["cards"].Value);
							phase = PokerPhase.Turn;
							break;
						case "RIVER":
							hand.AddRiver(street.Groups["cards"].Value);
							phase = PokerPhase.River;
							break;
					}

					// Every street line resets the street totals, including SHOW DOWN and SUMMARY,
					// which leave the phase unchanged.
					names.ForEach(player => committed[player] = 0);
					continue;
				}

				if (line == "*** HOLE CARDS ***")
				{
					phase = PokerPhase.PreFlop;
					continue;
				}

				string name;
				Match match;
				// name.Length + 2 skips the name and the ": " after it, so the Move pattern sees
				// only the move text.
				if ((name = PlayerOf(line, names, ": ")) != null && (match = Move.Match(line.Substring(name.Length + 2))).Success)
				{
					ReadMove(hand, name, match, ref phase, committed);
				}
				else if (line.StartsWith("Dealt to ", StringComparison.Ordinal) && (name = PlayerOf(line.Substring(9), names, " [")) != null)
				{
					hand.Hero = name;
					// "Dealt to " has nine characters; the cards are what follows "name [", with
					// the closing bracket trimmed, so "Dealt to Ann [Ah Kd]" gives "Ah Kd".
					hand.AddHoleCards(name, line.Substring(9 + name.Length + 2).TrimEnd(']'));
				}
				else if ((match = Uncalled.Match(line)).Success && names.Contains(match.Groups["name"].Value))
				{
					// the bet that no one called goes back: it leaves the pot and the player's investment
					hand.AddAction(match.Groups["name"].Value, new ValueAction(ActionKind.UncalledBet, phase, -Amount(match.Groups["amount"].Value), false));
				}
				else if ((name = PlayerOf(line, names, " collected ")) != null && (match = Collected.Match(line, name.Length)).Success)
				{
					// Each "collected" line is passed on by itself, so a player who wins a main
					// pot and a side pot gives two calls.
					hand.AddWinnings(name, Amount(match.Groups["amount"].Value));
				}
				else if ((match = TotalPot.Match(line)).Success)
				{
					hand.Pot = Amount(match.Groups["pot"].Value);
					hand.Rake = Amount(match.Groups["rake"].Value);
				}
				else if (line.StartsWith("Seat ", StringComparison.Ordinal) && (match = ShownInSummary.Match(line)).Success)
				{
					// The name is read after "Seat n: " and must be followed by a space. The
					// longest matching name is chosen so that names containing spaces are found
					// whole.
					name = PlayerOf(line.Substring(line.IndexOf(": ", StringComparison.Ordinal) + 2), names, " ");
					if (name != null)
					{
						hand.AddHoleCards(name, match.Groups["cards"].Value);
					}
				}
			}
		}

		private static void ReadMove(Hand hand, string name, Match move, ref PokerPhase phase, IDictionary<string, long> committed)
		{
			// Moves without an amount, such as folds and checks, get 0.
			long amount = move.Groups["amount"].Success ? Amount(move.Groups["amount"].Value) : 0;
			bool allIn = move.Groups["allIn"].Success;
			switch (move.Groups["move"].Value)
			{
				case "folds":
					// A fold is recorded with the Surrender kind.
					hand.AddAction(name, new PokerAction(ActionKind.Surrender, phase));
					break;
				case "checks":
					hand.AddAction(name, new PokerAction(ActionKind.Check, phase));
					break;
				case "calls":
					hand.AddAction(name, new ValueAction(ActionKind.Call, phase, amount, allIn));
					committed[name] += amount;
					break;
				case "bets":
					hand.AddAction(name, new ValueAction(ActionKind.Bet, phase, amount, allIn));
					committed[name] += amount;
					break;
				case "raises":
					long total = Amount(move.Groups["total"].Value);
					// The money put in is the raise total less what the player already has on this
					// street. A big blind of 2000 that raises to 6000 puts in 4000, and the street
					// total becomes 6000.
					hand.AddAction(name, new RaiseAction(phase, total - committed[name], amount, total, allIn));
					committed[name] = total;
					break;
				case "posts the ante":
					// Antes do not add to the street total, so they do not lower the amount a
					// later raise is counted as putting in.
					hand.AddAction(name, new AnteAction(amount, allIn));
					break;
				case "posts small blind":
					hand.AddAction(name, new MiscBlindAction(ActionKind.SmallBlind, amount, allIn));
					committed[name] += amount;
					break;
				case "posts big blind":
					hand.AddAction(name, new MiscBlindAction(ActionKind.BigBlind, amount, allIn));
					committed[name] += amount;
					break;
				case "posts small & big blinds":
					hand.AddAction(name, new MiscBlindAction(ActionKind.MiscBlind, amount, allIn));
					committed[name] += amount;
					break;
				case "shows":
				case "mucks":
					// A show or muck line without cards adds nothing; the cards may still be read
					// from the summary.
					if (move.Groups["cards"].Success)
					{
						hand.AddHoleCards(name, move.Groups["cards"].Value);
					}

					break;
			}
		}

		/// <summary>
		/// Gets the longest player name that the text starts with, followed by the marker; null if
		/// none.
		/// </summary>
		private static string PlayerOf(string text, IEnumerable<string> names, string marker)
		{
			// The longest name wins because one name can be a prefix of another: "Ann B: folds"
			// matches both "Ann" and "Ann B" and gives "Ann B".
			return names.Where(name => text.StartsWith(name + marker, StringComparison.Ordinal)).OrderByDescending(name => name.Length).FirstOrDefault();
		}

		/// <summary>
		/// Reads chips or money, such as "1500" or "$1.80", in hundredths.
		/// </summary>
		private static long Amount(string text)
		{
			// A leading "$" or "€" is stripped. The number is read in the invariant culture, where
			// thousands separators are allowed, then multiplied by 100 and truncated, so "$1.80"
			// gives 180 and "1500" gives 150000.
			return (long)(decimal.Parse(text.TrimStart('$', '€'), NumberStyles.Number, CultureInfo.InvariantCulture) * 100);
		}
	}
}
