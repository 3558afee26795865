using System.Windows.Forms;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    /// <summary>
    /// Shows the current tourney of the tourney details.
    /// </summary>
    public partial class TourneyInfoView : UserControl
    {
        public TourneyInfoView()
        {
        }
    }
}
