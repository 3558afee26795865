/*
 * Models one played poker hand: its players, ordered action list, community cards, pot, rake and a
 * hero-centred view of the results. Data comes in through the Add* methods and setters, which a
 * hand-history parser calls, or lazily: many getters call CheckReparse, and while NeedsReparse is
 * true and HandHistory is non-empty, it asks ParserFactory for a parser. The hand is then wiped by
 * Reset and refilled by that parser. Reset leaves NeedsReparse true, so whether later reads parse
 * again depends on the parser clearing the flag. The per-street views filter the one action list,
 * and showdown evaluation is computed once through WinningHandEvaluatorFactory and cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand
{
	/// <summary>
	/// I represent a texas holdem hand with LimitSituations played at an online poker
	/// room. 
	/// </summary>
	public class Hand : LorvoTix.Reflection.IPropertyComparerIgnore, LorvoTix.Elephant.Poker.IHand
	{
		#region Constructors and Destructors

		/// <summary>
		/// The two factories are read only by Reparse and ShowdownHands. A Hand made with the
		/// parameterless constructor has both null, so they must be assigned before a reparse or a
		/// showdown evaluation can run.
		/// </summary>
		public Hand(LorvoTix.Elephant.Poker.Parser.IParserFactory parserFactory, LorvoTix.Elephant.Poker.WinningHand.IWinningHandEvaluatorFactory winningHandEvaluatorFactory) : this()
		{
            ParserFactory = parserFactory;
            WinningHandEvaluatorFactory = winningHandEvaluatorFactory;
		}

		/// <summary>
		/// Button seat -1 stands for no known seat and the tourney table starts at 1. NeedsReparse
		/// starts true, so the first guarded read after HandHistory is set triggers a parse.
		/// </summary>
		public Hand()
		{
			players = new IndexedPlayerCollection();
			actions = new List<LorvoTix.Elephant.Poker.IPokerAction>();
			// The per-street queries filter through this wrapper, while PlayersInShowdown,
			// HeroAmountWon and AddAction work on the raw actions list it is built from.
			actionsWrapper = new LorvoTix.Elephant.PokerHand.Action.PokerActionCollection(actions);
			flopCards = new CardCollection();
			buttonSeatNumber = -1;
			handId = new LorvoTix.Elephant.Poker.UniqueId();
			tourneyTableNumber = 1;
			gameType = new LorvoTix.Elephant.Poker.GameType();
			needsReparse = true;
			tourneyId = string.Empty;
		}

		#endregion Constructors and Destructors

		private UniqueId handId;
		private Currency actionCurrency;
		private string button;
		private DateTime playDate;
		private GameType gameType;
		private Currency handCurrency;
		private string hero;
		private int tableSize;
		private long tourneyTableNumber;
		private int highestPlayerSeatNumber;
		private string tourneyId;
		private long pot;
		private long rake;
		private LorvoTix.Elephant.Poker.Card river;
		private LorvoTix.Elephant.PokerHand.Action.PokerActionCollection actionsWrapper;
		private System.Collections.Generic.IList<LorvoTix.Elephant.Poker.IPokerAction> actions;
		private LorvoTix.Elephant.Poker.CardCollection flopCards;
		private string tableName;
		private string tableType;
		private LorvoTix.Elephant.Poker.Card turn;
		private IndexedPlayerCollection players;
		private int buttonSeatNumber;
		private bool needsReparse;
		private System.Collections.Generic.ICollection<LorvoTix.Elephant.Poker.WinningHand.IHandValueData> showdownHands;

		public LorvoTix.Elephant.Poker.WinningHand.IWinningHandEvaluatorFactory WinningHandEvaluatorFactory
		{
			get;
			set;
		}

		public LorvoTix.Elephant.Poker.Parser.IParserFactory ParserFactory
		{
			get;
			set;
		}

		#region Public Properties

		public virtual bool NeedsReparse
		{
			get
			{
				return needsReparse;
			}

			set
			{
				needsReparse = value;
			}
		}

		public virtual Currency ActionCurrency
		{
            get
            {
                return actionCurrency;
            }
            set
            {
                actionCurrency = value;
            }
		}

		public virtual IPokerActionCollection Actions
		{
			get
			{
				CheckReparse();
			    return actionsWrapper;
			}
		}

		public virtual string Button
		{
            get
            {
                return button;
            }
            set
            {
                button = value;
            }
		}

		[Obsolete("This property is only used to convert to old information object")]
		public virtual int ButtonSeatNumber
		{
			get
			{
				CheckReparse();
				return buttonSeatNumber;
			}

			set
			{
				buttonSeatNumber = value;
			}
		}

		public virtual DateTime PlayDate
		{
            get
            {
                return playDate;
            }
            set
            {
                // SpecifyKind only relabels the value as UTC without shifting the clock, so 14:00
                // stays 14:00 but is now treated as UTC. Reset assigns DateTime.Now to the field
                // directly and bypasses this setter.
                playDate = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
		}

	    public DateTime PlayDateLocal
	    {
	        get
	        {
	            // Converts the UTC-tagged stored value into the machine's local time zone.
	            return TimeZoneInfo.ConvertTime(playDate, TimeZoneInfo.Local);
	        }
	    }

	    public virtual ICardCollection Flop
		{
			get
			{
				CheckReparse();
                return flopCards;
			}
		}

		public virtual IPokerActionCollection FlopActions
		{
			get
			{
				return GetActionsByPhase(PokerPhase.Flop);
			}
		}

		public virtual GameType GameType
		{
            get
            {
                return gameType;
            }
            set
            {
                gameType = value;
            }
		}

		public virtual Currency HandCurrency
		{
            get
            {
                return handCurrency;
            }
            set
            {
                handCurrency = value;
            }
		}

		public virtual string HandHistory
		{
			get; set;
		}

		public virtual UniqueId HandId
		{
            get
            {
                return handId;
            }
            set
            {
                handId = value;
                // Limit and TourneyKind are copied from the id into GameType first, because
                // DistributeHandId reads them back from GameType into the id and into each player.
                GameType.Limit = handId.Limit;
                GameType.TourneyKind = handId.TourneyType;
                DistributeHandId();
            }
		}

		public virtual string TourneyId
		{
            get
            {
                return tourneyId;
            }
            set
            {
                tourneyId = value;
            }
		}

        public virtual long TourneyTableNumber
		{
			get
			{
				CheckReparse();
				return tourneyTableNumber;
			}

			set
			{
				tourneyTableNumber = value;
			}
		}

		public virtual string UniqueHandId
		{
            get
            {
                return handId.StringRepresentation;
            }
            set
            {
                handId.StringRepresentation = value;
                GameType.Limit = handId.Limit;
                GameType.TourneyKind = handId.TourneyType;
                DistributeHandId();
            }
		}

		public virtual bool HasShowdown
		{
			get
			{
				CheckReparse();
				// PlayersInShowdown already returns an empty list when fewer than two remain, so
				// this is true only when at least two players did not fold.
				return PlayersInShowdown.Count() > 1;
			}

			set
			{
			}
		}

		public IEnumerable<string> PlayersInShowdown
		{
			get
			{
				CheckReparse();
				// A player counts as in the showdown when their last recorded action is not a
				// fold, so the result depends on AddAction order. Players with no actions at all
				// never appear. Example: A raises, B calls, C folds gives A and B.
				var players = actions.GroupBy(action => action.Initiator).Where(playerActions => playerActions.Last().Kind != ActionKind.PlayerFold).
					Select(playerActions => playerActions.Last().Initiator).ToList();

				// A single remaining player means nobody else reached the end, so that lone name
				// is dropped too.
				if (players.Count() < 2) players.Clear();
				return players;
			}
		}

		public bool HeroWentToShowdown
		{
			get
			{
				return PlayersInShowdown.Contains(Hero);
			}
		}

		public virtual string Hero
		{
			get
			{
				return hero;
			}

			set
			{
				hero = value;
			}
		}

		public virtual int NROfPlayers
		{
			get
			{
				CheckReparse();
				return players.Count;
			}
		}

		public virtual int TableSize
		{
			get
			{
				return tableSize;
			}

			set
			{
				tableSize = value;
			}
		}

		public virtual int HighestPlayerSeatNumber
		{
			get
			{
				return highestPlayerSeatNumber;
			}

			protected set
			{
				highestPlayerSeatNumber = value;
			}
		}

		/// <summary>
		/// Gets all of the <see cref="PlayerHandInfo">Player Information Classes.</see>
		/// </summary>
		public virtual IPlayerCollection Players
		{
			get
			{
				CheckReparse();
			    return players.AsPlayerCollection();
			}
		}

		public virtual IIndexedPlayerCollection PlayersList
		{
			get
			{
				CheckReparse();
				return players;
			}
		}

		public virtual long Pot
		{
            get
            {
                return pot;
            }
            set
            {
                pot = value;
            }
		}

		public virtual IPokerActionCollection PreFlopActions
		{
			get
			{
				CheckReparse();
				return GetActionsByPhase(PokerPhase.PreFlop);
			}
		}

		public virtual long Rake
		{
            get
            {
                return rake;
            }
            set
            {
                rake = value;
            }
		}

		public virtual Card River
		{
            get
            {
                return river;
            }
            protected set
            {
                river = value;
            }
		}

		public virtual IPokerActionCollection RiverActions
		{
			get
			{
				return GetActionsByPhase(PokerPhase.River);
			}
		}

		public virtual IPokerActionCollection SetupActions
		{
			get
			{
				return GetActionsByPhase(PokerPhase.Undefined);
			}
		}

		public virtual string TableName
		{
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
		}

		public virtual string TableType
		{
            get
            {
                return tableType;
            }
            set
            {
                tableType = value;
            }
		}

		public virtual Card Turn
		{
			get
			{
				return turn;
			}

			protected set
			{
				turn = value;
			}
		}

		public virtual IPokerActionCollection TurnActions
		{
			get
			{
				return GetActionsByPhase(PokerPhase.Turn);
			}
		}
			
		#endregion Public Properties

        #region PDOColumn Backing Properties

		// These properties are used in the storm runtime objectmodel and do not have any intrinsic use.

		public virtual string FlopCardsString
		{
			get
			{
                return flopCards.ToString();
			}
			set
			{
				flopCards.FromString(value);
			}
		}

		public virtual string RiverString
		{
			get
			{
				return River.ToString();
			}

			set
			{
				River = new Card(value);
			}
		}

		public virtual string TurnString
		{
			get
			{
				return Turn.ToString();
			}

			set
			{
				Turn = new Card(value);
			}
		}

        #endregion PDOColumn Backing Properties

		#region Hero information Public Properties

		public virtual ICardCollection HeroHoleCards
		{
			get
			{
				// Returns an empty collection rather than null when the hero is not among the
				// players.
				ICardCollection result = null;
				if (PlayersList.Contains(Hero))
				{
					result = PlayersList[Hero].HoleCards;
				}
				else
				{
					result = new CardCollection();
				}

				return result;
			}
		}

		public virtual IPokerActionCollection HeroActionsPreFlop
		{
			get
			{
				return GetActionsByPhaseAndPlayer(PokerPhase.PreFlop, Hero);
			}
		}

		public virtual IPokerActionCollection HeroActionsFlop
		{
			get
			{
				return GetActionsByPhaseAndPlayer(PokerPhase.Flop, Hero);
			}
		}

		public virtual IPokerActionCollection HeroActionsTurn
		{
			get
			{
				return GetActionsByPhaseAndPlayer(PokerPhase.Turn, Hero);
			}
		}

		public virtual IPokerActionCollection HeroActionsRiver
		{
			get
			{
				return GetActionsByPhaseAndPlayer(PokerPhase.River, Hero);
			}
		}

		/// <summary>
		/// Gets the amount of money won or lost by the hero.
		/// </summary>
		/// <value>The hero amount won. Negative on loss.</value>
		public virtual MoneyAmount HeroAmountWon
		{
			get
			{
				CheckReparse();
				var result = new MoneyAmount(HandCurrency, 0);

				if (PlayersList.Contains(Hero))
				{
					// Investment is the sum of the amounts of the hero's ValueAction entries, and
					// the result is payout minus that sum. Example: the hero bets 50 and calls
					// 100, investing 150; a payout of 400 gives +250, and no payout gives -150.
					long investment = (from action in actions where action.Initiator == Hero && action is Action.ValueAction select ((Action.ValueAction)action).Amount).Sum();
					result.Amount = PlayersList[Hero].Payout - investment;
				}

				return result;
			}
		}

		public virtual IEnumerable<MoneyAmount> WinnerAmountPayout
		{
			get
			{
				// Yields one amount per player with a positive payout, in the players' insertion
				// order.
				return from player in PlayersList.Cast<PlayerHandInfo>() where player.Payout > 0 select new MoneyAmount(HandCurrency, player.Payout);
			}
		}

		public virtual IEnumerable<string> WinnerNames
		{
			get
			{
				return from player in PlayersList.Cast<PlayerHandInfo>() where player.Payout > 0 select player.Name;
			}
		}

		public virtual ICollection<LorvoTix.Elephant.Poker.WinningHand.IHandValueData> ShowdownHands
		{
			get
			{
				// The evaluation is cached after the first call until Reset or Reparse clears it. A
				// later change to cards or players through the setters will not show up here once
				// this has been computed.
				if (showdownHands == null)
				{
					if (HasShowdown)
					{
						var handsOfPlayers = new Dictionary<string, LorvoTix.Elephant.Poker.ICardCollection>();
						// Collects every non-hero player holding exactly two hole cards. The hero
						// is left out here and added separately only when the hero reached the
						// showdown, which keeps the dictionary keys from colliding on the hero's
						// name.
						var hands = from player in PlayersList.Cast<PlayerHandInfo>() where player.HoleCards != null && player.HoleCards.Count == 2 && player.Name != Hero select new { player.HoleCards, player.Name };

						if (HeroWentToShowdown)
                        {
                            handsOfPlayers.Add(Hero, HeroHoleCards);
                        }
						
						foreach(var hand in hands)
						{
						    // Dictionary.Add throws ArgumentException if two players share a name.
						    handsOfPlayers.Add(hand.Name, hand.HoleCards);
                        }

                        //build the community cards
                        var communityCards = new CardCollection();
                        // The community cards are the flop followed by the turn and river fields,
                        // appended exactly as they are stored.
                        foreach (Card c in this.flopCards)
                            communityCards.Add(c);
                        communityCards.Add(this.turn);
                        communityCards.Add(this.river);

                        // A new evaluator is created for each computation, and its result becomes
                        // the cached value.
                        this.showdownHands = WinningHandEvaluatorFactory.Create().Evaluate(communityCards, handsOfPlayers);

					}
					else
					{
						showdownHands = new Collection<LorvoTix.Elephant.Poker.WinningHand.IHandValueData>();
					}
				}

				return showdownHands;
			}
		}

		public virtual IEnumerable<ICardCollection> WinnerHoleCards
		{
			get
			{
				return from player in PlayersList.Cast<PlayerHandInfo>() where player.Payout > 0 select player.HoleCards;
			}
		}

        #endregion

		#region Public Functions

		public virtual void AddAction(string playerName, IPokerAction action)
		{
			// Overwrites the action's Initiator with playerName. Call order becomes action order,
			// which PlayersInShowdown uses to find each player's last action.
			action.Initiator = playerName;
			actions.Add(action);
		}

		public virtual void AddFlopCards(string cards)
		{
			// Cards are separated by spaces, and empty pieces are skipped, so "Ah  Kd 7c" yields
			// three cards.
			foreach (string cardString in cards.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				flopCards.Add(new Card(cardString));
			}
		}

		public virtual void AddHoleCards(string playerName, string cards)
		{
			// Throws PlayerNotFoundException when the name was not added first, so AddPlayer must
			// come before AddHoleCards.
			var player = PlayersList[playerName]; //important to use the PlayersList property, cause the hand data has to be reparsed first
			foreach (string cardString in cards.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				player.AddHoleCard(new Card(cardString));
			}
		}
		public virtual void AddPlayer(string playerName, long stack, int seatNumber, bool isButton)
		{
			var player = new PlayerHandInfo(this.HandId);
			player.Name = playerName;
			player.Stack = stack;
            player.SeatNumber = seatNumber;

            // Insertion order is the player index that GetLogicalPosition and DistributeHandId
            // use.
            players.Add(player);

			if (isButton)
			{
				Button = player.Name;
			}

			// Keeps the largest seat seen. Both the constructor and Reset leave it at 0, so seats
			// numbered 0 or below never raise it.
			if (seatNumber > HighestPlayerSeatNumber)
			{
				HighestPlayerSeatNumber = seatNumber;
			}
		}

		public virtual void AddRiver(string river)
		{
			River = new Card(river);
		}
		public virtual void AddTurn(string turn)
		{
			Turn = new Card(turn);
		}
		public virtual void AddWinnings(string playerName, long amount)
		{
            // Repeated calls add up, so a player paid from several pots receives the sum. An
            // unknown name throws PlayerNotFoundException.
            PlayersList[playerName].Payout += amount;
		}

		public virtual IPokerActionCollection GetActionsByPhase(PokerPhase phase)
		{
			CheckReparse();
			ActionPhaseSelector selector = new ActionPhaseSelector(phase);
			return actionsWrapper.FindAll(selector.IsActionOfPhase);
		}

		public virtual IPokerActionCollection GetActionsByPhaseAndPlayer(PokerPhase phase, string player)
		{
			CheckReparse();
			PlayerActionPhaseSelector selector = new PlayerActionPhaseSelector(phase, player);
			return actionsWrapper.FindAll(selector.IsActionOfPhase);
		}

		public virtual IPokerActionCollection GetActionsByType(Type type)
		{
			CheckReparse();
			ActionTypeSelector selector = new ActionTypeSelector(type);
			return actionsWrapper.FindAll(selector.IsActionOfType);
		}

		public virtual LogicalPosition GetLogicalPosition(string playerName)
		{
			LogicalPosition result = LogicalPosition.Undefined;
   		    // Contains matches names exactly, while GetIndexOfPlayer ignores case, so the index is
   		    // looked up only for exact-name players.
   		    if (PlayersList.Contains(playerName))
			{
                var indexOfPlayer =  PlayersList.GetIndexOfPlayer(playerName);
				if (GameType.MissingSmallBlind)
				{
					// The position counts back from MP by the number of players, so the last-added
					// player gets the value one below MP, and each earlier index steps one enum
					// value lower. Any result equal to MPplus2 is moved one step up.
					result = LogicalPosition.MP - PlayersList.Count + indexOfPlayer;
					//in case of 6 players this is short for small blind (because the middle position is missing
					if (result == LogicalPosition.MPplus2)
					{
						result = result + 1;
					}
				}
				else
				{
					// Here the last-added player (index Count-1) maps to UTG_1, and each earlier
					// index steps one value down. With 6 players, index 0 maps to UTG_1 minus 5.
					result = LogicalPosition.UTG_1 - PlayersList.Count + indexOfPlayer + 1;
				}
			}

			return result;
		}

		public virtual bool ShouldIgnoreProperty(string propertyName)
		{
			bool result = false;

			// Only "ButtonSeatNumber" is excluded from property comparison; null and every other
			// name return false.
			if (propertyName != null && propertyName == "ButtonSeatNumber")
			{
				result = true;
			}
			else
			{
				result = false;
			}

			return result;
		}

		public virtual void DistributeHandId()
		{
			int counter = 0;
			handId.HandId = HandId.HandId;
			// The hand's own id always carries index 0.
			handId.Index = counter;
			// When GameType is null, the default enum values are used instead.
			handId.Limit = this.GameType != null ? this.GameType.Limit : default(Limit);
			handId.TourneyType = this.GameType != null ? this.GameType.TourneyKind : default(TourneyKind);
            foreach (LorvoTix.Elephant.Poker.IPlayerHandInfo player in this.players)
            {
                // Each player gets its own clone of the hand id plus a second clone as player id,
                // whose Index is the player's position. For example, the third player gets Index
                // 2.
                player.HandId = this.handId.Clone() as LorvoTix.Elephant.Poker.UniqueId;
                player.UniquePlayerId = this.handId.Clone() as LorvoTix.Elephant.Poker.UniqueId;
                player.UniquePlayerId.Index = counter;
                counter++;
            }
		}

		public virtual void Reparse()
		{
			// If no parser matches HandHistory, the hand is left exactly as it was. Otherwise
			// Reset runs first, so the parser fills empty collections rather than adding onto old
			// data.
			LorvoTix.Elephant.Poker.Parser.IHandParser parser = ParserFactory.FindParser(HandHistory);
			if (parser != null)
			{
				Reset();
				parser.Reparse(this);
			}
		}

		/// <summary>
		/// Sorts all the community and hole cards.
		/// </summary>
		public void SortCards()
		{
			flopCards.Sort();

			// Goes through Players, which may reparse first and returns a new collection holding
			// the same player objects, so the sorting reaches the stored players.
			foreach (IPlayerHandInfo player in this.Players)
			{
				player.SortCards();
			}
		}

		#endregion Public Functions

        #region Internal Functions

		#region functions

		private void CheckReparse()
		{
			// A reparse happens only while the flag is set and there is history text to parse. A
			// hand built purely through the Add* methods is never wiped.
			if (NeedsReparse && !string.IsNullOrEmpty(HandHistory))
			{
				Reparse();
			}
		}

		/// <summary>
		/// Restores every field the parser fills, including clearing the cached showdown result.
		/// Collections are cleared in place, so the actions wrapper and any earlier references to
		/// the player list still see the same objects.
		/// </summary>
		private void Reset()
		{
			actionCurrency = default(Currency);
			actions.Clear();
			button = string.Empty;
			buttonSeatNumber = -1;
			flopCards.Clear();
			gameType = new LorvoTix.Elephant.Poker.GameType();
			handCurrency = default(Currency);
			players.Clear();
			handId = new UniqueId();
		    TourneyId = string.Empty;
            // Goes through the property setter. Its getter is the one that calls CheckReparse, so
            // the setter does not trigger a parse.
            TourneyTableNumber = 1;
			hero = string.Empty;
			highestPlayerSeatNumber = 0;
			playDate = DateTime.Now;
			pot = 0;
			rake = 0;
			// The turn and river become default Card instances rather than null after a reset.
			river = new Card();
			turn = new Card();
			showdownHands = null;
			tableName = string.Empty;
			tableSize = 0;
			tableType = string.Empty;
			NeedsReparse = true;
		}
		#endregion functions

		#endregion Internal Functions
	}
}
