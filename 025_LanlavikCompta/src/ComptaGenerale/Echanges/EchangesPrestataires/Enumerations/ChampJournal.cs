namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Colonnes d'une ligne de la table d'entités des journaux d'un échange.
    /// </summary>
    public enum ChampJournal
    {
        ENTJOU_JOURNAL = 0,
        ENTJOU_TYPEACTION = 1
    }
}
