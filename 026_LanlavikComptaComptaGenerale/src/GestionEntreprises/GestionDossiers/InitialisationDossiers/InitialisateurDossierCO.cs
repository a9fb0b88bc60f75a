namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Manager d'initialisation de l'entité dossier et de toutes ses entités associées CO.
    /// </summary>
    public class InitialisateurDossierCO : IInitialisateurDossier
    {
        /// <summary>
        /// Gestionnaire d'initialisation CO
        /// </summary>
        protected readonly IGestionnaireInitialisationDossierCO _gestionnaire;

        /// <summary>
        /// Fournisseur d'initialisation CO.
        /// </summary>
        protected readonly IFournisseurInitialisationDossierCO _fournisseur; 

        /// <summary>
        /// Exécute l'initialisation.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            Administrations.Dossiers.DossierEntreprise dossierEntreprise = this._fournisseur.FournirDossierEntreprise();
            // The same file instance is kept in a local because the later steps need its
            // EntrepriseId and Id, and the supplier is asked for it only once.
            BusinessResult result = this._gestionnaire.InitialiserDossierCompta(dossierEntreprise, this._fournisseur.FournirLibelleEntreprise());

            if (result.IsSuccess)
            {
                // Each step runs only while every earlier one has succeeded; the first failure
                // skips the rest and is returned in the merged result.
                result.Merge(this._gestionnaire.InitialiserDossierParam(dossierEntreprise.EntrepriseId, this._fournisseur.FournirDossierParam()));

                if (result.IsSuccess)
                {
                    result.Merge(this._gestionnaire.InitialiserListeLienDossierEtalon(dossierEntreprise.EntrepriseId, this._fournisseur.FournirListeLienDossierEtalon()));

                    if (result.IsSuccess)
                    {
                        // Payment modes are keyed on the file Id, while the settings and links
                        // above are keyed on EntrepriseId.
                        result.Merge(this._gestionnaire.InitialiserListeModeReglement(dossierEntreprise.Id));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurDossierCO"/>.
        /// </summary>
        /// <param name="gestionnaire">Gestionnaire d'initialisation CO.</param>
        /// <param name="fournisseur">Fournisseur d'initialisation CO.</param>
        public InitialisateurDossierCO(IGestionnaireInitialisationDossierCO gestionnaire,
                                       IFournisseurInitialisationDossierCO fournisseur)
        {
            Lanlavik.Requires.NotNull(gestionnaire, nameof(gestionnaire));
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));

            this._gestionnaire = gestionnaire;
            this._fournisseur = fournisseur;
        }
    }
}
