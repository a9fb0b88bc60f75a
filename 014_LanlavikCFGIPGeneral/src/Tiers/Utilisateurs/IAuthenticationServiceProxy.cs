namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder au service d'authentification du domaine.
    /// </summary>
    public class IAuthenticationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Progiciel.Domain.IAuthenticationService>
    {
        public IAuthenticationServiceProxy() : base()
        {
        }
    }
}
