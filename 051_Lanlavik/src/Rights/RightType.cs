namespace Lanlavik.Rights
{
    /// <summary>
    /// Type de droit d'une fonction ou d'un élément d'écran, du plus restrictif au plus large.
    /// </summary>
    public enum RightType
    {
        /// <summary>
        /// Aucun droit : la fonction n'est pas accordée (l'affichage suit la visibilité par défaut).
        /// </summary>
        None = 0,
        /// <summary>
        /// Accès refusé : l'élément est masqué.
        /// </summary>
        Hidden = 1,
        /// <summary>
        /// Lecture seule : l'élément est visible mais non modifiable.
        /// </summary>
        ReadOnly = 2,
        /// <summary>
        /// Droit complet : l'élément est visible et modifiable (ou la commande exécutable).
        /// </summary>
        Update = 3,
    }
}
