namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Manager d'initialisation de l'entité dossier CFGIP.
    /// </summary>
    public class InitialisateurDossierCfgip : IInitialisateurDossier
    {
        /// <summary>
        /// Gestionnaire d'initialisation CFGIP
        /// </summary>
        protected readonly IGestionnaireInitialisationDossierCfgip _gestionnaire;

        /// <summary>
        /// Fournisseur d'initialisation CFGIP.
        /// </summary>
        protected readonly IFournisseurInitialisationDossierCfgip _fournisseur;

        /// <summary>
        /// Exécute l'initialisation.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            // The establishment step runs only if the file itself was recorded, and its result is
            // merged into this one so a single result carries both outcomes.
            BusinessResult result = this._gestionnaire.InitialiserDossier(this._fournisseur.FournirDossierCfgip());

            // On failure the establishment is never requested from the supplier, so nothing is
            // recorded for it.
            if (result.IsSuccess)
            {
                result.Merge(this._gestionnaire.InitialiserEtablissement(this._fournisseur.FournirEtablissement()));
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurDossierCfgip"/>.
        /// </summary>
        /// <param name="gestionnaire">Gestionnaire d'initialisation CFGIP.</param>
        /// <param name="fournisseur">Fournisseur d'initialisation CFGIP.</param>
        public InitialisateurDossierCfgip(IGestionnaireInitialisationDossierCfgip gestionnaire,
                                          IFournisseurInitialisationDossierCfgip fournisseur)
        {
            // Both dependencies are checked at construction so Initialiser can call them without
            // null checks.
            Lanlavik.Requires.NotNull(gestionnaire, nameof(gestionnaire));
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));

            this._gestionnaire = gestionnaire;
            this._fournisseur = fournisseur;
        }
    }
}
