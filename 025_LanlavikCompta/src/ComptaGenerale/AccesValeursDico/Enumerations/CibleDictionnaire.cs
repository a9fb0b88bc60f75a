/*
 * Lists the objects a variable dictionary can target; values are numbered implicitly from zero, so
 * Aucun is 0 and the default.
 */
namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Cible d'un dictionnaire de variables.
    /// </summary>
    public enum CibleDictionnaire
    {
        Aucun,
        Dossier,
        Exercice,
        Utilisateur,
        Associe,
        SaleEcriture,
        StatistiqueEcriture,
        Nuple,
        Bloc,
        ClasseCompteComplet,
        Comptabilite,
        Compte,
        Cost,
        Library,
        Membre
    }
}
