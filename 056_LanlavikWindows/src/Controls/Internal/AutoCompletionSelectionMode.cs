namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Sélection du texte après une auto-complétion.
    /// </summary>
    public enum AutoCompletionSelectionMode
    {
        None,
        Full,
        AddedText,
        FocusAtEnd
    }
}
