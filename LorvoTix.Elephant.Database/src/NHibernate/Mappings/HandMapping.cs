using global::NHibernate;
using global::NHibernate.Mapping.ByCode;
using global::NHibernate.Mapping.ByCode.Conformist;
using LorvoTix.Elephant.PokerHand;

namespace LorvoTix.Elephant.NHibernate.Mappings
{
	/// <summary>
	/// The table Hand: a hand keeps its text and the columns it is found by; everything else is
	/// parsed from the text on first use.
	/// </summary>
	public class HandMapping : ClassMapping<Hand>
	{
		public HandMapping()
		{
			Table("Hand");
			Lazy(false);
			Id(x => x.UniqueHandId, m => m.Generator(Generators.Assigned));
			Property(x => x.TourneyId, m => m.Index("HandTourneyId"));
			Property(x => x.PlayDate);
			Property(x => x.Hero);
			Property(x => x.HandHistory, m => m.Type(NHibernateUtil.StringClob));
		}
	}
}
