using System;
using System.ComponentModel;

namespace LorvoTix.Elephant.Forms
{
    /// <summary>
    /// A view model that loads its model only when it is read while outdated. It starts outdated, so
    /// the first read loads.
    /// </summary>
    public abstract class OutdatedViewModel : IOutdatedViewModel
    {
        private bool isModelOutdated = true;

        public event EventHandler ModelOutdated;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets whether the model has to be loaded again; setting it true tells the views
        /// through <see cref="ModelOutdated"/>, after the flag is stored.
        /// </summary>
        public bool IsModelOutdated
        {
            get
            {
                return isModelOutdated;
            }

            set
            {
                isModelOutdated = value;
                if (value && ModelOutdated != null)
                {
                    ModelOutdated(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged on the calling thread.
        /// </summary>
        protected void InvokePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Loads the model when it is outdated.
        /// </summary>
        protected abstract void RefreshModel();
    }
}
