
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'acceder aux services de GEEtatStreamingService et à la mécanique du streaming
    /// </summary>
    public class GEEtatStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de proxy
        /// </summary>
        public GEEtatStreamingServiceProxy() : base()
        { }

        #endregion
    }
}
