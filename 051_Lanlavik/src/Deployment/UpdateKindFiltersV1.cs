using System;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Sortes de mises à jour à rechercher et à installer (combinables).
    /// </summary>
    [Flags]
    public enum UpdateKindFiltersV1
    {
        /// <summary>
        /// Environnement d'exécution (prérequis).
        /// </summary>
        Runtime = 1,
        /// <summary>
        /// Application.
        /// </summary>
        Application = 2,
        /// <summary>
        /// Binaires complémentaires.
        /// </summary>
        Binaries = 4,
        /// <summary>
        /// Fichiers de données.
        /// </summary>
        Files = 8,
        /// <summary>
        /// Correctifs.
        /// </summary>
        Patch = 16,
        /// <summary>
        /// Installations locales du poste.
        /// </summary>
        LocalSetups = 32,
        /// <summary>
        /// Installations locales des services.
        /// </summary>
        LocalServicesSetups = 64,
        /// <summary>
        /// Application et environnement d'exécution.
        /// </summary>
        Both = Runtime | Application,
        /// <summary>
        /// Toutes les sortes.
        /// </summary>
        All = Runtime | Application | Binaries | Files | Patch | LocalSetups | LocalServicesSetups,
    }
}
