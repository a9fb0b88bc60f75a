/*
 * Picks the initializer that prepares data when the application is first entered, and supplies the
 * UI-side managers that those initializers query. The factory branches on the operating mode and
 * then on the FAH flag. In individual mode it wraps one of two managers in the matching
 * initializer; any other mode gets the Prest initializer, which takes no manager. The managers
 * read command-line flags, call registered services, or run commands and wizards, and each returns
 * a BusinessResult. LancerRalleRo chains other methods of its own class, merging each result and
 * checking success before it goes further.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    /// <summary>
    /// Fabrique de IInitialisateurDonneesPremiereEntreeApplication
    /// </summary>
    internal static class FabriqueInitialisateurDonneesPremiereEntreeApplication
    {
        /// <summary>
        /// Fabriquer l'initialisateur adéquat
        /// </summary>
        /// <returns>L'initialisateur adéquat</returns>
        public static IInitialisateurDonneesPremiereEntreeApplication FabriquerInitialisateur()
        {
            // Any mode other than Individuel skips this block and reaches the Prest initializer at
            // the end.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                // Only an explicit true selects the FAH variant; any other value falls through to
                // the plain individual initializer.
                if (ApplicationHelper.EstModeFAH == true)
                {
                    // Each individual-mode initializer is handed the UI manager it will query, so
                    // the two branches must keep each initializer paired with the manager whose
                    // interface it expects.
                    return new InitialisateurDonneesPremiereEntreeApplicationIndivFAH(new GestionnaireDonneesPremiereEntreeApplicationIndivFahUI());
                }

                return new InitialisateurDonneesPremiereEntreeApplicationIndiv(new GestionnaireDonneesPremiereEntreeApplicationIndivUI());
            }

            return new InitialisateurDonneesPremiereEntreeApplicationPrest();
        }
    }

    /// <summary>
    /// Classe en charge de rappatrier les informations nécessaire à l'initialisation préalable à l'entrée dans l'application en mode FAH indiv côté UI
    /// </summary>
    public class GestionnaireDonneesPremiereEntreeApplicationIndivFahUI : IGestionnaireDonneesPremiereEntreeApplicationIndivFAH
    {
        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.EstRetourGCDemande"/>
        public Data.BusinessResult<bool> EstRetourGCDemande()
        {
            // An absent RETOURGC flag yields false through the default argument, and the result
            // carries only that value.
            return new Data.BusinessResult<bool> { Value = CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.RETOURGC, false) };
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.EstInitialisationDemandeeParGC"/>
        public Data.BusinessResult<bool> EstInitialisationDemandeeParGC()
        {
            // Same pattern for the INITENTREPRISE flag: an absent flag reads as false.
            return new Data.BusinessResult<bool> { Value = CommandLineHelper.GetBooleanFlag(CstLigneCommandeFonctionnalite.INITENTREPRISE, false) };
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.EstLicenceGCAuxiliaire"/>
        public Data.BusinessResult<bool> EstLicenceGCAuxiliaire()
        {
            return ApplicationGCHelper.EstLicenceGCAuxiliaire();
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.EstLicenceRalleRoEnregistree"/>
        public Data.BusinessResult<bool> EstLicenceRalleRoEnregistree()
        {
            // The licence service's result is passed through unchanged, including any errors it
            // holds.
            Data.BusinessResult<bool> resultat = ServiceModel.ServiceProviderHelper<ILicenceService>.Instance.EstLicenceRalleRoEnregistree();

            return resultat;
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.LancerRalleRo"/>
        public Data.BusinessResult LancerRalleRo()
        {
            // Starts empty and accumulates every sub-result through Merge, so the caller sees
            // errors from whichever step produced them.
            Data.BusinessResult resultat = new Data.BusinessResult();

            Data.BusinessResult<bool> retourGcDemandeResult = EstRetourGCDemande();
            // The read result is merged before its Value is trusted, so a failed flag read stops
            // the chain here instead of launching anything.
            resultat.Merge(retourGcDemandeResult);
            if (resultat.IsSuccess)
            {
                if (retourGcDemandeResult.Value)
                {
                    // Le lancement de GC doit être effectué seulement si il y à eu demande expresse (appelé via le menu de lancement de GC). 
                    // Si comptafah est lancé à partir de GC mais par l'utilisateur, le flag RetourGC de GC sera actif mais il ne faut pas que comptafah retourne 
                    // automatiquement dans GC
                    resultat.Merge(PilotageRalleRoHelper.LancementRalleRo());
                }
                else
                {
                    // Without an explicit return request, the auxiliary-licence check decides
                    // whether a launch happens at all.
                    Data.BusinessResult<bool> estLicenceGCAuxiliaireResult = EstLicenceGCAuxiliaire();
                    resultat.Merge(estLicenceGCAuxiliaireResult);

                    // Launches only when the licence check succeeded and the licence is not
                    // auxiliary. For example, with RETOURGC absent (false) and a non-auxiliary
                    // licence (false), LancementRalleRoAvecRetourCO runs. With an auxiliary
                    // licence, nothing is launched and the result stays as merged so far.
                    if (resultat.IsSuccess && !estLicenceGCAuxiliaireResult.Value)
                    {
                        resultat.Merge(PilotageRalleRoHelper.LancementRalleRoAvecRetourCO());
                    }
                }
            }

            // Returns the merged outcome of every step that ran, or just the first failure if the
            // flag read failed.
            return resultat;
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.InitialiserDomaineApplicationParametree"/>
        public Data.BusinessResult InitialiserDomaineApplicationParametree()
        {
            return ServiceModel.ServiceProviderHelper<Compta.Common.ApplicationParametree.Commun.ICommunApplicationParametreeService>.Instance.ActiverVersionSurDomaineCourantPourFAHIndiv();
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.InitialiserDomaineGC"/>
        public Data.BusinessResult InitialiserDomaineGC()
        {
            // CreateFrom turns the collaborator-creation service outcome into a BusinessResult and
            // passes DonneeIntrouvable as the error kind.
            return Data.BusinessResultHelper.CreateFrom(
                service: ServiceModel.ServiceProvider.Instance.GetService<GC.External.GestionCom.ICollaborateurGCServiceV1>().CreerCollaborateurGC(ExternalServicesHelper.ExternalContextV1),
                businessErrorKind: BusinessErrorKindsCompta.Common.DonneeIntrouvable);
        }

        /// <summary>
        /// Initialiser le dossier FAH
        /// </summary>
        /// <returns>Résultat d'exécution</returns>
        public Data.BusinessResult InitialiserDossierFAH()
        {
            // AppelantGereFenetre is set to true in the wizard context. The method then returns a
            // new empty BusinessResult, so nothing from the command's execution is reported
            // through it.
            Menus.CommandMenuManager.InitDossierFahCommand.Execute(new Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ContexteAssistantInitDossier { AppelantGereFenetre = true });

            return new Data.BusinessResult();
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndivFAH.LireNbDossier"/>
        public Data.BusinessResult<int> LireNbDossier()
        {
            // The dossier count comes straight from the dossier service, errors included.
            return ServiceModel.ServiceProviderHelper<CFGIP.General.Tiers.IDossierService>.Instance.LireNbDossier();
        }
    }

    /// <summary>
    /// Classe en charge de rappatrier les informations nécessaire à l'initialisation préalable à l'entrée dans l'application en mode individuel côté UI
    /// </summary>
    public class GestionnaireDonneesPremiereEntreeApplicationIndivUI : IGestionnaireDonneesPremiereEntreeApplicationIndiv
    {
        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndiv.ClePIExiste"/>
        public Data.BusinessResult<bool> ClePIExiste(int domaineId)
        {
            return ServiceModel.ServiceProviderHelper<Transverses.PlateformeIntermediation.IPlateformeIntermediationService>.Instance.CleExiste(domaineId);
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndiv.FournirDomaineId"/>
        public Data.BusinessResult<int> FournirDomaineId()
        {
            // The domain id is read from the default UI context, and no error path is built into
            // this result.
            return new Data.BusinessResult<int>
            {
                Value = Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine
            };
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndiv.LancerAssistantChangementDePoste"/>
        public Data.BusinessResult LancerAssistantChangementDePoste()
        {
            // The InitialisationGC mode tells the change-of-workstation wizard which scenario to
            // run.
            Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI contexte = new Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI
            {
                ModeChangementPoste = Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste.InitialisationGC
            };

            Windows.UIFormProxy<Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPosteFormProxy>.Instance.LancerAssistant(contexte);

            // As with the dossier wizard, success is reported whatever the wizard did.
            return new Data.BusinessResult();
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndiv.LancerAssistantInitialisationDossier"/>
        public Data.BusinessResult LancerAssistantInitialisationDossier()
        {
            // Runs the same command, with the same context, as InitialiserDossierFAH in the FAH
            // manager.
            Menus.CommandMenuManager.InitDossierFahCommand.Execute(new Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ContexteAssistantInitDossier { AppelantGereFenetre = true });

            return new Data.BusinessResult();
        }

        /// <inheritdoc cref="IGestionnaireDonneesPremiereEntreeApplicationIndiv.LireNbDossier"/>
        public Data.BusinessResult<int> LireNbDossier()
        {
            // Same dossier-count passthrough as the FAH manager's LireNbDossier.
            return ServiceModel.ServiceProviderHelper<CFGIP.General.Tiers.IDossierService>.Instance.LireNbDossier();
        }
    }
}
