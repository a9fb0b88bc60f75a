namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Catégories de revenus de l'entreprise ; le nom de la valeur est le code de la catégorie de la fiche entreprise.
    /// </summary>
    public enum EnumCategorieRevenu
    {
        /// <summary>
        /// Déclaration d'entreprise individuelle (DEI).
        /// </summary>
        DEI
    }
}
