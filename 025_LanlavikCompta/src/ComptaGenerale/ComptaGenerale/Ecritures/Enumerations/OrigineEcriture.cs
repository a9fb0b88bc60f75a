namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Origine (auteur) d'une écriture.
    /// </summary>
    public enum OrigineEcriture
    {
        Saisie,
        Prestataire,
        ComptaGest,
        EcritureCreeParExpert,
        Generee
    }
}
