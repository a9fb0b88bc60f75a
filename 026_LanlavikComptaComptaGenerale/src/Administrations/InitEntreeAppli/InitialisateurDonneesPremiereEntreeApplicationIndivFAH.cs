/*
 * Decides, on first entry into the application, whether an FAH folder must be set up and whether
 * RalleRo must be launched, using only the injected data manager's queries and actions.
 * Initialiser starts from the base result and goes further only when
 * EstInitialisationDossierFahAFaire yields true. It then initialises the domains when no folder
 * exists, evaluates the launch condition, initialises the FAH folder and, when the launch is due,
 * redirects the result and launches RalleRo. Each step merges its result into its caller's, and
 * the next step runs only while the merged result is still successful, so the first failure stops
 * the chain.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    public class InitialisateurDonneesPremiereEntreeApplicationIndivFAH : InitialisateurDonneesPremiereEntreeApplicationBase
    {
        /// <summary>
        /// Source of every query and action here; set once by the constructor, which rejects null.
        /// </summary>
        private readonly IGestionnaireDonneesPremiereEntreeApplicationIndivFAH _gestionnaireDonnees;
        /// <summary>
        /// Initialises the parametrised application domain and then the GC domain, only when the
        /// folder count is zero; with one or more folders, only the count read is merged and
        /// nothing is initialised.
        /// </summary>
        private BusinessResult InitialiserDomaine()
        {
            BusinessResult result = new BusinessResult();

            var nbDossierResult = this._gestionnaireDonnees.LireNbDossier();
            result.Merge(nbDossierResult);

            if (result.IsSuccess)
            {
                if (nbDossierResult.Value == 0)
                {
                    result.Merge(this._gestionnaireDonnees.InitialiserDomaineApplicationParametree());

                    // The GC domain step is skipped if the parametrised domain step failed.
                    if (result.IsSuccess)
                    {
                        result.Merge(this._gestionnaireDonnees.InitialiserDomaineGC());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The value is set to true only for a non-auxiliary licence where either no folder exists
        /// and a GC return is requested, or GC requested the initialisation; an auxiliary licence
        /// skips every other read.
        /// </summary>
        private BusinessResult<bool> EstLancementBellatroGCAFaire()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            var isLicenceGCAux = this._gestionnaireDonnees.EstLicenceGCAuxiliaire();
            result.Merge(isLicenceGCAux);

            if (result.IsSuccess)
            {
                if (!isLicenceGCAux.Value)
                {
                    var nbDossier = this._gestionnaireDonnees.LireNbDossier();
                    result.Merge(nbDossier);

                    if (result.IsSuccess)
                    {
                        var estRetourGCDemande = this._gestionnaireDonnees.EstRetourGCDemande();
                        result.Merge(estRetourGCDemande);

                        if (result.IsSuccess)
                        {
                            var isInitialisationDemandeeParGC = this._gestionnaireDonnees.EstInitialisationDemandeeParGC();
                            result.Merge(isInitialisationDemandeeParGC);

                            if (result.IsSuccess)
                            {
                                // Example: with 2 folders and a GC return requested, the result is
                                // true only if GC also requested the initialisation; with 0
                                // folders, the return request alone is enough.
                                if ((nbDossier.Value == 0 && estRetourGCDemande.Value) || isInitialisationDemandeeParGC.Value)
                                {
                                    result.Value = true;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Nothing is done until the RalleRo licence is registered; until then the value stays false.
        /// </summary>
        private BusinessResult<bool> EstInitialisationDossierFahAFaire()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            var isLicenceRalleRoEnregistree = this._gestionnaireDonnees.EstLicenceRalleRoEnregistree();
            result.Merge(isLicenceRalleRoEnregistree);

            // An unregistered licence, or a failed read of it, skips the remaining checks, and the
            // value is never set to true.
            if (result.IsSuccess && isLicenceRalleRoEnregistree.Value)
            {
                // Une fois la licence RalleRo enregistrée
                var isLicenceGCAuxiliaire = this._gestionnaireDonnees.EstLicenceGCAuxiliaire();
                result.Merge(isLicenceGCAuxiliaire);

                if (result.IsSuccess)
                {
                    var isInitialisationDemandeeParGC = this._gestionnaireDonnees.EstInitialisationDemandeeParGC();
                    result.Merge(isInitialisationDemandeeParGC);

                    if (result.IsSuccess)
                    {
                        // The context rule receives both flags; its value is copied only when its
                        // own result succeeded.
                        var isInitialisationDossierFahAFaire = EstInitialisationDossierFahAFaireContexteGC(isLicenceGCAuxiliaire.Value, isInitialisationDemandeeParGC.Value);
                        result.Merge(isInitialisationDossierFahAFaire);

                        if (result.IsSuccess)
                        {
                            result.Value = isInitialisationDossierFahAFaire.Value;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie si l'initialisation d'un dossier FAH est à faire.
        /// </summary>
        /// <param name="estLicenceGCAuxiliaire">Value de IP.EstLicenceGCAuxiliaire</param>
        /// <param name="estInitialisationDemandeeParGC">Boolean indiquant si l'initialisation FAH est demandée par GC</param>
        /// <returns>BusinessResult contenant vrai si l'almimentation est à faire.</returns>
        private BusinessResult<bool> EstInitialisationDossierFahAFaireContexteGC(bool estLicenceGCAuxiliaire, bool estInitialisationDemandeeParGC)
        {
            // A non-auxiliary licence with a GC request gives true without reading the folder
            // count; any other combination gives true only when no folder exists. Example: an
            // auxiliary licence with a GC request and 3 folders is never set to true.
            BusinessResult<bool> result = new BusinessResult<bool>();

            // The folder count is read only on this fallback path, so its failure can only come
            // from here.
            if ((!estLicenceGCAuxiliaire) && estInitialisationDemandeeParGC)
            {
                result.Value = true;
            }
            else
            {
                var nbDossierResult = this._gestionnaireDonnees.LireNbDossier();
                result.Merge(nbDossierResult);

                if (result.IsSuccess)
                {
                    if (nbDossierResult.Value == 0)
                    {
                        result.Value = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Effectue les traitements d'initalisation de l'application.
        /// </summary>
        /// <returns>Resultat d'initialisation des données de première entrée dans l'application.</returns>
        public override BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> Initialiser()
        {
            BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> result = base.Initialiser();

            // This check gates the whole sequence; when it is false, only its outcome is merged
            // into the base result.
            var initDossierFahAFaire = EstInitialisationDossierFahAFaire();
            result.Merge(initDossierFahAFaire);

            if (result.IsSuccess && initDossierFahAFaire.Value)
            {
                // InitialiserDomaine acts only when the folder count is zero, and it must succeed
                // before the launch condition is evaluated.
                result.Merge(InitialiserDomaine());

                if (result.IsSuccess)
                {
                    // The launch decision is read before InitialiserDossierFAH runs, so the folder
                    // count it checks predates the FAH folder initialisation.
                    var estlancementBellatroGCAFaire = EstLancementBellatroGCAFaire();
                    result.Merge(estlancementBellatroGCAFaire);

                    if (result.IsSuccess)
                    {
                        // The FAH folder is initialised whatever the launch decision, before RalleRo
                        // is possibly launched.
                        result.Merge(this._gestionnaireDonnees.InitialiserDossierFAH());

                        if (result.IsSuccess && estlancementBellatroGCAFaire.Value)
                        {
                            // The base flags are overridden before RalleRo is launched so the caller
                            // opens the general-ledger main screen instead of the folder
                            // selection. They stay set even if the launch fails.
                            result.Value.EstEntreeDossierAFaire = false;
                            result.Value.ResultatAfterDomainIsSelected = Progiciel.Data.Domain.AfterDomainIsSelectedResult.OpenGCMain;
                            result.Merge(this._gestionnaireDonnees.LancerRalleRo());
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The NotNull check here lets every method use the field without testing it for null.
        /// </summary>
        public InitialisateurDonneesPremiereEntreeApplicationIndivFAH(IGestionnaireDonneesPremiereEntreeApplicationIndivFAH gestionnaireDonnees)
        {
            Requires.NotNull(gestionnaireDonnees, "gestionnaireDonnees");
            this._gestionnaireDonnees = gestionnaireDonnees;
        }
    }
}
