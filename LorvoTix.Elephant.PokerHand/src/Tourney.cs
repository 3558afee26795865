#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a poker tourney.
  /// </summary>
  public class Tourney
  {
    /// <summary>
    /// TourneyId, PokerContextId and PokerRoom all read and write through this one instance, so
    /// they stay in sync.
    /// </summary>
    private UniqueId pokerContextId;
    private readonly List<long> knownTableIds = new List<long>();
    private readonly List<string> knownPlayerNames = new List<string>();
    private DateTime timeOfFirstHand;
    private DateTime timeOfLastHand;

    /// <summary>
    ///   Requires the nHibernate framework.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
      Justification = "It´s necessary to keep the properties virtual since nHibernate requires this.")]
    public Tourney()
    {
      // Calls a virtual method so that every field exists before any nHibernate proxy or subclass
      // touches it.
      Reset();
    }

    #region nHibernate Full Update

    public virtual string TourneyId
    {
      get { return pokerContextId.HandId; }
      set { pokerContextId.HandId = value; }
    }

    #endregion

    #region LightweightHand Specific Implementation, part I

    public virtual TourneyKind TourneyKind { get; set; }

    public virtual long TableCount { get; set; }

    #endregion

    #region nHibernate Full Update

    public virtual string PokerContextId
    {
      get { return pokerContextId.StringRepresentation; }
      set { pokerContextId.StringRepresentation = value; }
    }

    #endregion

    /// <summary>
    ///   Gets wether <see cref="TourneyId" /> denotes a valid tourney id or not.
    /// </summary>
    public virtual bool IsTourneyIdValid
    {
      get { return !string.IsNullOrEmpty(TourneyId); }
    }

    #region nHibernate Full Update

    public virtual MoneyAmount BuyIn { get; set; }

    public virtual MoneyAmount Payout { get; set; }

    #endregion

    #region LightweightHand Specific Implementation, part II

    /// <summary>
    ///   Gets the payout as buy-ins.
    /// </summary>
    /// <returns>
    ///   A value between 0.0 and x, where x denotes the number of buyins for the payout.
    /// </returns>
    public virtual double PayoutInBuyIns
    {
      get
      {
        double result = 0.0;

        // A zero buy-in gives 0.0 rather than a division by zero. For example, a payout of 50 on a
        // buy-in of 10 gives 5.0.
        if (Payout.Amount != 0)
        {
          if (BuyIn.Amount != 0)
          {
            result = ((double)Payout.Amount)/BuyIn.Amount;
          }
        }

        return result;
      }
    }

    #endregion

    #region nHibernate Full Update

    public virtual int Placement { get; set; }

    #endregion

    #region LightweightHand Specific Implementation, part III

    public virtual bool IsKnownPlacement
    {
      get { return Placement > 0; }
    }

    public virtual int PlayerCount { get; set; }

    public virtual int TableSize { get; set; }

    /// <remarks>
    ///   The time of the first hand is a globalized one, e.g.
    ///   the numbers stored in the persistency layer are already normalized.
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FirstHand",
      Justification = "Der Name ist aber gut so!")]
    public virtual DateTime TimeOfFirstHand
    {
      get { return timeOfFirstHand; }
      // The kind is forced to UTC without converting the value. A local time passed in keeps its
      // clock value and is only relabelled.
      set { timeOfFirstHand = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
    }

    public virtual DateTime TimeOfLastHand
    {
      get { return timeOfLastHand; }
      set { timeOfLastHand = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
    }

    public virtual DateTime TimeOfLastHandLocal
    {
      get { return TimeZoneInfo.ConvertTime(TimeOfLastHand, TimeZoneInfo.Local); }
    }

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FirstHand",
      Justification = "Der Name ist aber gut so!")]
    public DateTime TimeOfFirstHandLocal
    {
      get { return TimeZoneInfo.ConvertTime(TimeOfFirstHand, TimeZoneInfo.Local); }
    }

    public virtual TimeSpan Duration
    {
      get
      {
        // A missing or reversed time range reports 10 seconds instead of zero or a negative span.
        if (TimeOfLastHand <= TimeOfFirstHand)
        {
          return TimeSpan.FromSeconds(10);
        }

        return TimeOfLastHand - TimeOfFirstHand;
      }
      // Empty setters exist only so the mapper can write the calculated column back. The values
      // are always recomputed.
      set { }
    }

    /// <summary>
    ///   Gets the duration of the tourney in seconds.
    /// </summary>
    /// <remarks>
    ///   This property is required for NHibernate HQL queries.
    /// </remarks>
    protected virtual double DurationInSeconds
    {
      get { return Duration.TotalSeconds; }
      set { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FirstHand",
      Justification = "Der Name ist aber gut so!")]
    public virtual bool IsTimeOfFirstHandValid
    {
      // default(DateTime) marks a time that was never set.
      get { return TimeOfFirstHand != InvalidDateTime; }
    }

    public virtual bool IsTimeOfLastHandValid
    {
      get { return TimeOfLastHand != InvalidDateTime; }
    }

    #endregion

    #region nHibernate Full Update

    public virtual PokerRoom PokerRoom
    {
      get { return pokerContextId.PokerRoom; }
      set { pokerContextId.PokerRoom = value; }
    }

    /// <summary>
    ///   Gets or sets the HeroName used to register in the selected poker room.
    /// </summary>
    /// <remarks>
    ///   All hands for the tourney must have been played using this player name.
    /// </remarks>
    public virtual string Hero { get; set; }

    public virtual bool IsHeroValid
    {
      get { return !string.IsNullOrEmpty(Hero); }
    }

    public virtual TourneyPlacementsDictionary AllPlacements { get; private set; }

    public virtual string AllPlacementsString
    {
      get { return AllPlacements.AllPlacementsString; }
      set { AllPlacements.AllPlacementsString = value; }
    }

    #endregion

    public virtual ICollection<long> KnownTableIds
    {
      get { return knownTableIds; }
    }

    /// <remarks>
    ///   This is necessary since the default NHibernate types do not allow
    ///   generic mapping of ICollection&lt;long&gt;
    /// </remarks>
    public virtual string KnownTableIdsString
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        foreach (long id in knownTableIds)
        {
          // Each id is followed by a newline, including the last one. For example, ids 5 and 7
          // become "5\n7\n".
          sb.AppendFormat(CultureInfo.InvariantCulture, "{0}\n", id.ToString("D", CultureInfo.InvariantCulture));
        }

        return sb.ToString();
      }
      set
      {
        // If the value is string.Empty or null, no ids will be stored.
        knownTableIds.Clear();
        string[] ids = (value ?? string.Empty).Split('\n');
        long id;
        foreach (string s in ids)
        {
          // Entries that do not parse, such as the empty one after the final newline, are skipped.
          if (long.TryParse(s, out id))
          {
            knownTableIds.Add(id);
          }
        }
      }
    }

    public virtual ICollection<string> KnownPlayerNames
    {
      get { return knownPlayerNames; }
    }

    /// <remarks>
    ///   This is necessary since the default NHibernate types do not allow
    ///   generic mapping of ICollection&lt;string&gt;
    /// </remarks>
    public virtual string KnownPlayerNamesString
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        foreach (string name in knownPlayerNames)
        {
          sb.AppendFormat(CultureInfo.InvariantCulture, "{0}\n", name);
        }

        return sb.ToString();
      }
      set
      {
        knownPlayerNames.Clear();
        // The trailing newline is trimmed so that no empty last name is added. An empty or null
        // value adds no name.
        string val = (value ?? string.Empty).TrimEnd('\n');
        string[] names = val.Length == 0 ? new string[0] : val.Split('\n');
        foreach (string s in names)
        {
          knownPlayerNames.Add(s);
        }
      }
    }

    /// <remarks>
    ///   This is required for NHibernate not to complain about missing public property.
    /// </remarks>
    public virtual IDictionary<DateTime, IHand> Hands { get; private set; }

    private DateTime InvalidDateTime { get; set; }

    /// <summary>
    ///   Resets all public data members back to their default state.
    /// </summary>
    protected virtual void Reset()
    {
      // pokerContextId must be recreated first, because the following TourneyId and PokerRoom
      // setters write into it.
      pokerContextId = new UniqueId();
      TourneyId = string.Empty;
      BuyIn = default(MoneyAmount);
      Payout = default(MoneyAmount);
      Placement = 0;
      InvalidDateTime = default(DateTime);
      TimeOfFirstHand = InvalidDateTime;
      TimeOfLastHand = InvalidDateTime;
      PokerRoom = PokerRoom.Empty;
      Hero = string.Empty;
      // A sorted list keyed by time, so two hands with the same timestamp cannot both be stored.
      Hands = new SortedList<DateTime, IHand>();
      AllPlacements = new TourneyPlacementsDictionary();
    }
  }
}
