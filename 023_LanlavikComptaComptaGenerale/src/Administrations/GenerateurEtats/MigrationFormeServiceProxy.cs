
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de MigrationFormeService.
    /// </summary>
    public class MigrationFormeServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IMigrationFormeService>
    {
        #region Constructeur

        /// <summary>
        /// Empty body; the base helper for IMigrationFormeService receives no endpoint or option
        /// from this constructor.
        /// </summary>
        public MigrationFormeServiceProxy(): base()
        { }

        #endregion
    }
}
