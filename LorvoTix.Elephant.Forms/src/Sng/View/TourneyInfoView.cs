/*
 * Shows the current tourney of a TourneyDetailViewModel as HTML, which the embedded XSLT builds
 * from the tourney's XML, and lists the tourney's hands below it. A CurrentTourney change redraws
 * the view on the UI thread. Choosing a hand passes it back to the view model, and the hand
 * details view shows it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using LorvoTix.Elephant.PokerHand;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    /// <summary>
    /// Shows the current tourney of the tourney details and lists its hands; choosing a hand shows
    /// it in the hand details.
    /// </summary>
    public partial class TourneyInfoView : UserControl
    {
        /// <summary>
        /// Compiled once in the constructor and reused for every tourney shown.
        /// </summary>
        private readonly XslCompiledTransform xslt = new XslCompiledTransform();
        private TourneyDetailViewModel tourneyDetailViewModel;
        private WebBrowser webBrowser;
        private ListBox listBoxHands;

        public TourneyInfoView()
        {
            InitializeComponent();
            using (var xsltData = typeof(TourneyInfoView).Assembly.GetManifestResourceStream("LorvoTix.Elephant.Forms.Xslt.TourneyInfoView.xslt"))
            {
                xslt.Load(XmlReader.Create(xsltData));
            }
        }

        /// <summary>
        /// Sets the view model whose current tourney is shown.
        /// </summary>
        public void SetViewModel(TourneyDetailViewModel viewModel)
        {
            // Must be called before the view model changes; UpdateModel reads this field.
            tourneyDetailViewModel = viewModel;
            viewModel.PropertyChanged += (sender, e) =>
            {
                // the view model tells from its worker threads; the controls change on the UI thread
                if (e.PropertyName == "CurrentTourney")
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(UpdateModel));
                    }
                    else
                    {
                        UpdateModel();
                    }
                }
            };
        }

        /// <summary>
        /// The hand list is cleared before the null check, so a missing tourney leaves an empty
        /// list and a blank page.
        /// </summary>
        private void UpdateModel()
        {
            Tourney tourney = tourneyDetailViewModel.CurrentTourney;
            listBoxHands.Items.Clear();
            if (tourney == null)
            {
                webBrowser.DocumentText = string.Empty;
                return;
            }

            XDocument result = new XDocument();
            // The writer is disposed before the result is read, so the whole output is in the
            // document.
            using (var writer = result.CreateWriter())
            {
                xslt.Transform(tourney.ToXml().CreateReader(), writer);
            }

            // DisableFormatting keeps the output's whitespace as the transform wrote it.
            webBrowser.DocumentText = result.ToString(SaveOptions.DisableFormatting);
            // Hands are listed in the order of the Hands collection's values.
            listBoxHands.Items.AddRange(tourney.Hands.Values.Cast<object>().ToArray());
        }

        private void OnListBoxHandsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when nothing is selected; then the view model is not called.
            Hand hand = listBoxHands.SelectedItem as Hand;
            if (hand != null)
            {
                tourneyDetailViewModel.UserWantsToSeeHandDetails(hand);
            }
        }

        /// <summary>
        /// A hand is listed by its time and id.
        /// </summary>
        private void OnListBoxHandsFormat(object sender, ListControlConvertEventArgs e)
        {
            Hand hand = (Hand)e.ListItem;
            e.Value = string.Format(CultureInfo.CurrentCulture, "{0:g}  #{1}", hand.PlayDateLocal, hand.HandId.HandId);
        }

        /// <summary>
        /// The browser is added first and fills the view; the list is added last, so it docks at
        /// the bottom first.
        /// </summary>
        private void InitializeComponent()
        {
            webBrowser = new WebBrowser { Name = "webBrowser", Dock = DockStyle.Fill };
            listBoxHands = new ListBox { Name = "listBoxHands", Dock = DockStyle.Bottom, Height = 150, FormattingEnabled = true };
            listBoxHands.Format += OnListBoxHandsFormat;
            listBoxHands.SelectedIndexChanged += OnListBoxHandsSelectedIndexChanged;
            SuspendLayout();
            Controls.Add(webBrowser);
            Controls.Add(listBoxHands);
            Name = "TourneyInfoView";
            Size = new System.Drawing.Size(300, 400);
            ResumeLayout(false);
        }
    }
}
