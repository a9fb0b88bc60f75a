namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de réception d'un fichier d'écritures.
    /// </summary>
    public enum TypeReceptionECR
    {
        IntegrationBalanceJournauxInterop,
        IntegrationJournauxInterop,
        IntegrationPremiereRubriqueInterop,
        Standard,
        eTraitementManuel
    }
}
