namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Data;

    /// <summary>
    /// Manager d'initialisation des entités liés à la préference.
    /// </summary>
    public class InitialisateurPreference : IInitialisateurDossier
    {
        /// <summary>
        /// Gestionnaire d'initialisation des entités liées à la préférence.
        /// </summary>
        protected readonly IGestionnaireInitialisationPreference _gestionnaireInitialisationPreference;

        /// <summary>
        /// Fournisseur d'initialisation Preference.
        /// </summary>
        protected readonly IFournisseurInitialisationPreference _fournisseurInitialisationPreference;

        /// <summary>
        /// Exécute l'initialisation.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            BusinessResult result = new BusinessResult();
            // The supplier itself returns a result, so reading the general preferences can fail
            // before anything is recorded.
            BusinessResult<CO_PrefGenerale> prefGenerale = this._fournisseurInitialisationPreference.FournirPreferenceGenerale();

            // Merging first carries any supplier error or message into the returned result.
            result.Merge(prefGenerale);

            // With a success but a null Value nothing is recorded and the step still reports
            // success.
            if (result.IsSuccess && prefGenerale.Value != null)
            {
                // The file id is fetched only when there are preferences to record.
                result.Merge(this._gestionnaireInitialisationPreference.EnregistrerPreferenceGenerale(this._fournisseurInitialisationPreference.FournirDossierId(), prefGenerale.Value));
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurPreference"/>.
        /// </summary>
        /// <param name="gestionnaireInitialisation">Gestionnaire d'initialisation des entités liées à la préférence.</param>
        /// <param name="fournisseur">Fournisseur d'initialisation Preference.</param>
        public InitialisateurPreference(IGestionnaireInitialisationPreference gestionnaireInitialisation,
                                        IFournisseurInitialisationPreference fournisseur)
        {
            Lanlavik.Requires.NotNull(gestionnaireInitialisation, nameof(gestionnaireInitialisation));
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));

            this._gestionnaireInitialisationPreference = gestionnaireInitialisation;
            this._fournisseurInitialisationPreference = fournisseur;
        }
    }
}
