namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Manager d'initialisation des entités liés à l'exercice.
    /// </summary>
    public class InitialisateurExercice : IInitialisateurDossier
    {
        /// <summary>
        /// Gestionnaire d'initialisation exercice.
        /// </summary>
        protected readonly IGestionnaireInitialisationExercice _gestionnaire;

        /// <summary>
        /// Fournisseur d'initialisation Exercice.
        /// </summary>
        protected readonly IFournisseurInitialisationExercice _fournisseur;

        /// <summary>
        /// Exécute l'initialisation.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            // An empty result is used so the typed result of the year step can be merged into a
            // plain BusinessResult.
            BusinessResult result = new BusinessResult();
            Periodes.Exercices.Exercice exerciceCree = this._fournisseur.FournirExercice();
            BusinessResult<Periodes.Exercices.Exercice> exerciceModifie = this._gestionnaire.InitialiserExercice(exerciceCree);

            result.Merge(exerciceModifie);

            // A null Value with a success result skips both later steps silently, and the overall
            // result stays successful.
            if (result.IsSuccess && exerciceModifie.Value != null)
            {
                // The default year is set from the values returned by the gestionnaire, not from
                // the supplied year, so identifiers assigned while recording are used.
                result.Merge(this._gestionnaire.ModifierExerciceParDefaut(exerciceModifie.Value.DossierId, exerciceModifie.Value.Id));
                if (result.IsSuccess)
                {
                    // Work periods are recorded only after the default year has been set.
                    result.Merge(this._gestionnaire.InitialiserListePeriodeTravail(this._fournisseur.FournirListePeriodeTravail()));
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurExercice"/>.
        /// </summary>
        /// <param name="gestionnaire">Gestionnaire d'initialisation exercice.</param>
        /// <param name="fournisseur">Fournisseur d'initialisation Exercice.</param>
        public InitialisateurExercice(IGestionnaireInitialisationExercice gestionnaire,
                                       IFournisseurInitialisationExercice fournisseur)
        {
            Lanlavik.Requires.NotNull(gestionnaire, nameof(gestionnaire));
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));

            this._gestionnaire = gestionnaire;
            this._fournisseur = fournisseur;
        }
    }
}
