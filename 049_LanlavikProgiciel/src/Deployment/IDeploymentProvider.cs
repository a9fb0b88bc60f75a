using Lanlavik.Data;
using Lanlavik.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Fournisseur des mises à jour de l'application, que le démarrage consulte.
    /// </summary>
    public interface IDeploymentProvider
    {
        /// <summary>
        /// Recherche les mises à jour disponibles du genre demandé et les prépare ; vrai si une mise à jour
        /// est prête et que l'application doit redémarrer.
        /// </summary>
        bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br);

        /// <summary>
        /// Vrai si des mises à jour attendent d'être installées.
        /// </summary>
        bool HasPendingUpdates();

        /// <summary>
        /// Abandonne la mise à jour préparée.
        /// </summary>
        void CancelSetup();
    }
}
