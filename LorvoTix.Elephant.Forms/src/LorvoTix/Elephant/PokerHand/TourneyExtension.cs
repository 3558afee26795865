/*
 * Turns a Tourney into a "Tournament" XElement tree for display. Each child holds one tourney
 * value, such as duration, dates, counts, payout or buy-in. Most children also carry a localized
 * DisplayName heading. Label strings, the application startup path and the raw payout amount and
 * currency are added as plain children. A nested AllPlacements element lists every player under
 * the place they finished in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using System.Globalization;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Forms.Properties;
using System.Windows.Forms;

namespace LorvoTix.Elephant.PokerHand
{
	/// <summary>
	/// Extension methods to the Tourney class
	/// </summary>
	public static class TourneyExtension
	{
		#region Public Methods

		/// <summary>
		/// Converts a tourney object to an XElement representing the tourney
		/// </summary>
		/// <param name="tourney">the tourney</param>
		/// <returns>an XElement</returns>
		public static XElement ToXml(this Tourney tourney)
		{
			// Children are appended in the order of the Add calls below, so document order matches
			// code order. Value-bearing elements carry a DisplayName attribute, while the
			// label-string, path and raw payout elements have none.
			XElement root = new XElement("Tournament");

			//TourneyKind
			root.Add(new XElement("TourneyKind", new XAttribute("DisplayName", LocalizedMessages.SnGDetailsTourneyKindHeading), tourney.TourneyKind.ToUiString()));

			//Duration
			TimeSpan duration = tourney.TimeOfLastHand - tourney.TimeOfFirstHand; 
			// Whole minutes are rebuilt from the Days, Hours and Minutes components, so seconds
			// are dropped. For example, 1 day 2 h 5 min 40 s gives 1440 + 120 + 5 = 1565. If the
			// last hand's time precedes the first, every component is negative and so is the
			// result.
			int durationMinutes = duration.Minutes + duration.Hours * 60 + duration.Days * 1440;
            // Numbers are formatted with the invariant culture, so their text does not depend on
            // the user's locale. The start and end times and dates below use the current culture's
            // short formats instead.
            root.Add(new XElement("Duration", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsDurationHeading), durationMinutes.ToString(CultureInfo.InvariantCulture) }));

			//Start time
            root.Add(new XElement("StartTime", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsStartTimeHeading), tourney.TimeOfFirstHandLocal.ToShortTimeString() }));

			//Start date
            root.Add(new XElement("StartDate", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsStartDateHeading), tourney.TimeOfFirstHandLocal.ToShortDateString() }));

			//End time
            root.Add(new XElement("EndTime", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsEndTimeHeading), tourney.TimeOfLastHandLocal.ToShortTimeString() }));

			//End date
            root.Add(new XElement("EndDate", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsEndDateHeading), tourney.TimeOfLastHandLocal.ToShortDateString() }));

			//player count
            int playerCount = tourney.PlayerCount;
            // The count is formatted culture-independently, like the other numeric values in this
            // tree.
            root.Add(new XElement("PlayerCount", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsPlayerCountHeading), playerCount.ToString(CultureInfo.InvariantCulture) }));

			//Pay out
            root.Add(new XElement("PayOut", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsPayOutHeading), tourney.Payout.ToHumanReadableString() }));
			
			//Buy-In
            root.Add(new XElement("BuyIn", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsBuyInHeading), tourney.BuyIn.ToHumanReadableString() }));
			
			//Table count
            long tableCount = tourney.TableCount;
            // TableCount is read into a long rather than an int, and it is formatted with the
            // invariant culture.
            root.Add(new XElement("TableCount", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsTableCountHeading), tableCount.ToString(CultureInfo.InvariantCulture) }));
			
			//Placement
            int placement = tourney.Placement;
            // Placement is written as its raw integer, with no check against PlayerCount.
            root.Add(new XElement("Placement", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsPlacementHeading), placement.ToString(CultureInfo.InvariantCulture) }));

			//PokerRoom
            root.Add(new XElement("PokerRoom", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsPokerRoomHeading), tourney.PokerRoom.ToString() }));

			//Hand count
            int handCount = tourney.Hands.Count;
            // HandCount is taken from the size of the Hands collection rather than from a stored
            // counter.
            root.Add(new XElement("HandCount", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsHandCountHeading), handCount.ToString(CultureInfo.InvariantCulture) }));

			//Application Path
            root.Add(new XElement("ApplicationPath", Application.StartupPath));

			//PayOut in buy-ins
            root.Add(new XElement("PayOutInBuyIns", new object[] { new XAttribute("DisplayName", LocalizedMessages.SnGDetailsWinningsInBuyIns), tourney.PayoutInBuyIns }));

			//PayOutAmount
            root.Add(new XElement("PayOutAmount", tourney.Payout.Amount));

			//PayOutCurrency
            root.Add(new XElement("PayOutCurrency", tourney.Payout.Currency));

			//Hero
            root.Add(new XElement("Hero", new object[] { new XAttribute("DisplayName", "Hero"), tourney.Hero }));

			//Player String
            root.Add(new XElement("PlayerString", LocalizedMessages.SnGDetailsPlayer));

			//Hands String
            root.Add(new XElement("HandsString", LocalizedMessages.SnGDetailsHands));

			//Minutes String
            root.Add(new XElement("MinutesString", LocalizedMessages.SnGDetailsMinutes));

			//Unknown String
            root.Add(new XElement("UnknownString", LocalizedMessages.SnGDetailsUnknown));
			
			//InTheMoney
            root.Add(new XElement("InTheMoney", LocalizedMessages.SnGDetailsInTheMoney));

			//NotInTheMoney
            root.Add(new XElement("NotInTheMoney", LocalizedMessages.SnGDetailsNotInTheMoney));

			//Placements
			XElement placements = new XElement("AllPlacements");
			// Each entry maps a finishing place to a list of player names, so several players can
			// share one place. The output order follows the collection's enumeration order.
			foreach (KeyValuePair<int, List<string>> kvp in tourney.AllPlacements)
			{
				// A place whose list is empty adds nothing. If there are no entries at all,
				// AllPlacements stays an empty element.
				foreach (string player in kvp.Value)
				{
                    // One Placement element is created per player, so a shared place produces
                    // several siblings with the same Place attribute.
                    placements.Add(new XElement("Placement", new XAttribute("Place", kvp.Key), new XAttribute("Player", player)));
				}
			}
			// The placements container is attached only after it is filled, and it becomes the
			// last child of the root.
			root.Add(placements);

			// Only the element tree is returned. Saving it or transforming it into a view is left
			// to the caller.
			return root;
		}

		#endregion
	}
}
