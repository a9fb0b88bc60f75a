using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// En passant le context d'administration lors du chargement des composants des paramètres, le chargement attendu de ces éléments devrait fonctionner
    /// Il n'est pas fait pour le moment pour ne pas impacter le moteur de paramétrage.
    /// </summary>
    public static class UIVersionRules
    {
        /// <summary>
        /// Obtenir le versionId pour le chargement selon le versionId passé en paramètre.
        /// </summary>
        /// <param name="versionId">Id de la version.</param>
        /// <returns>Retourne le versionId.</returns>
        public static Guid? ObtenirVersionIdPourChargement(Guid? versionId)
        {
            // Utilisation du context d'administration
            if (!versionId.IsEqual(ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId))
            {
                // Any version other than the administration one, including null, is passed through
                // unchanged.
                return versionId;
            }

            // The administration version maps to null, so loading falls back to the default
            // version context.
            return null;
        }
    }
}
