namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de saisie du texte d'une recherche ; l'écran lance la recherche sur le texte saisi.
    /// </summary>
    public class ActionSearchTextBox : ExtendedTextBox
    {
    }
}
