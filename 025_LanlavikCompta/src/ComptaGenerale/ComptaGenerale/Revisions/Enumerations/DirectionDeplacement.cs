namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumeration définissant la direction du déplacement d'une Unité
    /// </summary>
    public enum DirectionDeplacement
    {
        /// <summary>
        /// Déplacer vers le haut
        /// </summary>
        Haut,
        /// <summary>
        /// Déplacer vers le bas
        /// </summary>
        Bas
    }
}
