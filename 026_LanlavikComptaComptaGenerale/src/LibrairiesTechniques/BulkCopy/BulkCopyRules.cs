using System.Collections;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Classe utilitaire offrant les règles de fonctionnement pour le BulkCopy de la compta
    /// </summary>
    public static class BulkCopyRules
    {
        /// <summary>
        /// Calcule si le bulkCopy doit être utilisé pour répondre au mieux aux besoins du client en termes de vitesse de traitement
        /// </summary>
        /// <param name="collection">L'ensemble de la collection</param>
        /// <param name="limiteVolumetrie">La limite à partir de laquelle on doit utiliser du bulkCopy</param>
        /// <returns>Vrai, si le bulkCopy doit être utilisé</returns>
        private static bool EstBulkCopyNecessaire(ICollection collection, int limiteVolumetrie)
        {
            // Strictly greater: a count equal to the threshold does not use bulk copy. A threshold
            // of zero or less turns bulk copy off entirely.
            return limiteVolumetrie > 0 && collection != null && collection.Count > limiteVolumetrie;
        }

        /// <summary>
        /// Calcule si le bulkCopy doit être utilisé pour répondre au mieux aux besoins du client en termes de vitesse de traitement
        /// </summary>
        /// <param name="collection">L'ensemble de la collection</param>
        /// <param name="fournisseurSeuilBulkCopy">Le fournisseur du seuille bulk copy</param>
        /// <returns>Vrai, si le bulkCopy doit être utilisé</returns>
        public static bool EstBulkCopyNecessaire(ICollection collection, IFournisseurSeuilBulkCopy fournisseurSeuilBulkCopy)
        {
            // The provider must not be null; it is dereferenced without a check.
            return EstBulkCopyNecessaire(collection, fournisseurSeuilBulkCopy.ObtenirSeuilBulkCopy());
        }

        /// <summary>
        /// Calcule si le logger du bulkCopy doit être activé pour trouver facilement les records
        /// qui ont fait planter le bulk copy
        /// </summary>
        /// <returns>Vrai, si le logger du bulkCopy doit être activé</returns>
        public static bool EstLoggerActif()
        {
            // An unset value means the logger is off.
            return SeuilBulkCopy.Default.LimitesBulkCopy.ActivationLogger.GetValueOrDefault();
        }
    }
}
