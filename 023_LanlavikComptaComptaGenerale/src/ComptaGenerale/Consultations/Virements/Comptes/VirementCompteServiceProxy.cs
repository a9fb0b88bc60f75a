
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de VirementCompteService.
    /// </summary>
    public class VirementCompteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IVirementCompteService>
    {
        #region Constructeur

        /// <summary>
        /// Same empty pattern as the other proxies; IVirementCompteService alone selects the
        /// contract the base helper serves.
        /// </summary>
        public VirementCompteServiceProxy()
            : base()
        { }

        #endregion
    }
}
