/*
 * Extends the view model and outdated-model contracts with an untyped enumerable data collection.
 */
using System.Collections;

namespace LorvoTix.Elephant.Forms
{
    public interface ICollectionViewModel : IViewModel, IOutdatedViewModel
    {
        IEnumerable DataCollection { get; }
    }
}
