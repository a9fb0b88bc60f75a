namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Mode de réception d'un échange prestataire.
    /// </summary>
    public enum ModeReceptionEchangePrest
    {
        Manuel,
        WebService,
        Automatique,
        Demat,
        ECR,
        Reception,
        ReceptionFormuleDocAFaire
    }
}
