/*
 * Maps Tourney to its table with NHibernate's mapping by code: plain properties become columns of
 * their own name, BuyIn and Payout are each flattened into an amount and a currency column, and
 * the string properties that hold lists are stored as CLOB text.
 */
using global::NHibernate;
using global::NHibernate.Mapping.ByCode;
using global::NHibernate.Mapping.ByCode.Conformist;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;

namespace LorvoTix.Elephant.NHibernate.Mappings
{
	/// <summary>
	/// The table Tourney: one row a tourney, keyed by its PokerContextId (room and tourney id).
	/// </summary>
	public class TourneyMapping : ClassMapping<Tourney>
	{
		public TourneyMapping()
		{
			Table("Tourney");
			Lazy(false);
			// Assigned ids are not generated, so the PokerContextId must be set before a tourney
			// is saved.
			Id(x => x.PokerContextId, m => m.Generator(Generators.Assigned));
			Property(x => x.TourneyId, m => m.Index("TourneyTourneyId"));
			Property(x => x.PokerRoom);
			Property(x => x.TourneyKind);
			Property(x => x.TableCount);
			Component(x => x.BuyIn, c =>
				{
					c.Property(a => a.Amount, m => m.Column("BuyInAmount"));
					c.Property(a => a.Currency, m => m.Column("BuyInCurrency"));
				});
			Component(x => x.Payout, c =>
				{
					c.Property(a => a.Amount, m => m.Column("PayoutAmount"));
					c.Property(a => a.Currency, m => m.Column("PayoutCurrency"));
				});
			Property(x => x.Placement);
			Property(x => x.PlayerCount);
			Property(x => x.TableSize);
			// Indexed because tourneys are filtered and ordered by this column.
			Property(x => x.TimeOfFirstHand, m => m.Index("TourneyTimeOfFirstHand"));
			Property(x => x.TimeOfLastHand);
			Property("DurationInSeconds", m => { });
			Property(x => x.Hero);
			Property(x => x.AllPlacementsString, m => m.Type(NHibernateUtil.StringClob));
			Property(x => x.KnownTableIdsString, m => m.Type(NHibernateUtil.StringClob));
			Property(x => x.KnownPlayerNamesString, m => m.Type(NHibernateUtil.StringClob));
		}
	}
}
