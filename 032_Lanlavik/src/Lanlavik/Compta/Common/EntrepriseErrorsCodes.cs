/*
 * Builds the error-message keys for company-level checks by appending a suffix to the
 * Common.EntrepriseErrors. root. For example, EntrepriseInconnue gives
 * "Common.EntrepriseErrors.EntrepriseInconnue".
 */
namespace Lanlavik.Compta.Common
{
    public static class EntrepriseErrorsCodes
    {
        private const string Namespace = "Common";
        private const string ResourceName = "EntrepriseErrors";
        private const string ResourceNameComplet = "Common.EntrepriseErrors";
        /// <summary>
        /// The root shares the Common prefix with CommonErrorsCodes but uses a different resource
        /// segment, so keys from the two classes cannot collide.
        /// </summary>
        private const string Racine = "Common.EntrepriseErrors.";

        public static readonly string DateSituationDoitAppartenirExerciceActif = Racine + "DateSituationDoitAppartenirExerciceActif";
        public static readonly string EntrepriseInconnue = Racine + "EntrepriseInconnue";
        public static readonly string EchecMiseAJourContexteDateSituation = Racine + "EchecMiseAJourContexteDateSituation";
        public static readonly string VisaSurEntiteSimulationInterdit = Racine + "VisaSurEntiteSimulationInterdit";
    }
}
