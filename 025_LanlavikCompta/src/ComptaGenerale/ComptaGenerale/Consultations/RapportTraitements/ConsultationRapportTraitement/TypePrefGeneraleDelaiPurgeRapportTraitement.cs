namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
    /// <summary>
    /// Enumération TypePrefGeneraleDelaiPurgeRapportTraitement (valeurs nommées par le code).
    /// </summary>
    public enum TypePrefGeneraleDelaiPurgeRapportTraitement
    {
        DeuxMois,
        DouzeMois,
        TroisMois,
        UnMois
    }
}
