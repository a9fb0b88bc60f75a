namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Manager d'initialisation du domaine de la gestion commerciale pour un dossier initialisé en version en ligne.
    /// </summary>
    public class InitialisateurDomaineGC : IInitialisateurDossier
    {
        /// <summary>
        /// Code du dossier initialisé.
        /// </summary>
        protected readonly string _codeDossier;

        /// <summary>
        /// Indique si l'application est la version en ligne.
        /// </summary>
        protected readonly bool _estTortaliaLive;

        /// <summary>
        /// Fournisseur des dossiers.
        /// </summary>
        protected readonly IFournisseurDossierInitDomaineGC _fournisseur;

        /// <summary>
        /// Gestionnaire d'initialisation du domaine de la gestion commerciale.
        /// </summary>
        protected readonly IGestionnaireInitDomaineGCLive _gestionnaire;

        /// <summary>
        /// Exécute l'initialisation : en version en ligne seulement, et pour le premier dossier du domaine.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Initialiser()
        {
            BusinessResult result = new BusinessResult();

            if (!this._estTortaliaLive)
            {
                return result;
            }

            BusinessResult<int> nombreDossier = this._fournisseur.DonnerNombreDossier();
            result.Merge(nombreDossier);
            if (result.IsSuccess && nombreDossier.Value == 1)
            {
                BusinessResult<Administrations.Dossiers.Dossier> dossier = this._fournisseur.DonnerDossierParCode(this._codeDossier);
                result.Merge(dossier);
                if (result.IsSuccess && dossier.Value != null)
                {
                    result.Merge(this._gestionnaire.InitialiserDomaine(dossier.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialisateurDomaineGC"/>.
        /// </summary>
        /// <param name="codeDossier">Code du dossier initialisé.</param>
        /// <param name="estTortaliaLive">Indique si l'application est la version en ligne.</param>
        /// <param name="fournisseur">Fournisseur des dossiers.</param>
        /// <param name="gestionnaire">Gestionnaire d'initialisation du domaine de la gestion commerciale.</param>
        public InitialisateurDomaineGC(string codeDossier, bool estTortaliaLive, IFournisseurDossierInitDomaineGC fournisseur, IGestionnaireInitDomaineGCLive gestionnaire)
        {
            Lanlavik.Requires.NotNull(fournisseur, "fournisseur");
            Lanlavik.Requires.NotNull(gestionnaire, "gestionnaire");

            this._codeDossier = codeDossier;
            this._estTortaliaLive = estTortaliaLive;
            this._fournisseur = fournisseur;
            this._gestionnaire = gestionnaire;
        }
    }
}
