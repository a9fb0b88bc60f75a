namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Mise à jour de paramétrage disponible et son état d'installation.
    /// </summary>
    public class ParamUpdateState
    {
        /// <summary>
        /// Paquet de paramétrage.
        /// </summary>
        public SetupDescriptionInfo ParamPackageDescription { get; set; }

        /// <summary>
        /// État d'installation de la mise à jour.
        /// </summary>
        public ControllableUpdateState InstallState { get; set; }
    }
}
