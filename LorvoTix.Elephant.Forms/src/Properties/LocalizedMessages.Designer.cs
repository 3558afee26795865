namespace LorvoTix.Elephant.Forms.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizedMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorvoTix.Elephant.Forms.Properties.LocalizedMessages", typeof(LocalizedMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Common_Sum {
            get {
                return ResourceManager.GetString("Common_Sum", resourceCulture);
            }
        }
        
        public static string Common_Total {
            get {
                return ResourceManager.GetString("Common_Total", resourceCulture);
            }
        }
        
        public static string DateFilterKindCustom {
            get {
                return ResourceManager.GetString("DateFilterKindCustom", resourceCulture);
            }
        }
        
        public static string DateFilterKindNoFilter {
            get {
                return ResourceManager.GetString("DateFilterKindNoFilter", resourceCulture);
            }
        }
        
        public static string DateFilterKindRangeDay {
            get {
                return ResourceManager.GetString("DateFilterKindRangeDay", resourceCulture);
            }
        }
        
        public static string DateFilterKindRangeMonth {
            get {
                return ResourceManager.GetString("DateFilterKindRangeMonth", resourceCulture);
            }
        }
        
        public static string DateFilterKindRangeWeek {
            get {
                return ResourceManager.GetString("DateFilterKindRangeWeek", resourceCulture);
            }
        }
        
        public static string DateFilterKindRangeYear {
            get {
                return ResourceManager.GetString("DateFilterKindRangeYear", resourceCulture);
            }
        }
        
        public static string FormatStringTwoDecimalPlaces {
            get {
                return ResourceManager.GetString("FormatStringTwoDecimalPlaces", resourceCulture);
            }
        }
        
        public static string GraphNameBankroll {
            get {
                return ResourceManager.GetString("GraphNameBankroll", resourceCulture);
            }
        }
        
        public static string GraphNameWinnings {
            get {
                return ResourceManager.GetString("GraphNameWinnings", resourceCulture);
            }
        }
        
        public static string GridColumnBuyIn {
            get {
                return ResourceManager.GetString("GridColumnBuyIn", resourceCulture);
            }
        }
        
        public static string GridColumnBuyIn_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnBuyIn_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnDay {
            get {
                return ResourceManager.GetString("GridColumnDay", resourceCulture);
            }
        }
        
        public static string GridColumnDay_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnDay_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnDuration {
            get {
                return ResourceManager.GetString("GridColumnDuration", resourceCulture);
            }
        }
        
        public static string GridColumnDuration_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnDuration_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnInTheMoney {
            get {
                return ResourceManager.GetString("GridColumnInTheMoney", resourceCulture);
            }
        }
        
        public static string GridColumnInTheMoney_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnInTheMoney_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnMonth {
            get {
                return ResourceManager.GetString("GridColumnMonth", resourceCulture);
            }
        }
        
        public static string GridColumnMonth_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnMonth_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnMphDollar {
            get {
                return ResourceManager.GetString("GridColumnMphDollar", resourceCulture);
            }
        }
        
        public static string GridColumnMphEuro {
            get {
                return ResourceManager.GetString("GridColumnMphEuro", resourceCulture);
            }
        }
        
        public static string GridColumnMphPund {
            get {
                return ResourceManager.GetString("GridColumnMphPund", resourceCulture);
            }
        }
        
        public static string GridColumnMprToolTipp {
            get {
                return ResourceManager.GetString("GridColumnMprToolTipp", resourceCulture);
            }
        }
        
        public static string GridColumnNumberOfTourneys {
            get {
                return ResourceManager.GetString("GridColumnNumberOfTourneys", resourceCulture);
            }
        }
        
        public static string GridColumnNumberOfTourneys_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnNumberOfTourneys_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnPlacement {
            get {
                return ResourceManager.GetString("GridColumnPlacement", resourceCulture);
            }
        }
        
        public static string GridColumnPlacement_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnPlacement_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnRoi {
            get {
                return ResourceManager.GetString("GridColumnRoi", resourceCulture);
            }
        }
        
        public static string GridColumnRoi_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnRoi_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnStartDate {
            get {
                return ResourceManager.GetString("GridColumnStartDate", resourceCulture);
            }
        }
        
        public static string GridColumnStartDate_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnStartDate_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnStartTime {
            get {
                return ResourceManager.GetString("GridColumnStartTime", resourceCulture);
            }
        }
        
        public static string GridColumnStartTime_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnStartTime_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnWinnings {
            get {
                return ResourceManager.GetString("GridColumnWinnings", resourceCulture);
            }
        }
        
        public static string GridColumnWinnings_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnWinnings_ToolTip", resourceCulture);
            }
        }
        
        public static string GridColumnYear {
            get {
                return ResourceManager.GetString("GridColumnYear", resourceCulture);
            }
        }
        
        public static string GridColumnYear_ToolTip {
            get {
                return ResourceManager.GetString("GridColumnYear_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListBlindLevelHeading {
            get {
                return ResourceManager.GetString("HandListBlindLevelHeading", resourceCulture);
            }
        }
        
        public static string HandListBlindLevelHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListBlindLevelHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListFlopCardsHeading {
            get {
                return ResourceManager.GetString("HandListFlopCardsHeading", resourceCulture);
            }
        }
        
        public static string HandListFlopCardsHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListFlopCardsHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterFlopHeading {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterFlopHeading", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterFlopHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterFlopHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterHoleHeading {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterHoleHeading", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterHoleHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterHoleHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterRiverHeading {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterRiverHeading", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterRiverHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterRiverHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterTurnHeading {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterTurnHeading", resourceCulture);
            }
        }
        
        public static string HandListHeroActionsAfterTurnHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHeroActionsAfterTurnHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHoleCardsHeading {
            get {
                return ResourceManager.GetString("HandListHoleCardsHeading", resourceCulture);
            }
        }
        
        public static string HandListHoleCardsHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHoleCardsHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListHoleCardsOfWinnerHeading {
            get {
                return ResourceManager.GetString("HandListHoleCardsOfWinnerHeading", resourceCulture);
            }
        }
        
        public static string HandListHoleCardsOfWinnerHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListHoleCardsOfWinnerHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListNameOfWinnerHeading {
            get {
                return ResourceManager.GetString("HandListNameOfWinnerHeading", resourceCulture);
            }
        }
        
        public static string HandListNameOfWinnerHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListNameOfWinnerHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListRiverCardsHeading {
            get {
                return ResourceManager.GetString("HandListRiverCardsHeading", resourceCulture);
            }
        }
        
        public static string HandListRiverCardsHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListRiverCardsHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListSplitPotMarker {
            get {
                return ResourceManager.GetString("HandListSplitPotMarker", resourceCulture);
            }
        }
        
        public static string HandListTimeHeading {
            get {
                return ResourceManager.GetString("HandListTimeHeading", resourceCulture);
            }
        }
        
        public static string HandListTimeHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListTimeHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListTurnCardsHeading {
            get {
                return ResourceManager.GetString("HandListTurnCardsHeading", resourceCulture);
            }
        }
        
        public static string HandListTurnCardsHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListTurnCardsHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListWinningsOfHeroHeading {
            get {
                return ResourceManager.GetString("HandListWinningsOfHeroHeading", resourceCulture);
            }
        }
        
        public static string HandListWinningsOfHeroHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListWinningsOfHeroHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string HandListWinningsOfWinnerHeading {
            get {
                return ResourceManager.GetString("HandListWinningsOfWinnerHeading", resourceCulture);
            }
        }
        
        public static string HandListWinningsOfWinnerHeading_ToolTip {
            get {
                return ResourceManager.GetString("HandListWinningsOfWinnerHeading_ToolTip", resourceCulture);
            }
        }
        
        public static string SngCopyHandBBCodeHint {
            get {
                return ResourceManager.GetString("SngCopyHandBBCodeHint", resourceCulture);
            }
        }
        
        public static string SngCopyHandHintTitle {
            get {
                return ResourceManager.GetString("SngCopyHandHintTitle", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_10_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_10_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_10_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_10_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_2_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_2_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_2_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_2_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_3_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_3_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_3_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_3_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_4_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_4_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_4_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_4_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_5_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_5_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_5_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_5_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_6_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_6_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_6_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_6_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_7_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_7_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_7_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_7_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_8_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_8_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_8_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_8_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_9_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_9_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_9_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_9_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Ace_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Ace_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Ace_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Ace_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Jack_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Jack_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Jack_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Jack_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_King_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_King_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_King_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_King_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Queen_plural {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Queen_plural", resourceCulture);
            }
        }
        
        public static string SnGDetails_CardValue_Queen_singular {
            get {
                return ResourceManager.GetString("SnGDetails_CardValue_Queen_singular", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_Flush {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_Flush", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_FourOfAKind {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_FourOfAKind", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_FullHouse {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_FullHouse", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_HighCard {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_HighCard", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_Pair {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_Pair", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_RoyalFlush {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_RoyalFlush", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_Straight {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_Straight", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_StraightFlush {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_StraightFlush", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_ThreeOfAKind {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_ThreeOfAKind", resourceCulture);
            }
        }
        
        public static string SnGDetails_ShowFormat_TwoPairs {
            get {
                return ResourceManager.GetString("SnGDetails_ShowFormat_TwoPairs", resourceCulture);
            }
        }
        
        public static string SnGDetails_StringFormat_HeroPosition {
            get {
                return ResourceManager.GetString("SnGDetails_StringFormat_HeroPosition", resourceCulture);
            }
        }
        
        public static string SnGDetails_StringFormat_RaiseAction {
            get {
                return ResourceManager.GetString("SnGDetails_StringFormat_RaiseAction", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_Flush {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_Flush", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_FourOfAKind {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_FourOfAKind", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_FullHouse {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_FullHouse", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_HighCard {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_HighCard", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_Pair {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_Pair", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_RoyalFlush {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_RoyalFlush", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_Straight {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_Straight", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_StraightFlush {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_StraightFlush", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_ThreeOfAKind {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_ThreeOfAKind", resourceCulture);
            }
        }
        
        public static string SnGDetails_WinFormat_TwoPairs {
            get {
                return ResourceManager.GetString("SnGDetails_WinFormat_TwoPairs", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbBet {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbBet", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbCall {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbCall", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbCheck {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbCheck", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbFold {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbFold", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbFoldPlural {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbFoldPlural", resourceCulture);
            }
        }
        
        public static string SnGDetailsActionVerbRaise {
            get {
                return ResourceManager.GetString("SnGDetailsActionVerbRaise", resourceCulture);
            }
        }
        
        public static string SngDetailsAllIn {
            get {
                return ResourceManager.GetString("SngDetailsAllIn", resourceCulture);
            }
        }
        
        public static string SnGDetailsBuyInHeading {
            get {
                return ResourceManager.GetString("SnGDetailsBuyInHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsBy {
            get {
                return ResourceManager.GetString("SnGDetailsBy", resourceCulture);
            }
        }
        
        public static string SnGDetailsDurationHeading {
            get {
                return ResourceManager.GetString("SnGDetailsDurationHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsEndDateHeading {
            get {
                return ResourceManager.GetString("SnGDetailsEndDateHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsEndHeading {
            get {
                return ResourceManager.GetString("SnGDetailsEndHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsEndTimeHeading {
            get {
                return ResourceManager.GetString("SnGDetailsEndTimeHeading", resourceCulture);
            }
        }
        
        public static string SngDetailsFinalPot {
            get {
                return ResourceManager.GetString("SngDetailsFinalPot", resourceCulture);
            }
        }
        
        public static string SngDetailsFlop {
            get {
                return ResourceManager.GetString("SngDetailsFlop", resourceCulture);
            }
        }
        
        public static string SnGDetailsHandCountHeading {
            get {
                return ResourceManager.GetString("SnGDetailsHandCountHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsHandRecorderInfo {
            get {
                return ResourceManager.GetString("SnGDetailsHandRecorderInfo", resourceCulture);
            }
        }
        
        public static string SnGDetailsHands {
            get {
                return ResourceManager.GetString("SnGDetailsHands", resourceCulture);
            }
        }
        
        public static string SnGDetailsHeroIs {
            get {
                return ResourceManager.GetString("SnGDetailsHeroIs", resourceCulture);
            }
        }
        
        public static string SnGDetailsInTheMoney {
            get {
                return ResourceManager.GetString("SnGDetailsInTheMoney", resourceCulture);
            }
        }
        
        public static string SngDetailsKnownPlayersString {
            get {
                return ResourceManager.GetString("SngDetailsKnownPlayersString", resourceCulture);
            }
        }
        
        public static string SnGDetailsMinutes {
            get {
                return ResourceManager.GetString("SnGDetailsMinutes", resourceCulture);
            }
        }
        
        public static string SnGDetailsNotInTheMoney {
            get {
                return ResourceManager.GetString("SnGDetailsNotInTheMoney", resourceCulture);
            }
        }
        
        public static string SnGDetailsPayOutHeading {
            get {
                return ResourceManager.GetString("SnGDetailsPayOutHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsPlacementHeading {
            get {
                return ResourceManager.GetString("SnGDetailsPlacementHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsPlayer {
            get {
                return ResourceManager.GetString("SnGDetailsPlayer", resourceCulture);
            }
        }
        
        public static string SnGDetailsPlayerCountHeading {
            get {
                return ResourceManager.GetString("SnGDetailsPlayerCountHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsPlayerPlural {
            get {
                return ResourceManager.GetString("SnGDetailsPlayerPlural", resourceCulture);
            }
        }
        
        public static string SnGDetailsPokerRoomHeading {
            get {
                return ResourceManager.GetString("SnGDetailsPokerRoomHeading", resourceCulture);
            }
        }
        
        public static string SngDetailsPosition {
            get {
                return ResourceManager.GetString("SngDetailsPosition", resourceCulture);
            }
        }
        
        public static string SngDetailsPreflop {
            get {
                return ResourceManager.GetString("SngDetailsPreflop", resourceCulture);
            }
        }
        
        public static string SngDetailsResultsFollow {
            get {
                return ResourceManager.GetString("SngDetailsResultsFollow", resourceCulture);
            }
        }
        
        public static string SngDetailsResultsHighlightString {
            get {
                return ResourceManager.GetString("SngDetailsResultsHighlightString", resourceCulture);
            }
        }
        
        public static string SngDetailsRiver {
            get {
                return ResourceManager.GetString("SngDetailsRiver", resourceCulture);
            }
        }
        
        public static string SngDetailsStack {
            get {
                return ResourceManager.GetString("SngDetailsStack", resourceCulture);
            }
        }
        
        public static string SnGDetailsStartDateHeading {
            get {
                return ResourceManager.GetString("SnGDetailsStartDateHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsStartHeading {
            get {
                return ResourceManager.GetString("SnGDetailsStartHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsStartTimeHeading {
            get {
                return ResourceManager.GetString("SnGDetailsStartTimeHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsTableCountHeading {
            get {
                return ResourceManager.GetString("SnGDetailsTableCountHeading", resourceCulture);
            }
        }
        
        public static string SnGDetailsTablesize {
            get {
                return ResourceManager.GetString("SnGDetailsTablesize", resourceCulture);
            }
        }
        
        public static string SngDetailsTo {
            get {
                return ResourceManager.GetString("SngDetailsTo", resourceCulture);
            }
        }
        
        public static string SnGDetailsTourneyKindHeading {
            get {
                return ResourceManager.GetString("SnGDetailsTourneyKindHeading", resourceCulture);
            }
        }
        
        public static string SngDetailsTurn {
            get {
                return ResourceManager.GetString("SngDetailsTurn", resourceCulture);
            }
        }
        
        public static string SngDetailsUncalled {
            get {
                return ResourceManager.GetString("SngDetailsUncalled", resourceCulture);
            }
        }
        
        public static string SnGDetailsUnknown {
            get {
                return ResourceManager.GetString("SnGDetailsUnknown", resourceCulture);
            }
        }
        
        public static string SnGDetailsWinningsInBuyIns {
            get {
                return ResourceManager.GetString("SnGDetailsWinningsInBuyIns", resourceCulture);
            }
        }
        
        public static string SngDetailsWith {
            get {
                return ResourceManager.GetString("SngDetailsWith", resourceCulture);
            }
        }
        
        public static string SngEmptyBankroll {
            get {
                return ResourceManager.GetString("SngEmptyBankroll", resourceCulture);
            }
        }
        
        public static string SngExportOverviewDone {
            get {
                return ResourceManager.GetString("SngExportOverviewDone", resourceCulture);
            }
        }
        
        public static string SngExportOverviewErrorMessage {
            get {
                return ResourceManager.GetString("SngExportOverviewErrorMessage", resourceCulture);
            }
        }
        
        public static string SngExportOverviewGraphFilter {
            get {
                return ResourceManager.GetString("SngExportOverviewGraphFilter", resourceCulture);
            }
        }
        
        public static string SngExportOverviewGraphTitle {
            get {
                return ResourceManager.GetString("SngExportOverviewGraphTitle", resourceCulture);
            }
        }
        
        public static string SnGOverviewLegendTourneyCount {
            get {
                return ResourceManager.GetString("SnGOverviewLegendTourneyCount", resourceCulture);
            }
        }
        
        public static string SngRibbonItem_ToolTip {
            get {
                return ResourceManager.GetString("SngRibbonItem_ToolTip", resourceCulture);
            }
        }
        
        public static string SuperTip_DateFilterDropdown {
            get {
                return ResourceManager.GetString("SuperTip_DateFilterDropdown", resourceCulture);
            }
        }
        
        public static string SuperTip_DayDirectFilterButton {
            get {
                return ResourceManager.GetString("SuperTip_DayDirectFilterButton", resourceCulture);
            }
        }
        
        public static string SuperTip_DayStatisticsButton {
            get {
                return ResourceManager.GetString("SuperTip_DayStatisticsButton", resourceCulture);
            }
        }
        
        public static string SuperTip_DetailsButton {
            get {
                return ResourceManager.GetString("SuperTip_DetailsButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ExportGraphButton {
            get {
                return ResourceManager.GetString("SuperTip_ExportGraphButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ExportHandToForumButton {
            get {
                return ResourceManager.GetString("SuperTip_ExportHandToForumButton", resourceCulture);
            }
        }
        
        public static string SuperTip_MonthDirectFilterButton {
            get {
                return ResourceManager.GetString("SuperTip_MonthDirectFilterButton", resourceCulture);
            }
        }
        
        public static string SuperTip_MonthStatisticsButton {
            get {
                return ResourceManager.GetString("SuperTip_MonthStatisticsButton", resourceCulture);
            }
        }
        
        public static string SuperTip_OverviewButton {
            get {
                return ResourceManager.GetString("SuperTip_OverviewButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ShowAllButton {
            get {
                return ResourceManager.GetString("SuperTip_ShowAllButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ShowHandDetailsFormattedButton {
            get {
                return ResourceManager.GetString("SuperTip_ShowHandDetailsFormattedButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ShowHandDetailsRawButton {
            get {
                return ResourceManager.GetString("SuperTip_ShowHandDetailsRawButton", resourceCulture);
            }
        }
        
        public static string SuperTip_ShowOnlyBankrollButton {
            get {
                return ResourceManager.GetString("SuperTip_ShowOnlyBankrollButton", resourceCulture);
            }
        }
        
        public static string SuperTip_UseFilterButton {
            get {
                return ResourceManager.GetString("SuperTip_UseFilterButton", resourceCulture);
            }
        }
        
        public static string SuperTip_WeekDirectFilterButton {
            get {
                return ResourceManager.GetString("SuperTip_WeekDirectFilterButton", resourceCulture);
            }
        }
        
        public static string SuperTip_YearDirectFilterButton {
            get {
                return ResourceManager.GetString("SuperTip_YearDirectFilterButton", resourceCulture);
            }
        }
        
        public static string SuperTip_YearStatisticsButton {
            get {
                return ResourceManager.GetString("SuperTip_YearStatisticsButton", resourceCulture);
            }
        }
    }
}
