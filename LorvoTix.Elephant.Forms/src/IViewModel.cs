namespace LorvoTix.Elephant.Forms
{
    /// <summary>
    /// Marks the view models, which the views show.
    /// </summary>
    public interface IViewModel
    {
    }
}
