namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type d'une notification d'échange avec le prestataire.
    /// </summary>
    public enum TypeNotification
    {
        Information,
        ImportLigne,
        PremierEnregistrementAbsent
    }
}
