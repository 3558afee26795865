/*
 * Adds a second untyped enumerable, for currency data, to the collection view model.
 */
using System.Collections;

namespace LorvoTix.Elephant.Forms
{
    public interface ICurrencyCollectionViewModel : ICollectionViewModel
    {
        IEnumerable CurrencyDataCollection { get; }
    }
}
