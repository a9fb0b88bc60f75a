namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de DiffusionGEService.
    /// </summary>
    public class DiffusionGEServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDiffusionGEService>
    {
        #region Constructeur

        /// <summary>
        /// Adds nothing beyond base(); IDiffusionGEService as type argument is the proxy's sole
        /// configuration.
        /// </summary>
        public DiffusionGEServiceProxy() : base()
        { }

        #endregion
    }
}
