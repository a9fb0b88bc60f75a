namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de saisie de texte étendue (texte simple ou riche).
    /// </summary>
    public interface IExtendedTextBoxBase
    {
        /// <summary>
        /// Indique si la zone accepte le retour à la ligne.
        /// </summary>
        bool AcceptReturn { get; }

        /// <summary>
        /// Position du curseur.
        /// </summary>
        int CaretIndex { get; set; }

        /// <summary>
        /// Longueur de la sélection.
        /// </summary>
        int SelectionLength { get; }

        /// <summary>
        /// Longueur du texte.
        /// </summary>
        int TextLength { get; }
    }
}
