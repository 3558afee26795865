/*
 * Renders the current hand of a tourney detail view model as HTML in the embedded web browser. It
 * converts the hand to XML and applies one of two XSLT stylesheets embedded in the assembly.
 * SetViewMode loads the stylesheet for the chosen mode into the shared transform. SetViewModel
 * re-renders whenever the view model reports a change to "CurrentHand". UpdateModel does nothing
 * until a view model is set and clears the browser when no hand is selected.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    public partial class HandDetailsView : UserControl
    {
        private SngHandDetailsMode viewMode;
        private TourneyDetailViewModel tourneyDetailViewModel;
        /// <summary>
        /// A single compiled transform shared by all renders and reloaded by each SetViewMode call.
        /// </summary>
        private readonly XslCompiledTransform xslt = new XslCompiledTransform();

        public HandDetailsView()
        {
            InitializeComponent();

            this.SetViewMode(SngHandDetailsMode.Formatted);
        }

        /// <summary>
        /// Sets the view model to use against the view.
        /// </summary>
        /// <param name="viewModel">The reference of the view model to use.</param>
        public void SetViewModel(TourneyDetailViewModel viewModel)
        {
            this.tourneyDetailViewModel = viewModel;

            Action<object, System.ComponentModel.PropertyChangedEventArgs> performUpdateAction = (sender, e) =>
            {
                // Only changes to CurrentHand trigger a re-render; the name is compared ordinally.
                if (string.Compare(e.PropertyName, "CurrentHand", StringComparison.Ordinal) == 0)
                {
                    this.UpdateModel();
                }
            };

            viewModel.PropertyChanged +=
                (sender, args) =>
                {
                    // PropertyChanged may be raised off the UI thread, so the update is marshalled
                    // through Invoke before touching the browser.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(performUpdateAction, sender, args);
                        return;
                    }

                    performUpdateAction(sender, args);
                };
        }

        /// <summary>
        /// Sets the hand history detail view mode.
        /// </summary>
        /// <param name="mode">The view mode.</param>
        /// <remarks>
        /// Setting the mode will remove the current view.
        /// </remarks>
        public void SetViewMode(SngHandDetailsMode mode)
        {
            System.IO.Stream xsltData;
            // Any mode other than Raw, including unknown values, falls back to the formatted
            // stylesheet; resources are looked up in the assembly that defines TourneyInfoView.
            switch (mode)
            {
                case SngHandDetailsMode.Raw:
                    xsltData =
                        typeof(TourneyInfoView).Assembly.GetManifestResourceStream(
                            "LorvoTix.Elephant.Forms.Xslt.OriginalHandHistoryView.xslt");

                    break;
                case SngHandDetailsMode.Formatted:
                default:
                    xsltData =
                        typeof(TourneyInfoView).Assembly.GetManifestResourceStream(
                            "LorvoTix.Elephant.Forms.Xslt.HandDetailViewNewDesign.xslt");

                    break;
            }

            // The resource stream is disposed once the stylesheet has been compiled.
            using (xsltData)
            {
                this.xslt.Load(XmlReader.Create(xsltData));
            }

            // The stylesheet is reloaded on every call, but the view re-renders only when the mode
            // actually changes, so passing the current mode does not refresh the view.
            if (mode != this.viewMode)
            {
                this.viewMode = mode;
                this.UpdateModel();
            }
        }

        private void UpdateModel()
        {
            if (this.tourneyDetailViewModel != null)
            {
                if (this.tourneyDetailViewModel.CurrentHand != null)
                {
                    XDocument result = new XDocument();

                    // Determine the hand instance.
                    var hand = this.tourneyDetailViewModel.CurrentHand;

                    // Create XML document to operate against it with the XSLT
                    var handDocument = PokerHand.HandExtension.ToXml(hand);

                    // Start transformation
                    using (var writer = result.CreateWriter())
                    {
                        // Writes the transform output into an in-memory XDocument, which is then
                        // serialized without formatting into the browser.
                        this.xslt.Transform(handDocument.CreateReader(), writer);
                    }

                    this.webBrowser.DocumentText = result.ToString(SaveOptions.DisableFormatting);
                }
                else
                {
                    // No selected hand blanks the browser instead of leaving the previous hand on
                    // screen.
                    this.webBrowser.DocumentText = string.Empty;
                }
            }
        }
    }
}
