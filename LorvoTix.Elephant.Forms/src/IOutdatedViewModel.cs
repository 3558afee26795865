using System;
using System.ComponentModel;

namespace LorvoTix.Elephant.Forms
{
    /// <summary>
    /// this model supports to check whether he is still valid, or if it is outdated.
    /// </summary>
    public interface IOutdatedViewModel : INotifyPropertyChanged
    {
        /// <summary>    
        /// fires when a outdated model is going to be requested again from a view
        /// </summary>
        event EventHandler ModelOutdated;

        /// <summary>
        /// if this flag is true, the view triggeres an Model.Updated event;
        /// </summary>
        bool IsModelOutdated { get; set; }
    }
}
