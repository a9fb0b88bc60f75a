using Lanlavik.Progiciel.Deployment.Patch.Installer;

namespace Lanlavik.Progiciel.Deployment.Patch.Utils.PatchLogger
{
    /// <summary>
    /// Écrit le journal des erreurs de mise à jour accumulées par le gestionnaire d'erreurs.
    /// </summary>
    internal interface IPatchLogger
    {
        void Log(PatchErrorManager errorManager);
    }
}
