
namespace Lanlavik.Compta.ComptaGenerale.APIs
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de APIService.
    /// </summary>
    public class ApiServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IApiService>
    {
        #region Constructeur

        /// <summary>
        /// Adds no behaviour; IApiService as type argument is all that selects this contract.
        /// </summary>
        public ApiServiceProxy() : base()
        { }

        #endregion
    }
}
