using System;

namespace LorvoTix.Elephant.PokerHand.Analysis.Filter
{
	/// <summary>
	/// A choice of the data to analyse.
	/// </summary>
	public interface IFilter
	{
	}

	/// <summary>
	/// Chooses everything.
	/// </summary>
	public class NullFilter : IFilter
	{
	}

	/// <summary>
	/// Chooses the tourneys started from Start to End, both included.
	/// </summary>
	public class DateFilter : IFilter
	{
		public DateTime Start { get; set; }

		public DateTime End { get; set; }
	}
}
