namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
    /// <summary>
    /// TypePrefGeneraleDelaiPurgeRapportTraitement
    /// </summary>
    public enum TypePrefGeneraleDelaiPurgeRapportTraitement
    {
        DeuxMois,
        DouzeMois,
        TroisMois,
        UnMois
    }
}
