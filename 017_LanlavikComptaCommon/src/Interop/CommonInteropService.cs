namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// Service d'interopérabilité entre l'Outil et WinDev pour le Common.
    /// </summary>
    public class CommonInteropService : CONativeObjectBase
    {

        /// <summary>
        /// Command name sent to the native object. It must match the name the native side handles.
        /// </summary>
        private const string CST_COMMAND_DONNER_CHEMIN_REP_DOSSIER = "DonnerCheminRepDossier";

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public CommonInteropService() : base("TCommonInteropService") { }

        /// <summary>
        /// Permet de récupérer le répertoire du dossier logique.
        /// </summary>
        /// <returns>Retourne le répertoire du dossier logique du serveur.</returns>
        public string DonnerCheminRepertoireDossier()
        {
            // The command takes no arguments, so an empty string is passed.
            return ExecuteToNativeWorld(CST_COMMAND_DONNER_CHEMIN_REP_DOSSIER, string.Empty);
        }
    }

}
