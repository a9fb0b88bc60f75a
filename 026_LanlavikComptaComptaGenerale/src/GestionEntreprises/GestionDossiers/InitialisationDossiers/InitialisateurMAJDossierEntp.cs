namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Initialisateur de mise à jour de l'indicateur EntpFacturanteDossier de l'entité dossier.
    /// </summary>
    public class InitialisateurMAJDossierEntp : IInitialisateurDossier
    {
        /// <summary>
        /// Gestionnaire d'initialisation mise à jour dossier entité.
        /// </summary>
        protected readonly IGestionnaireInitialisationMAJDossierEntp _gestionnaireInitialisationMAJDossierEntp;

        /// <summary>
        /// Fournisseur d'initialisation mise à jour dossier entité.
        /// </summary>
        protected readonly IFournisseurInitialisationMAJDossierEntp _fournisseurInitialisationMAJDossierEntp;

        /// <summary>
        /// Exécute l'initialisation du champ EntpFacturanteDossier de l'entité dossier.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            // Single step with no chaining; the gestionnaire's result is returned as is, so a
            // failure here is what the pilot sees.
            return this._gestionnaireInitialisationMAJDossierEntp.MettreAJourDossierEntp(this._fournisseurInitialisationMAJDossierEntp.FournirDossierId(), this._fournisseurInitialisationMAJDossierEntp.EstEntrepriseFacturante());
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurMAJDossierEntp"/>.
        /// </summary>
        /// <param name="gestionnaireInitialisation">Gestionnaire d'initialisation mise à jour dossier entité.</param>
        /// <param name="fournisseur">Fournisseur d'initialisation mise à jour dossier entité.</param>
        public InitialisateurMAJDossierEntp(IGestionnaireInitialisationMAJDossierEntp gestionnaireInitialisation,
                                             IFournisseurInitialisationMAJDossierEntp fournisseur)
        {
            // Both dependencies are checked at construction so Initialiser can call them without
            // null checks.
            Lanlavik.Requires.NotNull(gestionnaireInitialisation, nameof(gestionnaireInitialisation));
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));

            this._gestionnaireInitialisationMAJDossierEntp = gestionnaireInitialisation;
            this._fournisseurInitialisationMAJDossierEntp = fournisseur;
        }
    }
}
