/*
 * Checks the bounds and texts that the SNG date filter view model produces for each kind of
 * filter: ranges back from today, custom dates, a selected period and no filter. AssertBounds
 * expects a DateFilter and compares its start and end exactly; every expected end falls on the
 * last second of a day. The view model keeps its count, duration and kind between calls, so each
 * call changes one setting of the state left by the calls before it.
 */
using System;
using System.Globalization;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.PokerHand.Analysis.Filter;
using Xunit;

namespace LorvoTix.Tests.Forms
{
    public class SngDateFilterViewModelTests
    {
        private static void AssertBounds(SngDateFilterViewModel viewModel, DateTime start, DateTime end)
        {
            // IsType requires exactly DateFilter and returns it cast.
            DateFilter filter = Assert.IsType<DateFilter>(viewModel.CurrentFilter);
            Assert.Equal(start, filter.Start);
            Assert.Equal(end, filter.End);
        }

        [Fact]
        public void EachKindOfFilterGivesItsBounds()
        {
            SngDateFilterViewModel viewModel = new SngDateFilterViewModel();
            // Ranges end at 23:59:59 today.
            DateTime endOfToday = DateTime.Today.AddDays(1).AddSeconds(-1);

            viewModel.UserWantsToSetRangeFilter(3, FilterDuration.Day);
            AssertBounds(viewModel, DateTime.Today.AddDays(-3), endOfToday);
            // Changing the duration keeps the count of 3: three weeks are 21 days, and then three
            // months.
            viewModel.UserWantsToChangeRangeDuration(FilterDuration.Week);
            AssertBounds(viewModel, DateTime.Today.AddDays(-21), endOfToday);
            viewModel.UserWantsToChangeRangeDuration(FilterDuration.Month);
            AssertBounds(viewModel, DateTime.Today.AddMonths(-3), endOfToday);
            viewModel.UserWantsToSetRangeFilter(2, FilterDuration.Year);
            AssertBounds(viewModel, DateTime.Today.AddYears(-2), endOfToday);

            viewModel.UserWantsToChangeFilterType(DateFilterKind.Custom);
            // The custom start is cut to midnight and the end stretched to the last second of its
            // day, whatever time is given.
            viewModel.UserWantsToChangeCustomFilterStartDate(new DateTime(2009, 6, 1, 15, 30, 0));
            viewModel.UserWantsToChangeCustomFilterEndDate(new DateTime(2009, 6, 3, 9, 0, 0));
            AssertBounds(viewModel, new DateTime(2009, 6, 1), new DateTime(2009, 6, 3, 23, 59, 59));

            viewModel.UserWantsToSetSelectionFilter(new DateTime(2008, 2, 14), FilterDuration.Day);
            AssertBounds(viewModel, new DateTime(2008, 2, 14), new DateTime(2008, 2, 14, 23, 59, 59));
            viewModel.UserWantsToSetSelectionFilter(new DateTime(2008, 2, 14), FilterDuration.Month);
            // February 2008 has 29 days, so the month ends on the 29th.
            AssertBounds(viewModel, new DateTime(2008, 2, 1), new DateTime(2008, 2, 29, 23, 59, 59));
            viewModel.UserWantsToSetSelectionFilter(new DateTime(2008, 2, 14), FilterDuration.Year);
            AssertBounds(viewModel, new DateTime(2008, 1, 1), new DateTime(2008, 12, 31, 23, 59, 59));
            // For 26 February 2008 the week runs to 3 March, six days later, passing 29 February.
            viewModel.UserWantsToSetSelectionFilter(new DateTime(2008, 2, 26), FilterDuration.Week);
            AssertBounds(viewModel, new DateTime(2008, 2, 26), new DateTime(2008, 3, 3, 23, 59, 59));

            // Disabling gives a NullFilter whatever the kind; with the filter enabled again, the
            // kind without bounds gives one too.
            viewModel.UserWantsToEnableFilter(false);
            Assert.IsType<NullFilter>(viewModel.CurrentFilter);
            viewModel.UserWantsToEnableFilter(true);
            viewModel.UserWantsToChangeFilterType(DateFilterKind.NoFilter);
            Assert.IsType<NullFilter>(viewModel.CurrentFilter);
        }

        [Fact]
        public void ACustomRangeEndingBeforeItStartsIsInvalidAndTheSummaryDescribesTheFilter()
        {
            SngDateFilterViewModel viewModel = new SngDateFilterViewModel();
            viewModel.UserWantsToChangeFilterType(DateFilterKind.Custom);
            viewModel.UserWantsToChangeCustomFilterStartDate(new DateTime(2009, 6, 3));
            // A start and an end on the same day make a valid range.
            viewModel.UserWantsToChangeCustomFilterEndDate(new DateTime(2009, 6, 3));
            Assert.True(viewModel.FilterValid);
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, LocalizedMessages.DateFilterKindCustom, new DateTime(2009, 6, 3).ToShortDateString(), new DateTime(2009, 6, 3).ToShortDateString()), viewModel.Summary);
            // An end before the start makes the filter invalid.
            viewModel.UserWantsToChangeCustomFilterEndDate(new DateTime(2009, 6, 2));
            Assert.False(viewModel.FilterValid);

            // Setting a range makes the filter valid again, and the summary names its count, 5.
            viewModel.UserWantsToSetRangeFilter(5, FilterDuration.Week);
            Assert.True(viewModel.FilterValid);
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, LocalizedMessages.DateFilterKindRangeWeek, 5), viewModel.Summary);
            viewModel.UserWantsToSetSelectionFilter(new DateTime(2009, 6, 3), FilterDuration.Year);
            // A selected year is written as its number.
            Assert.Equal("2009", viewModel.ToString());
            viewModel.UserWantsToChangeFilterType(DateFilterKind.NoFilter);
            Assert.Equal(LocalizedMessages.DateFilterKindNoFilter, viewModel.Summary);
        }
    }
}
