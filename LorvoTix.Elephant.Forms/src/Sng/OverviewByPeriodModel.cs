/*
 * Holds tournament overview statistics grouped by day, month and year; the properties have private
 * setters, so the routing method below is the only way to assign them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;

#endregion

namespace LorvoTix.Elephant.Forms.Sng {
	public class OverviewByPeriodModel {
		#region Publics
		public ICollection<TourneyOverviewStatsPeriod> StatsPerDay { get; private set; }

		public ICollection<TourneyOverviewStatsPeriod> StatsPerMonth { get; private set; }

		public ICollection<TourneyOverviewStatsPeriod> StatsPerYear { get; private set; }
		#endregion

		#region Methods
		/// <summary>
		/// Replaces the collection for the chosen period and leaves the other two untouched;
		/// passing null clears that period.
		/// </summary>
		public void SetSngOverviewStatsPeriodCollection(AnalysisTypeByPeriod periodType, ICollection<TourneyOverviewStatsPeriod> value) {
			switch (periodType) {
				case AnalysisTypeByPeriod.Day:
					StatsPerDay = value;
					break;
				case AnalysisTypeByPeriod.Month:
					StatsPerMonth = value;
					break;
				case AnalysisTypeByPeriod.Year:
					StatsPerYear = value;
					break;
				default:
					// Any period value other than Day, Month or Year, such as an integer cast to
					// the enum, fails here instead of being ignored.
					throw new InvalidOperationException(String.Format("'{0}' is an unknown AnalysisTypeByPeriod value", periodType));
			}
		}
		#endregion
	}
}
