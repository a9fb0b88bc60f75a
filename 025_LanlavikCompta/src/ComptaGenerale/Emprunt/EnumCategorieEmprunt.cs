/*
 * Categories of a loan, numbered 0 to 12 implicitly in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Catégorie d'un emprunt.
    /// </summary>
    public enum EnumCategorieEmprunt
    {
        Associe,
        Entreprise,
        Personnel,
        /// <summary>
        /// Aucun has the value 3, distinct from a null Categorie in DescriptionEmprunt.
        /// </summary>
        Aucun,
        Court,
        EmpruntBancaire,
        Long,
        Tous,
        AnuiteConstante,
        AvecToutesLesEntreprises,
        Contrat,
        EmpruntClassique,
        GestionSituation
    }
}
