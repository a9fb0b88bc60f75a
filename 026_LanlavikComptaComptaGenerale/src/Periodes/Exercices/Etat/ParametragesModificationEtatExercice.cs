namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    /// <summary>
    /// Paramétrages du pilote permettant la modification de l'état d'un exercice.
    /// </summary>
    public class ParametragesModificationEtatExercice
    {
        /// <summary>
        /// Obtient ou définit le validateur.
        /// </summary>
        /// <value>Le validateur.</value>
        public IValidateurModificationEtatExercice Validateur { get; set; }

        /// <summary>
        /// Obtient ou définit le gestionnaire.
        /// </summary>
        /// <value>La gestionnaire.</value>
        public IGestionnaireModificationEtatExercice Gestionnaire { get; set; }
    }
}
