namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations
{
    /// <summary>
    /// Niveau de contenu chargé pour une déclaration.
    /// </summary>
    public enum NiveauContenuDeclaration
    {
        /// <summary>
        /// Déclaration complète.
        /// </summary>
        Declaration,

        /// <summary>
        /// Résumé de la déclaration.
        /// </summary>
        Resume
    }
}
