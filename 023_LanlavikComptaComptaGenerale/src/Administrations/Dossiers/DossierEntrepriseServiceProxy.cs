
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de DossierEntrepriseService.
    /// </summary>
    public class DossierEntrepriseServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierEntrepriseService>
    {
        #region Constructeur

        /// <summary>
        /// No fields or setup; calls for IDossierEntrepriseService rely entirely on the inherited
        /// base helper.
        /// </summary>
        public DossierEntrepriseServiceProxy()
            : base()
        { }

        #endregion
    }
}
