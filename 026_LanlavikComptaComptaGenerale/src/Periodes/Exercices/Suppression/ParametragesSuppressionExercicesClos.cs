namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Paramètrages du pilote permettant la suppression automatique des exercices clos.
    /// </summary>
    public class ParametragesSuppressionExercicesClos
    {
        /// <summary>
        /// Obtient/définit le composant de gestion du rapport global de suppression des exercices clos.
        /// </summary>
        public IGestionnaireRapportGlobalSuppressionExercicesClos GestionnaireRapportGlobal { get; set; }

        /// <summary>
        /// Obtient/définit le composant de gestion du rapport de suppression d'un exercice.
        /// </summary>
        public IGestionnaireRapportExerciceSuppressionExercicesClos GestionnaireRapportExercice { get; set; }

        /// <summary>
        /// Obtient/définit les fournisseurs des données de suppression des exercices clos.
        /// </summary>
        public IFournisseurExerciceSuppressionExercicesClos FournisseurExercice { get; set; }

        /// <summary>
        /// Obtient/définit le composant d'accès aux exercices pour leur suppression.
        /// </summary>
        public IAccesseurExerciceClos AccesseurExercice { get; set; }
    }
}
