
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'acceder aux services de GEFormeService.
    /// </summary>
    public class GEFormeServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IGEFormeService>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de proxy
        /// </summary>
        public GEFormeServiceProxy() : base()
        { }

        #endregion
    }
}
