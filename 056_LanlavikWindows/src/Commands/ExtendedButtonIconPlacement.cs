namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// Position de l'icône d'un bouton étendu par rapport à son texte.
    /// </summary>
    public enum ExtendedButtonIconPlacement
    {
        /// <summary>
        /// Icône à gauche du texte.
        /// </summary>
        Left = 0
    }
}
