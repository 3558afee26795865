/*
 * Converts one recorded poker hand into a single XML document for display, with player seats,
 * showdown results, winners, the hero's cards and position, localized UI strings, game settings,
 * program info, a per-street action log and the raw hand history text. ToXml builds every section
 * itself. It calls the private helpers for card lists, grouped action lists, per-street pot sums
 * and localized hand descriptions. The only running state is the pot total and active-player
 * count, carried from street to street in a fixed order: setup, preflop, flop, turn, river. That
 * order decides each street's starting values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Action;
using LorvoTix.Utility;
using LorvoTix.Elephant.Forms.Properties;
using System.Globalization;

namespace LorvoTix.Elephant.PokerHand
{
    /// <summary>
    /// Extension methods on IHand. ToXml is the only public entry point, and the other members are
    /// its helpers.
    /// </summary>
    public static class HandExtension
    {
        /// <summary>
        /// Returns a new "Hand" element. Children are added in this order: Showdown (only when
        /// there are showdown hands), Winners, Players, Hero, Localisation, GameType (only when
        /// GameType is set), FinalPot, ElephantInfo, Phases, OriginalHandHistory. Consumers that
        /// rely on element position depend on this order.
        /// </summary>
        public static XElement ToXml(this IHand hand)
        {
            XElement handE = new XElement("Hand");

            XElement players = new XElement("Players");
            // The player loop reads from this reversed sequence by index, so the Player elements
            // come out in the opposite order to hand.Players.
            var reversedPlayerList = hand.Players.Reverse();

            var preflopActions = hand.GetActionsByPhase(PokerPhase.Preflop);
            var antes = hand.GetActionsByPhase(PokerPhase.Setup);
            // A player gets show="true" if they match any of three rules: they started a
            // MiscBlindAction in setup, they started any ValueAction preflop, or they are the big
            // blind and took a preflop action other than Surrender. A player who only folded
            // preflop outside the big blind is left out.
            var shows = (
                    from x in antes
                    where x is MiscBlindAction
                    select x.Initiator)
                    .Union(
                    (from x in preflopActions
                    where x is ValueAction
                    select x.Initiator).Union(
                    from x in preflopActions
                    where hand.GetLogicalPosition(x.Initiator) == LogicalPosition.BigBlind
                        && !(x.Kind == ActionKind.Surrender)
                    select x.Initiator))
                    .Distinct();

            // Loops by index up to hand.Players.Count, so the reversed sequence must hold the same
            // number of players.
            for (int i = 0; i < hand.Players.Count; i++)
            {
                String name = reversedPlayerList.ElementAt(i).Name;

                Double stack = reversedPlayerList.ElementAt(i).Stack;

                ICardCollection cards = reversedPlayerList.ElementAt(i).HoleCards;

                // Name and Stack are written as plain attributes. Position is the short string for
                // the player's logical position, looked up by name, so names must be unique for
                // positions to be right.
                XElement player_e = new XElement("Player",
                new XAttribute("Name", name),
                new XAttribute("Position", hand.GetLogicalPosition(name).ToShortString()),
                new XAttribute("Stack", stack),
                        new XAttribute("show", shows.Contains(name)));

                // Players without known hole cards get no Cards child at all, rather than an empty
                // one.
                if (cards != null)
                {
                    player_e.Add(GetCards(cards));
                }
                players.Add(player_e);
            }

            // A null or empty ShowdownHands list leaves out the whole Showdown element.
            if (hand.ShowdownHands != null && hand.ShowdownHands.Count > 0)
            {
                XElement showdown = new XElement("Showdown");

                foreach (var handValue in hand.ShowdownHands)
                {
                    XElement handElement = new XElement("ShowdownHand");
                    // A showdown hand counts as winning when its player's name is in WinnerNames.
                    Boolean isWinningHand = hand.WinnerNames.Contains(handValue.PlayerName);

                    // data for known hand
                    handElement.Add(new XAttribute("PlayerName", handValue.PlayerName));
                    handElement.Add(new XAttribute("Winning", isWinningHand));
                    handElement.Add(new XAttribute("Kind", handValue.Kind));

                    // Every shown hand gets a localized description such as the pair or flush it
                    // made. Only winners also get the win text below.
                    handElement.Add(new XElement("LocalizedShowText", GetLocalizedShowdownShowHandText(handValue)));

                    if (isWinningHand)
                    {
                        // The payout is found at the same index as the winner's name in
                        // WinnerNames, so WinnerNames and WinnerAmountPayout must be parallel
                        // lists. The amount is divided by 100 and formatted with the invariant
                        // culture before it goes into the localized win sentence.
                        handElement.Add(new XElement("LocalizedWinText", GetLocalizedShowdownWinHandText(
                               handValue,
                               (hand.WinnerAmountPayout.ElementAt(hand.WinnerNames.IndexOf(handValue.PlayerName)).Amount / 100L).ToString(CultureInfo.InvariantCulture))));
                    }
                    handElement.Add(GetCards(handValue.Cards));

                    showdown.Add(handElement);
                }
                handE.Add(showdown);
            }

            // Pairs WinnerNames and WinnerAmountPayout by position. For example, with names [A, B]
            // and payouts [300, 150], this gives Winner A with Amount 300 and Winner B with Amount
            // 150. There must be at least as many payouts as names, or ElementAt throws.
            XElement winners = new XElement("Winners");
            for (var i = 0; i < hand.WinnerNames.Count(); i++)
            {
                winners.Add(
                    new XElement("Winner",
                        new XAttribute("Amount",hand.WinnerAmountPayout.ElementAt(i).Amount),
                        hand.WinnerNames.ElementAt(i)));
            }

            handE.Add(winners);

            // add players
            handE.Add(players);

            // Hero name, hole cards and position are repeated here on their own, so a consumer
            // does not have to search the Players list.
            XElement hero = new XElement("Hero");
            hero.Add(new XElement("Name", hand.Hero));
            hero.Add(GetCards(hand.HeroHoleCards));
            String heroPositionString = hand.GetLogicalPosition(hand.Hero).ToShortString();
            hero.Add(new XElement("Position", heroPositionString));
            handE.Add(hero);

            //
            // add all languange data regarding poker strings
            //

            // generate hero position string, since it differs a lot for different langs
            // this is used for the sng
            var heroPositionStringElement = new XElement("HeroPositionString",
                string.Format(LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_StringFormat_HeroPosition, heroPositionString));

            // The Localisation section holds the current UI language's words for labels and action
            // verbs. HeroPositionString is already formatted with the hero's short position
            // string, and the all-in suffix wraps the poker library's all-in text in parentheses.
            XElement loc = new XElement("Localisation");
            loc.Add(heroPositionStringElement);
            
            loc.Add(new XElement("PositionString", LocalizedMessages.SngDetailsPosition));
            loc.Add(new XElement("StackString", LocalizedMessages.SngDetailsStack));
            loc.Add(new XElement("PreflopString", LocalizedMessages.SngDetailsPreflop));
            loc.Add(new XElement("FlopString", LocalizedMessages.SngDetailsFlop));
            loc.Add(new XElement("TurnString", LocalizedMessages.SngDetailsTurn));
            loc.Add(new XElement("RiverString", LocalizedMessages.SngDetailsRiver));
            loc.Add(new XElement("FinalPotString", LocalizedMessages.SngDetailsFinalPot));
            loc.Add(new XElement("RaiseString", LocalizedMessages.SnGDetailsActionVerbRaise));
            loc.Add(new XElement("CallString", LocalizedMessages.SnGDetailsActionVerbCall));
            loc.Add(new XElement("BetString", LocalizedMessages.SnGDetailsActionVerbBet));
            loc.Add(new XElement("CheckString", LocalizedMessages.SnGDetailsActionVerbCheck));
            loc.Add(new XElement("FoldString", LocalizedMessages.SnGDetailsActionVerbFold));
            loc.Add(new XElement("FoldPluralString", LocalizedMessages.SnGDetailsActionVerbFoldPlural));
            loc.Add(new XElement("HeroIsString", LocalizedMessages.SnGDetailsHeroIs));
            loc.Add(new XElement("WithString", LocalizedMessages.SngDetailsWith));
            loc.Add(new XElement("ToString", LocalizedMessages.SngDetailsTo));
            // player plural
            loc.Add(new XElement("PlayersString", LocalizedMessages.SnGDetailsPlayerPlural));
            loc.Add(new XElement("HandRecorderString", LocalizedMessages.SnGDetailsHandRecorderInfo));
            loc.Add(new XElement("ByString", LocalizedMessages.SnGDetailsBy));
            loc.Add(new XElement("ResultsString", LocalizedMessages.SngDetailsResultsFollow));
            loc.Add(new XElement("AllInString", LocalizedMessages.SngDetailsAllIn));
            // appended to bet/call amount
            loc.Add(new XElement("AllInSuffixString", string.Format("{0}{1}{2}", "(", LorvoTix.Elephant.Poker.Properties.LocalizedMessages.AllIn, ")")));
            // uncalled
            loc.Add(new XElement("UncalledString", LocalizedMessages.SngDetailsUncalled));
            // The two strings below describe known players and the results highlight.
            loc.Add(new XElement("KnownPlayersString", LocalizedMessages.SngDetailsKnownPlayersString));

            loc.Add(new XElement("ResultsHighlightString", LocalizedMessages.SngDetailsResultsHighlightString));
            handE.Add(loc);

            //
            // game description
            //

            if (hand.GameType != null)
            {
                // Blind sizes are written only when the game type has a blind level. The flavour,
                // limit, ante and table size are always written once GameType is set.
                XElement gametype = new XElement("GameType");
                if (hand.GameType.BlindLevel != null)
                {
                    gametype.Add(new XElement("BigBlind", hand.GameType.BlindLevel.BigBlind));
                    gametype.Add(new XElement("SmallBlind", hand.GameType.BlindLevel.SmallBlind));
                }

                // id convenience, in all languages
                switch (hand.GameType.PokerFlavour)
                {
                    // Hold'em and Omaha get fixed text that does not depend on the language. Any
                    // other flavour falls back to the enum's name.
                    case PokerFlavour.Holdem:
                        gametype.Add(new XElement("PokerFlavour", "Hold'em"));
                        break;
                    case PokerFlavour.Omaha:
                        gametype.Add(new XElement("PokerFlavour", "Omaha"));
                        break;
                    default:
                        gametype.Add(new XElement("PokerFlavour", hand.GameType.PokerFlavour));
                        break;
                }


                switch (hand.GameType.Limit)
                {
                    // Only no-limit gets the hyphenated label. Every other limit writes its enum
                    // name.
                    case Limit.NoLimit:
                        gametype.Add(new XElement("Limit", "No-Limit"));
                        break;

                    default:
                        gametype.Add(new XElement("Limit", hand.GameType.Limit));
                        break;

                }

                // ante collection is in setup!
                var anteActions = hand.GetActionsByType(typeof(AnteAction));
                // Uses the amount of the first AnteAction found in the hand as the game's ante.
                // With no ante actions, 0 is written so the Ante element is always present.
                if (anteActions.Count > 0)
                {
                    AnteAction ante = anteActions[0] as AnteAction;
                    gametype.Add(new XElement("Ante", ante.Amount));
                }
                else
                {
                    gametype.Add(new XElement("Ante", 0));
                }
                // TableSize comes from the hand itself, not from the GameType object.
                gametype.Add(new XElement("TableSize", hand.TableSize));

                // game type
                handE.Add(gametype);
            }

            // FinalPot takes hand.Pot directly. It is separate from the running potSum built for
            // the Phases section.
            handE.Add(new XElement("FinalPot", new XAttribute("Amount", hand.Pot)));

            XElement elephantInfo = new XElement("ElephantInfo");
            // add version
            var assemblyVersion = ApplicationPaths.MainAssembly != null ?
                ApplicationPaths.MainAssembly.GetName().Version : new Version(0, 0, 0, 0);

            // When no main assembly is available the version is 0.0.0.0. ToString(4) always prints
            // all four parts.
            elephantInfo.Add(new XElement("Version", assemblyVersion.ToString(4)));

            // add a pleasant hint...
            elephantInfo.Add(new XElement("WebSite", "www.handvendor.example"));
            elephantInfo.Add(new XElement("Uri", "http://www.handvendor.example/"));

            // This link text comes from the localized resource, so it can differ by language.
            elephantInfo.Add(new XElement("ElephantUri", LocalizedUri.ElephantSoftwareHome));

            // and let us give credits to the building blocks... at least offer the possibility
            elephantInfo.Add(new XElement("Name", ApplicationPaths.ApplicationName));
            handE.Add(elephantInfo);

                // potSum is the pot at the start of each street. After a street is written, the
                // sum of that street's ValueAction amounts is added to it.
                long potSum = 0;
                // activePlayers starts at the full seat count and drops by the number of Surrender
                // actions in each written street.
                int activePlayers = hand.Players.Count;

                XElement phasesE = new XElement("Phases");

                //
                // Setup
                // antes aka blinds, that is everything before the preflop actions
                //
                var actions = antes;
                // Setup covers the blinds and antes posted before preflop play. It always starts
                // with pot 0 and every player active.
                if (actions.Count != 0)
                {
                    phasesE.Add(new XElement("Setup",
                        new XElement("StartingPot", new XAttribute("Amount", potSum)),
                        new XElement("ActivePlayers", new XAttribute("Count", activePlayers)),
                        GetActions(actions)
                        ));
                    // Worked example: 6 players, setup value actions of 10 and 20, and two preflop
                    // surrenders. Preflop then shows StartingPot 30 and ActivePlayers 6. The flop
                    // shows StartingPot 30 plus the preflop sum and ActivePlayers 4.
                    potSum += SumPot(actions);
                    activePlayers -= actions.Count(x => x.Kind == ActionKind.Surrender);
                }

                //
                // Preflop
                //
                actions = preflopActions;
                // An empty action list skips a street entirely. Its amounts and surrenders then
                // never enter the running totals.
                if (actions.Count != 0)
                {
                    phasesE.Add(new XElement("Preflop",
                        new XElement("StartingPot", new XAttribute("Amount", potSum)),
                        new XElement("ActivePlayers", new XAttribute("Count", activePlayers)),
                        GetActions(actions)
                        ));
                    potSum += SumPot(actions);
                    activePlayers -= actions.Count(x => x.Kind == ActionKind.Surrender);
                }

                #region flop

                // The flop is written only when flop cards exist. Its card list sits before its
                // actions inside the Flop element.
                if (hand.Flop != null && hand.Flop.Count > 0)
                {
                    actions = hand.GetActionsByPhase(PokerPhase.Flop);
                    phasesE.Add(new XElement("Flop",
                        new XElement("StartingPot", new XAttribute("Amount", potSum)),
                        new XElement("ActivePlayers", new XAttribute("Count", activePlayers)),
                        GetCards(hand.Flop),
                        GetActions(actions)));
                    potSum += SumPot(actions);
                    activePlayers -= actions.Count(x => x.Kind == ActionKind.Surrender);
                }

                #endregion

                #region turn

                Card turn = hand.Turn;
                // An Unknown value marks a turn that was never dealt. A single card is still
                // wrapped in a Cards element so it matches the flop's shape.
                if (turn.Value != CardValue.Unknown)
                {
                    actions = hand.GetActionsByPhase(PokerPhase.Turn);
                    phasesE.Add(new XElement("Turn",
                        new XElement("StartingPot", new XAttribute("Amount", potSum)),
                        new XElement("ActivePlayers", new XAttribute("Count", activePlayers)),
                        GetCards(hand.Turn),
                        GetActions(actions)));

                    potSum += SumPot(actions);
                    activePlayers -= actions.Count(x => x.Kind == ActionKind.Surrender);
                }

                #endregion

                #region river

                // As with the turn, an Unknown river value means the hand ended before the river.
                if (hand.River.Value != CardValue.Unknown)
                {
                    // The turn's surrenders are already subtracted, and no phase follows that
                    // would read the river's amounts.
                    actions = hand.GetActionsByPhase(PokerPhase.River);
                    phasesE.Add(new XElement("River",
                        new XElement("StartingPot", new XAttribute("Amount", potSum)),
                        new XElement("ActivePlayers", new XAttribute("Count", activePlayers)),
                        GetCards(hand.River),
                        GetActions(actions)));
                }

                #endregion
            
            // All written streets sit under one Phases element, in street order.
            handE.Add(phasesE);

            // The raw hand history text is added last, as it was given.
            handE.Add(new XElement("OriginalHandHistory", hand.HandHistory));

            return handE;
        }

        /// <summary>
        /// Builds the localized description of a shown hand from its kind. The ranks come from
        /// fixed positions in handValue.Cards, starting with the first card as the main rank. Ranks
        /// that name a group of cards, such as trips, pairs or quads, use the plural word, and
        /// single high cards use the singular. Any kind not listed gives "?".
        /// </summary>
        private static string GetLocalizedShowdownShowHandText(LorvoTix.Elephant.Poker.WinningHand.IHandValueData handValue)
        {
            string handDescription = "?";

            switch (handValue.Kind)
            {
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.RoyalFlush:
                    handDescription = LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_RoyalFlush;
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.StraightFlush:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_StraightFlush, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.FourOfAKind:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_FourOfAKind, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.FullHouse:
                    // A full house reads Cards[0] for the three and Cards[3] for the pair. The
                    // card list must put the three matching cards first and the pair after them.
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_FullHouse, GetLocalizedCardValueText(handValue.Cards[0], true), GetLocalizedCardValueText(handValue.Cards[3], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Flush:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_Flush, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Straight:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_Straight, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.ThreeOfAKind:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_ThreeOfAKind, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.TwoPairs:
                    // Two pairs read Cards[0] and Cards[2], which assumes the cards are ordered as
                    // higher pair, then lower pair.
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_TwoPairs, GetLocalizedCardValueText(handValue.Cards[0], true), GetLocalizedCardValueText(handValue.Cards[2], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Pair:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_Pair, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.HighCard:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_ShowFormat_HighCard, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
            }

            return handDescription;
        }

        /// <summary>
        /// Does the same as the shown-hand text, but with the localized win formats. The amount is
        /// always the first format argument, and the ranks follow from the same card positions. An
        /// unmatched kind gives "?".
        /// </summary>
        private static string GetLocalizedShowdownWinHandText(LorvoTix.Elephant.Poker.WinningHand.IHandValueData handValue, string amount)
        {
            string handDescription = "?";

            switch (handValue.Kind)
            {
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.RoyalFlush:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_RoyalFlush, amount);
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.StraightFlush:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_StraightFlush, amount, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.FourOfAKind:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_FourOfAKind, amount, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.FullHouse:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_FullHouse, amount, GetLocalizedCardValueText(handValue.Cards[0], true), GetLocalizedCardValueText(handValue.Cards[3], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Flush:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_Flush, amount, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Straight:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_Straight, amount, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.ThreeOfAKind:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_ThreeOfAKind, amount, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.TwoPairs:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_TwoPairs, amount, GetLocalizedCardValueText(handValue.Cards[0], true), GetLocalizedCardValueText(handValue.Cards[2], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.Pair:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_Pair, amount, GetLocalizedCardValueText(handValue.Cards[0], true));
                    break;
                case LorvoTix.Elephant.Poker.WinningHand.HandValueKind.HighCard:
                    handDescription = String.Format(CultureInfo.CurrentUICulture, LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_WinFormat_HighCard, amount, GetLocalizedCardValueText(handValue.Cards[0], false));
                    break;
            }

            return handDescription;
        }

        /// <summary>
        /// Maps a card's value to its localized rank word, choosing the plural or singular
        /// resource. Any value not listed, such as Unknown, gives "?".
        /// </summary>
        private static string GetLocalizedCardValueText(Card card, bool plural)
        {
            string cardValue = "?";
            switch (card.Value)
            {
                case CardValue.Ace:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Ace_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Ace_singular;
                    break;
                case CardValue.King:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_King_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_King_singular;
                    break;
                case CardValue.Queen:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Queen_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Queen_singular;
                    break;
                case CardValue.Jack:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Jack_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_Jack_singular;
                    break;
                case CardValue.Ten:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_10_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_10_singular;
                    break;
                case CardValue.Nine:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_9_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_9_singular;
                    break;
                case CardValue.Eight:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_8_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_8_singular;
                    break;
                case CardValue.Seven:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_7_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_7_singular;
                    break;
                case CardValue.Six:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_6_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_6_singular;
                    break;
                case CardValue.Five:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_5_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_5_singular;
                    break;
                case CardValue.Four:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_4_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_4_singular;
                    break;
                case CardValue.Three:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_3_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_3_singular;
                    break;
                case CardValue.Two:
                    cardValue = plural ? LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_2_plural : LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_CardValue_2_singular;
                    break;

            }

            return cardValue;
        }

        /// <summary>
        /// Adds up the Amount of every ValueAction in the collection. Other action kinds count as
        /// zero, so a street with only checks and folds adds nothing to the pot.
        /// </summary>
        private static Int64 SumPot(IPokerActionCollection actions)
        {
            Int64 result = 0;
            foreach (var action in actions)
            {
                var valueAction = action as ValueAction;
                if (valueAction != null)
                {
                    result += valueAction.Amount;

                }
            }
            return result;
        }

        /// <summary>
        /// The suit is written as its enum name and the value as its short string form.
        /// </summary>
        private static XElement GetCard(Card card)
        {
            XElement e = new XElement("Card");
            e.Add(new XElement("Suit", card.Suit));
            e.Add(new XElement("Value", card.Value.ToShortString()));
            return e;
        }

        /// <summary>
        /// Wraps a single card, such as the turn or river, in a Cards element so that every street
        /// uses the same layout.
        /// </summary>
        private static XElement GetCards(Card card)
        {
            XElement e = new XElement("Cards");
            e.Add(GetCard(card));
            return e;
        }

        /// <summary>
        /// Writes the cards in the collection's enumeration order. An empty collection gives an
        /// empty Cards element.
        /// </summary>
        private static XElement GetCards(ICardCollection cards)
        {
            XElement cardContainerE = new XElement("Cards");
            foreach (Card card in cards)
            {
                cardContainerE.Add(GetCard(card));
            }
            return cardContainerE;
        }

        /// <summary>
        /// Groups consecutive actions that share a kind into one ActionGroup, and starts a new
        /// group whenever the kind changes. For example, Fold, Fold, Call, Fold gives three groups,
        /// holding 2, 1 and 1 actions. A null or empty collection gives an empty Actions element.
        /// </summary>
        private static XElement GetActions(IPokerActionCollection actions)
        {
            XElement actionsE = new XElement("Actions");
            ActionKind last = ActionKind.None;
            XElement curParent = null;
            if (actions != null)
            {
                if (actions.Count != 0)
                {
                    foreach (IPokerAction action in actions)
                    {
                        // Every action must be a PokerAction, because the cast throws on any other
                        // type and each action is written through that class's own ToXml.
                        var pokerAction = (LorvoTix.Elephant.PokerHand.Action.PokerAction)action;
                        // last starts at None, so the first action opens a group as long as its
                        // kind is not None. The same kind appearing again after a different kind
                        // opens a new group.
                        if (last != pokerAction.Kind)
                        {
                            last = pokerAction.Kind;
                            curParent = new XElement("ActionGroup", new XAttribute("ActionKind", pokerAction.Kind.ToString()));
                            actionsE.Add(curParent);

                        }
                        curParent.Add(pokerAction.ToXml());
                    }
                }
            }
            return actionsE;
        }
    }
}
