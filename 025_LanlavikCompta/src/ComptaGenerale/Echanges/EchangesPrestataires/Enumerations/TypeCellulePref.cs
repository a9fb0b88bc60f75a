/*
 * Lists the cell types of a preference. Values number from 0, so TexteCache, not Aucune, is 0 and
 * the default of an unset field.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de cellule d'une préférence.
    /// </summary>
    public enum TypeCellulePref
    {
        TexteCache,
        Aucune,
        CelluleParDefaut,
        Deploiement,
        Dump,
        FichierEtEditionModale,
        Impression,
        LABELSIMPLE,
        NavigateurURL,
        Repertoire,
        StyleImpression,
        Texte,
        TexteAvecCommande
    }
}
