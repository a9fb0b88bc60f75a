namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Informations d'identification encodées de manière vérifiable, données par une application
    /// externe pour authentifier son utilisateur.
    /// </summary>
    public class ExternalCredentials
    {
    }
}
