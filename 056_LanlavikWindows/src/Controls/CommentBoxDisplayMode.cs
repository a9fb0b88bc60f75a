namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage d'une zone de commentaire.
    /// </summary>
    public enum CommentBoxDisplayMode
    {
        Text,
        Rtf,
        Html,
        ReadOnlyDisplay
    }
}
