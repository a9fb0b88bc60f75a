
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'acceder aux services de GEFormeStreamingService et à la mécanique du streaming
    /// </summary>
    public class GEFormeStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IGEFormeStreamingService>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de proxy
        /// </summary>
        public GEFormeStreamingServiceProxy() : base()
        { }

        #endregion
    }
}
