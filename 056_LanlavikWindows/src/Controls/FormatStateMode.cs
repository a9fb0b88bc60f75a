namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de conservation de l'état de présentation.
    /// </summary>
    public enum FormatStateMode
    {
        None,
        Persist
    }
}
