/*
 * Names the provenances a favourite can have, numbered implicitly in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations
{
    /// <summary>
    /// Provenance d'un favori.
    /// </summary>
    public enum ProvenanceFavoris
    {
        /// <summary>
        /// Compte is 0, so any unset provenance holds it.
        /// </summary>
        Compte,
        Categorie,
        Rubrique,
        CategoriesLibellesAutomatiques,
        Comptabilite,
        FavoriTDB,
        LibelleAutomatique,
        CONCaisse,
        GESTAsso,
        MBou,
        Prg2230
    }
}
