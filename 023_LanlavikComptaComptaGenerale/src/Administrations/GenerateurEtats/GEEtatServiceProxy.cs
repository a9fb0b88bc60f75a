
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'acceder aux services de GeEtatService.
    /// </summary>
    public class GEEtatServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatService>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de proxy
        /// </summary>
        public GEEtatServiceProxy() : base()
        { }

        #endregion
    }
}
