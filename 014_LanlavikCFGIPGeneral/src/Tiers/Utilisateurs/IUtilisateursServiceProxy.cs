namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de UtilisateursService.
    /// </summary>
    public class IUtilisateursServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IUtilisateursService>
    {
        public IUtilisateursServiceProxy() : base()
        {
        }
    }
}
