
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de MigrationEtatService.
    /// </summary>
    public class MigrationEtatServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IMigrationEtatService>
    {
        #region Constructeur

        /// <summary>
        /// Parameterless; IMigrationEtatService as type argument alone decides the contract the
        /// base helper serves.
        /// </summary>
        public MigrationEtatServiceProxy() : base()
        { }

        #endregion
    }
}
