
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services OneWay de DossierService.
    /// </summary>
    public class DossierOneWayServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierOneWayService>
    {
        #region Constructeur

        /// <summary>
        /// Only IDossierOneWayService as type argument distinguishes this proxy; the constructor
        /// itself configures no call pattern.
        /// </summary>
        public DossierOneWayServiceProxy()
            : base()
        { }

        #endregion
    }
}
