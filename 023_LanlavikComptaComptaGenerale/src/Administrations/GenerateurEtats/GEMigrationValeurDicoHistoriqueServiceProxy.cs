
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'acceder aux services de GEMigrationValeurDicoHistoriqueService.
    /// </summary>
    public class GEMigrationValeurDicoHistoriqueServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IGEMigrationValeurDicoHistoriqueService>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de proxy
        /// </summary>
        public GEMigrationValeurDicoHistoriqueServiceProxy() : base()
        { }

        #endregion
    }
}
