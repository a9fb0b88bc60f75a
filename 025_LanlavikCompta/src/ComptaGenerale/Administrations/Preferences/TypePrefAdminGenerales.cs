/*
 * Kinds of general administration preference, numbered in declaration order from 0
 * (EmplacementSvgFichierFEC) to 4.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Préférences générales de l'administration.
    /// </summary>
    public enum TypePrefAdminGenerales
    {
        EmplacementSvgFichierFEC,
        CopieGED,
        StructureAgricole,
        RepertoireStockageFicherFEC,
        DelaiPurgeRapportTraitement
    }
}
