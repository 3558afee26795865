using System.ComponentModel;

namespace LorvoTix.Elephant.Forms
{
    /// <summary>
    /// One way command.
    /// Enables a one way comumication from Model to View based on properties.
    /// </summary>
    public interface ICommand : INotifyPropertyChanged
    {
        /// <summary>
        /// True if action can be executed.
        /// </summary>
        bool CanExecute { get; }

        /// <summary>
        /// perform action
        /// </summary>
        void Execute ();
    }
}
