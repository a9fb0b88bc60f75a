
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de TacheService.
    /// </summary>
    public class TacheServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITacheService>
    {
        #region Constructeur

        /// <summary>
        /// Empty constructor; ITacheService as type argument alone selects the contract the base
        /// helper serves.
        /// </summary>
        public TacheServiceProxy() : base()
        { }

        #endregion
    }
}
