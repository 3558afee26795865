namespace LorvoTix.Elephant.Forms.Interfaces
{
    /// <summary>
    /// Extends the bar items of the views; its namespace names the log of the control extensions.
    /// </summary>
    public static class BarItemExtension
    {
    }
}
