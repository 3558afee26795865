/*
 * Checks the tourney details: the view model loading a tourney's hands and a chosen hand into the
 * tourney info view, the XSLT stylesheets that render hands and tourneys, and copying a hand as
 * BBCode. The constructor writes one tourney with the three test hands into a database in a
 * temporary folder, and Dispose clears the shared setting and deletes the folder. Transform runs a
 * stylesheet embedded in the Forms assembly on a hand's or tourney's XML. WaitFor pumps messages
 * until the view model has announced a property and the caller's condition holds.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Tests.Database;
using LorvoTix.Tests.PokerHand;
using LorvoTix.Utility.View;
using Xunit;

namespace LorvoTix.Tests.Forms
{
    /// <summary>
    /// The tourney details: a tourney of the three test hands in a database.
    /// </summary>
    public class TourneyDetailsTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();

        public TourneyDetailsTests()
        {
            DatabaseSettings.Default.DatabaseFile = Path.Combine(folder.Path, "Elephant.db");
            // The tourney carries the hands named Showdown, Folds and SidePotWithAntes.
            TourneyRepositoryTests.WriteTourney("164328937", new DateTime(2009, 6, 1, 20, 15, 0), 200, 700, Currency.Dollar, "Showdown", "Folds", "SidePotWithAntes");
        }

        public void Dispose()
        {
            DatabaseSettings.Default.DatabaseFile = string.Empty;
            folder.Dispose();
        }

        /// <summary>
        /// Transforms XML with a stylesheet of the Forms program, as its views do.
        /// </summary>
        private static string Transform(string stylesheet, XElement xml)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            // The resource name is the Forms assembly's Xslt namespace plus the file name;
            // GetManifestResourceStream returns null for an unknown name, and loading then fails.
            xslt.Load(XmlReader.Create(typeof(TourneyInfoView).Assembly.GetManifestResourceStream("LorvoTix.Elephant.Forms.Xslt." + stylesheet)));
            XDocument result = new XDocument();
            using (XmlWriter writer = result.CreateWriter())
            {
                xslt.Transform(xml.CreateReader(), writer);
            }

            // Written without formatting, so markup such as </td><td> stays adjacent and can be
            // matched as text.
            return result.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Waits, handling window messages, for the view model to tell of a property.
        /// </summary>
        private static void WaitFor(TourneyDetailViewModel viewModel, string propertyName, Func<bool> done)
        {
            bool told = false;
            // The flag stays set once the property is announced, so a later notification of
            // another property cannot clear it.
            PropertyChangedEventHandler handler = (sender, e) => told |= e.PropertyName == propertyName;
            viewModel.PropertyChanged += handler;
            // The handler is attached after the caller's action, so the notification must arrive
            // while messages are pumped here; the loop also waits for the condition.
            Ui.PumpUntil(() => told && done());
            viewModel.PropertyChanged -= handler;
        }

        [Fact]
        public void ChoosingATourneyLoadsItsHandsAndChoosingAHandShowsIt()
        {
            using (TourneyDetailViewModel viewModel = new TourneyDetailViewModel(10))
            using (Form mainWindow = new Form())
            {
                TourneyInfoView tourneyInfoView = new TourneyInfoView { Dock = DockStyle.Fill };
                mainWindow.Controls.Add(tourneyInfoView);
                mainWindow.Show();
                tourneyInfoView.SetViewModel(viewModel);

                // The database holds one tourney, so Single also checks that no other was read.
                Tourney tourney = viewModel.AllTourneys.Single();
                Assert.Equal("164328937", tourney.TourneyId);

                viewModel.UserWantsToSeeTourneyDetails(tourney);
                ListBox hands = (ListBox)tourneyInfoView.Controls.Find("listBoxHands", true).Single();
                // Choosing the tourney announces CurrentTourney and fills the hand list with its
                // three hands.
                WaitFor(viewModel, "CurrentTourney", () => hands.Items.Count == 3);
                Assert.Same(tourney, viewModel.CurrentTourney);

                // Selecting the third entry in the list makes that hand current; its hand id
                // identifies it.
                hands.SelectedIndex = 2;
                WaitFor(viewModel, "CurrentHand", () => viewModel.CurrentHand != null);
                Assert.Equal("27853240002", viewModel.CurrentHand.HandId.HandId);
            }
        }

        [Fact]
        public void TheStylesheetsShowTheHandTheOriginalTextAndTheTourney()
        {
            Hand hand = ParserTests.Load("Showdown");
            // The formatted view shows the players, the cards, street headings, localized action
            // verbs, the raise amounts and the pot of 1180.
            string formatted = Transform("HandDetailViewNewDesign.xslt", hand.ToXml());
            foreach (string shown in new[] { "Alice", "Bob", "Dave", "Eve", "2c 7d Jh", "Qs", "3c", LocalizedMessages.SngDetailsPreflop, LocalizedMessages.SngDetailsRiver, LocalizedMessages.SnGDetailsActionVerbFold, "raises 40 to 60", "1180" })
            {
                Assert.Contains(shown, formatted);
            }

            Assert.Contains("Alice collected 1180 from pot", Transform("OriginalHandHistoryView.xslt", hand.ToXml()));

            // Amounts are in cents, so a buy-in of 200 and a payout of 700 appear as $2.00 and
            // $7.00.
            Tourney tourney = new Tourney { BuyIn = new MoneyAmount(Currency.Dollar, 200), Payout = new MoneyAmount(Currency.Dollar, 700), Placement = 2 };
            tourney.Hands.Add(hand.PlayDate, hand);
            string tourneyHtml = Transform("TourneyInfoView.xslt", tourney.ToXml());
            // Each heading is followed directly by its cell, which the unformatted output lets the
            // test match.
            foreach (string shown in new[] { LocalizedMessages.SnGDetailsBuyInHeading, "$2.00", "$7.00", LocalizedMessages.SnGDetailsPlacementHeading + "</td><td>2", LocalizedMessages.SnGDetailsHandCountHeading + "</td><td>1" })
            {
                Assert.Contains(shown, tourneyHtml);
            }
        }

        [Fact]
        public void TheHandIsCopiedAsBBCodeWithAHintToTheEvaluation()
        {
            ViewHasToDisplayNotificationOptions notified = null;
            EventHandler<ViewHasToDisplayNotificationEventArgs> notify = (sender, e) => notified = e.Options;
            // The event is static, so the finally block detaches the handler.
            AlertWindowNotification.ViewHasToDisplayNotification += notify;
            try
            {
                using (TourneyDetailViewModel viewModel = new TourneyDetailViewModel(10))
                {
                    viewModel.UserWantsToSeeHandDetails(ParserTests.Load("Showdown"));
                    // Copying writes BBCode to the clipboard and raises a notification linking to
                    // the hand evaluation page.
                    viewModel.UserWantsToCopyCurrentHandToClipboard();
                }

                // The clipboard text is read after the view model is disposed and is still there.
                string bbCode = Clipboard.GetText();
                Assert.StartsWith("[b]Hold'em No-Limit[/b]", bbCode);
                // Actions use the localized verbs, here Bob's call of 50.
                Assert.Contains("Bob " + LocalizedMessages.SnGDetailsActionVerbCall + " 50", bbCode);
                Assert.Equal(new Uri(LocalizedUri.SngHandEvaluationUrl), notified.ClickUrl);
            }
            finally
            {
                AlertWindowNotification.ViewHasToDisplayNotification -= notify;
            }
        }
    }
}
