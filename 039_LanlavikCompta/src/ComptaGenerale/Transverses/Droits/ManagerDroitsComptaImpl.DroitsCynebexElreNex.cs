using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Manager des droits internes et externes
    /// </summary>
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        #region Methodes Privees

        /// <summary>Méthode permettant de (dés)activer le droit de véhiculer la Cle PI</summary>
        /// <param name="estActif">Activation du droit</param>
        private static void MettreAJourDroitVehiculerClePI(bool estActif)
        {
            // MiseAJourFonction receives the negation of estActif, so passing true sends false for
            // DroitVehiculerClePI and passing false sends true; callers must keep this inversion
            // in mind when reading the flag.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DroitVehiculerClePI, !estActif);
        }

        /// <summary>
        /// Méthode mettant à jour le droit Import Paramétrable.
        /// </summary>
        /// <param name="estEtalon">S'agit il du dossier Etalon.</param>
        /// <param name="entreprise">l'entreprise Courante.</param>
        private static void MettreAJourDroitPreferencesImportParametrable(bool estEtalon, Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            bool estComptaCollaboratif = false;

            if ((entreprise != null)
                && (entreprise.Description != null)
                && (entreprise.Description.InformationsComptables != null)
                )
            {
                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.InterfaceParam))
                    estComptaCollaboratif = true;
            }

            bool estDroit = estEtalon || estComptaCollaboratif;

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PreferencesImportParametrable, estDroit);
        }

        /// <summary>
        /// Méthode mettant à jour les droits Cynebex Fact en fonction du mode de fonctionnement (partenaire / prestataire).
        /// </summary>
        /// <param name="estEtalon">Indique si on est sur l'étalon ou non.</param>
        private void MettreAJourDroitCynebexFact(bool estEtalon)
        {
            this.DesactiverDroitCynebexFact(estEtalon);

            //on récupere les liens fonctionnels CynebexFact
            bool estDroitCynebexFact = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Liens.CynebexFactRecevoir);
            // Both CynebexFact links are read only after DesactiverDroitCynebexFact has run, so a
            // Recevoir link it has just forced off is seen here as false; swapping these steps
            // would let an unsupported invoicing type still grant the Recevoir composites.
            bool estDroitCynebexFactSite = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Liens.CynebexFactAccesSite);

            // PreferencesCynebexFact is always set to false here, whatever the mode or the links
            // read above.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PreferencesCynebexFact, false);

            // Each site/recevoir pair is split by operating mode: the Prestataire composites need
            // EstPrestataires and the Partenaire composites need EstPartenaire, so a user only
            // gets the composites matching the current mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.CynebexFactAccesSitePrestataire, estDroitCynebexFactSite && EstPrestataires());
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.CynebexFactRecevoirPrestataire , estDroitCynebexFact && EstPrestataires());

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.CynebexFactAccesSitePartenaire, estDroitCynebexFactSite && EstPartenaire());
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.CynebexFactRecevoirPartenaire , estDroitCynebexFact && EstPartenaire());
        }

        /// <summary>
        /// Méthode permettant de desactiver le droit de l'option Recevoir pour Cynebex Fact
        /// </summary>
        /// <param name="estEtalon"><see langword="true"/> si on est sur l'étalon</param>
        private void DesactiverDroitCynebexFact(bool estEtalon)
        {
            // Si on est pas sur l'étalon on verifie que le dossier est soumis a la TVA
            bool desactiverDroit = estEtalon;

            // On the étalon desactiverDroit is already true, so the Recevoir link is always
            // switched off there without looking at the file.
            if (!estEtalon)
            {
                // Si le type de TVA du client n'est pas gérée par Cynebex Fact on désactive le droit
                ContextDossierCourant contexteDossierCourant = this.ContexteInstance.InstanceFor<ContextDossierCourant>();
                // Off by default outside the étalon: the Recevoir link stays enabled only when the
                // open file has a company with accounting information and an invoicing type in the
                // list below; a missing company, description, accounting information or null type
                // all lead to deactivation.
                desactiverDroit = true;

                if (contexteDossierCourant.Entreprise != null
                    && contexteDossierCourant.Entreprise.Description != null
                    && contexteDossierCourant.Entreprise.Description.InformationsComptables != null)
                {
                    CFGIP.General.Parametres.Tiers.TypeFacturationClient? TypeFacturationClientId = contexteDossierCourant.Entreprise.Description.InformationsComptables.TypeFacturationClientId;

                    if (TypeFacturationClientId != null)
                    {
                        List<CFGIP.General.Parametres.Tiers.TypeFacturationClient> typesFacturationGeresParCynebexFact = new List<CFGIP.General.Parametres.Tiers.TypeFacturationClient>()
                        {
                            CFGIP.General.Parametres.Tiers.TypeFacturationClient.Normal,
                            CFGIP.General.Parametres.Tiers.TypeFacturationClient.FranchiseEnBase,
                            CFGIP.General.Parametres.Tiers.TypeFacturationClient.Regime,
                            CFGIP.General.Parametres.Tiers.TypeFacturationClient.Casus,
                            CFGIP.General.Parametres.Tiers.TypeFacturationClient.Special
                        };

                        // The cast is safe because the null case was excluded just above; any type
                        // not in the five listed values, including one added to the enum later,
                        // disables Recevoir until it is added here.
                        desactiverDroit = !typesFacturationGeresParCynebexFact.Contains((CFGIP.General.Parametres.Tiers.TypeFacturationClient)TypeFacturationClientId);
                    }
                }
            }

            // This only ever switches the link off; it never switches it back on, so an earlier
            // true value is kept when the file's invoicing type is supported.
            if (desactiverDroit)
            {
                //on désactive le lien fonctionnel CynebexFact Recevoir
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexFactRecevoir, false);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit ElreNex_Publication paramétrage dossier.
        /// </summary>
        /// <param name="estEtalon">Indique si on est sur l'étalon ou non.</param>
        /// <param name="modeFonctionnementApplication">Mode de fonctionnement de l'application (partenaire / prestataire).</param>
        private static void MettreAJourDroitElreNex(bool estEtalon, ModeFonctionnementApplication modeFonctionnementApplication)
        {
            // Every mode other than Partenaire, including Prestataire and Individuel, takes the
            // PrestIndiv path.
            if (modeFonctionnementApplication.Equals(ModeFonctionnementApplication.Partenaire))
            {
                MettreAJourDroitElreNexPartenaire();
            }
            else
            {
                MettreAJourDroitElreNexPrestIndiv(estEtalon, modeFonctionnementApplication);
            }
        }

        /// <summary>
        /// Partenaire path: requires the CollaboratifBaseProduction licence module, a file linked
        /// to ElreNex and the user's IW entry right. It only turns rights on; if any condition
        /// fails, the previous values of the composites are left untouched.
        /// </summary>
        private static void MettreAJourDroitElreNexPartenaire()
        {
            // L'activation dépend de la licence
            bool licenceElreNexActif = DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.CollaboratifBaseProduction);
            if (licenceElreNexActif)
            {
                var dossierAssocieElreNex = ServiceProvider.Instance.GetService<CFGIP.General.Parametres.Tiers.IParametresTiersService>()
                    .ChargerDossierEstLieElreNex(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId);

                // A failed lookup is treated like a file that is not linked, so nothing is
                // enabled.
                if (dossierAssocieElreNex.IsSuccess && dossierAssocieElreNex.Value)
                {
                    //On active la fonctionnalité ElreNex Publication paramétrage dossier si l'utilisateur a le droit de saisie IW
                    var droitsActifsUtilisateur = ServiceProvider.Instance.GetService<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifService>().ChargerListeDroitActifUtilisateurDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId, EntreeComptaUIContext.DefaultContext.UtilisateurId, true);
                    // The collaborative rights list must load and be non-null before the IW entry
                    // check; otherwise both composites are left as they were.
                    if (droitsActifsUtilisateur.IsSuccessAndNotNull && DroitCollaboratifRules.VerifierDroitSaisieIW(droitsActifsUtilisateur.Value))
                    {
                        FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexPublicationParametrageDossier, true);
                        //Activation fonctionnalité ElreNex Acces
                        FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexAcces, true);
                    }
                }
            }
        }

        /// <summary>
        /// Prestataire/Individuel path: requires the ElreNex licence module, unlike the
        /// Partenaire path, which checks CollaboratifBaseProduction.
        /// </summary>
        private static void MettreAJourDroitElreNexPrestIndiv(bool estEtalon, ModeFonctionnementApplication modeFonctionnementApplication)
        {
            // L'activation dépend de la licence
            bool licenceElreNexActif = DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.ElreNex);
            if (licenceElreNexActif)
            {
                var dossierAssocieElreNex = ServiceProvider.Instance.GetService<CFGIP.General.Parametres.Tiers.IParametresTiersService>()
                    .ChargerDossierEstLieElreNex(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId);

                // When the link lookup fails, none of the four ElreNex composites below are
                // updated, including the init-domaine right, so they keep their earlier values.
                if (dossierAssocieElreNex.IsSuccess)
                {
                    //On active la fonctionnalité ElreNex Publication paramétrage dossier si le dossier est associé a ElreNex et qu'il n'est pas l'étalon
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexPublicationParametrageDossier, !estEtalon && dossierAssocieElreNex.Value);

                    //On active la fonctionnalité ElreNex Publication paramétrage étalon (si on est sur l'étalon)
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexPublicationParametrageEtalon, estEtalon);

                    //Activation fonctionnalité ElreNex Acces, si on est sur étalon ou si le dossier est associé à ElreNex
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexAcces, estEtalon || dossierAssocieElreNex.Value);

                    // The init-domaine right is recomputed only when the lookup succeeded, and it
                    // depends on the file being linked.
                    MettreAJourDroitElreNexInitDomaine(modeFonctionnementApplication, dossierAssocieElreNex.Value);
                }
            }
        }

        /// <summary>
        /// The right is granted in two cases only: in Prestataire mode when the collaborator's
        /// NiveauElreNex equals 2, or in Individuel mode. Any other mode, an unlinked file or a
        /// missing collaborator id clears it.
        /// </summary>
        private static void MettreAJourDroitElreNexInitDomaine(ModeFonctionnementApplication modeFonctionnementApplication, bool dossierEstLieElreNex)
        {
            bool accesInitDomaineElreNex = false;
            if (dossierEstLieElreNex)
            {
                if (modeFonctionnementApplication == ModeFonctionnementApplication.Prestataire)
                {
                    if (EntreeComptaUIContext.DefaultContext.IdCollaborateur.HasValue)
                    {
                        var collaborateur = ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.ICollaborateursServiceV1>().LireCollaborateur(
                                Lanlavik.Compta.Common.ExternalServicesHelper.ExternalContextV1,
                                EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value);
                        // A failed read or a null collaborator leaves access false, because the
                        // null-conditional comparison with 2 is then false.
                        accesInitDomaineElreNex = collaborateur.IsSuccess && collaborateur.Value?.NiveauElreNex == 2;
                    }
                }
                else
                {
                    if (modeFonctionnementApplication == ModeFonctionnementApplication.Individuel)
                    {
                        accesInitDomaineElreNex = true;
                    }
                }
            }

            //Activation fonctionnalité ElreNex initialisation domaine
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ElreNexAccesInitDomaine, accesInitDomaineElreNex);
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit E-Facture Accès.
        /// </summary>
        private static void MettreAJourDroitEFacture()
        {
            //Le droit n'est actif que si le type de facturation du client est celui dont on a besoin
            var res = ServiceProvider.Instance.GetService<CFGIP.General.Parametres.Tiers.IParametresTiersService>()
                .ChargerTypeFacturationElectroniqueClient(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId);

            // When the service call fails, EFactureAcces keeps its previous state instead of being
            // switched off.
            if (res.IsSuccess)
            {
                //Droit actif si type de facturation ID:1
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EFactureAcces, res.Value == 1);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit PreferencesOutilsCollaboratif.
        /// </summary>
        /// <param name="estEtalon">Est-ce le dossier Etalon.</param>
        /// <param name="entreprise">l'entreprise Courante.</param>
        private static void MettreAJourDroitPreferencesOutilsCollaboratif(bool estEtalon, Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            // The variable name does not match the identifier it reads: this value comes from
            // AccesCategorieSaisieCaisse and is only used together with estImportAvec.
            bool estDroitRelanceAutoIwDroitZeroUtilisateur = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.AccesCategorieSaisieCaisse);
            // This reads the Recevoir link after any deactivation done during the CynebexFact
            // update, so the result depends on that update running first.
            bool estDroitRecevoirCynebexFact = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Liens.CynebexFactRecevoir);

            bool estTransfertIW = false;
            bool estSendMail = false;
            bool estImportAvec = false;
            bool estComptaCollaboratif = false;

            // With no company, description or accounting information, none of the four module
            // flags can be set, so the right then depends only on the étalon, the Recevoir link,
            // or neither.
            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
            {
                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.MenuComptaCollaboratifEcritAFFAIREDOSSIER))
                {
                    estTransfertIW = true;
                }

                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.MenucomptaCollaboratifEcritENVOINDOSSIER))
                {
                    estSendMail = true;
                }

                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.MenuCCImportAvecAvanceeCompta))
                {
                    estImportAvec = true;
                }

                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.InterfaceParam))
                {
                    estComptaCollaboratif = true;
                }
            }

            // The preferences page is granted if any single source is present; import-avec alone
            // is not enough, since it also needs the AccesCategorieSaisieCaisse right.
            bool estDroit = estEtalon
                || estTransfertIW
                || estSendMail
                || estDroitRecevoirCynebexFact
                || (estImportAvec && estDroitRelanceAutoIwDroitZeroUtilisateur)
                || estComptaCollaboratif ;

            if (estDroit)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PreferencesOutilsCollaboratif, true);
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PreferencesOutilsCollaboratif, false);
            }
        }

        /// <summary>
        /// Méthode mettant à jour le droit de modification des exercices.
        /// </summary>
        private static void MettreAJourDroitModificationExcercice()
        {
            // Outside Partenaire mode, ModifierExercice is not touched here and keeps its current
            // value.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModePartenaire))
            {
                var resultat = Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratifRules.EstEnSaisieCollaboratif(new Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FournisseurDonneesEntrepriseClient(), EntreeComptaUIContext.DefaultContext.DossierId);
                // resultat.Value is used without checking success, so the right follows whatever
                // value a failed result carries.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModifierExercice, resultat.Value);
            }
        }

        /// <summary>
        /// Maj le droit Administration Mode Partenaire.
        /// </summary>
        private static void MettreAJourDroitAdminModePartenaire()
        {
            // Requires both Prestataire mode and the Collaboratif licence module; otherwise the
            // right is cleared.
            bool droit = Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire
                && DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Collaboratif);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AdminModePartenaire, droit);
        }

        /// <summary>
        /// Maj le droit d'accès au site via le bouton de l'interface mobile.
        /// </summary>
        private static void MettreAJourDroitAccesSiteInterfaceMobile(Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // Cleared first, so the right ends up true only when the file is accessible from the
            // mobile interface.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesSiteInterfaceMobile, false);
            var estDossierAccessibleDepuisInterfaceMobile = Compta.ComptaGenerale.Administrations.Dossiers.DossierClientCollaboratifRules.EstDossierAccessibleDepuisInterfaceMobile(provider.InstanceFor<ContextDossierCourant>().Collaboratif);
            if (estDossierAccessibleDepuisInterfaceMobile)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesSiteInterfaceMobile, true);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit Republier les concepts collaboratif hors dossier.
        /// </summary>
        private void MAJDroitAccesRepublierConceptsCollaboratifHorsDossier()
        {
            // A null or empty CodeDossier means no file is open, which is one of the four
            // conditions for republishing outside a file.
            bool pasDeDossierOuvert = string.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.CodeDossier);
            bool estDroitComptaCollaboratif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif);

            bool estEnVersionSupporteCollaboratif = false;

            var prefDataProviderP = this.ContexteInstance.InstanceFor<Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider>();
            // Loads the workstation transfer preferences with an empty key; only a Serveur
            // workstation type counts as supporting collaborative republishing, and a failed load
            // or a null type counts as unsupported.
            var prefP = prefDataProviderP.ChargerSynthese(string.Empty);

            if (prefP.IsSuccess && prefP.Value != null)
            {
                if (prefP.Value.TypePoste != null)
                    estEnVersionSupporteCollaboratif = prefP.Value.TypePoste.Value == Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.Serveur;
            }

            bool contexteCollaboratifCompatible = false;

            // A dedicated collaborative base is only checked in Prestataire mode outside FAH mode;
            // in every other case, or when the check fails, the context is treated as
            // incompatible.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire
                && !Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
            {
                var resultContextCollab = Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifRules.EstBaseDediee(new Compta.ComptaGenerale.Echanges.EchangesCollaboratif.FournisseurEchangesCollaboratif());

                if (resultContextCollab.IsSuccess)
                {
                    contexteCollaboratifCompatible = resultContextCollab.Value;
                }
            }

            // The non-short-circuit & still needs all four flags to be true, but every operand has
            // already been evaluated above, so nothing is skipped.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesRepublierConceptsCollaboratifHorsDossier, pasDeDossierOuvert
                                                                                                                                      & estDroitComptaCollaboratif
                                                                                                                                      & estEnVersionSupporteCollaboratif
                                                                                                                                      & contexteCollaboratifCompatible);
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les droits des outils en ligne.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        private static void MettreAJourDroitOutilsEnLigne(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, bool estEtalon)
        {
            bool accesPublicationCollaboratif = false;
            bool accesEnvoyerRecevoirCollaboratif = false;

            //Outils en ligne menu pour les prestatairesIndiv
            bool affAccesSiteInterfaceMobile = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.AccesSiteInterfaceMobile);

            Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IFournisseurEchangesCollaboratifUI fournisseurEchangesCollaboratifUI = new Compta.ComptaGenerale.Echanges.EchangesCollaboratif.FournisseurEchangesCollaboratif();
            // Aucune is used when the company or its accounting information is missing, and it is
            // passed on to the compatibility rule.
            CFGIP.General.Parametres.Tiers.TypeComptaClient typeComptaClient = CFGIP.General.Parametres.Tiers.TypeComptaClient.Neant;
            if (entreprise?.Description?.InformationsComptables != null)
            {
                typeComptaClient = entreprise.Description.InformationsComptables.TypeComptaClientId;
            }

            // Récupération du droit UtiliserCollaboratif_EnvoyerRecevoir uniquement si le contexte est bon(ASP:prestataire ou partenaire; Indiv:prestataire), sinon, on peut l'ouvrir hors dossier
            var resultContextCollab = Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifRules.EstContexteCollaboratifCompatible(fournisseurEchangesCollaboratifUI,
                                                                                                                                  ApplicationHelper.ModeFonctionnement,
                                                                                                                                  ApplicationHelper.EstModeFAH,
                                                                                                                                  typeComptaClient,
                                                                                                                                  estEtalon,
                                                                                                                                  EntreeComptaUIContext.DefaultContext.DossierId);

            if (resultContextCollab.IsSuccess)
            {
                accesEnvoyerRecevoirCollaboratif = resultContextCollab.Value;
                // Publication is only evaluated after the send/receive check succeeds; if that
                // check fails, both stay false.
                var resultContextPubliCollab = Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifRules.EstContextePublicationCollaboratifCompatible(fournisseurEchangesCollaboratifUI, EntreeComptaUIContext.DefaultContext.DossierId);

                if (resultContextPubliCollab.IsSuccess)
                {
                    accesPublicationCollaboratif = resultContextPubliCollab.Value;
                }
            }

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesEnvoyerRecevoirCollaboratif, accesEnvoyerRecevoirCollaboratif);
            // The online tools menu appears if either the mobile interface site or send/receive is
            // available.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesOutilsEnLigne, affAccesSiteInterfaceMobile || accesEnvoyerRecevoirCollaboratif);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesPublicationsCollaboratif, accesPublicationCollaboratif);
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit d'accès aux menus d'aide ainsi qu'au theme de chat bot
        /// </summary>
        private static void MettreAJourDroitsRubanAide()
        {
            // The chatbot needs an open file (non-empty DossierId), Prestataire or Individuel
            // mode, the Chat right and a Lanlavik distributor; otherwise it is set to Disappeared,
            // meaning hidden, not merely disabled.
            if (!GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId)
                && (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Divers.Chat)
                && EstDistributeurLanlavik())
            {
                Progiciel.Data.Troubleshoot.Chatbot.ChatBotFunctions.ChatBotAccessRightFunction.RightType = Lanlavik.Rights.RightType.Update;
            }
            else
            {
                Progiciel.Data.Troubleshoot.Chatbot.ChatBotFunctions.ChatBotAccessRightFunction.RightType = Lanlavik.Rights.RightType.Hidden;
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier que le Distrbiputeur est bien Lanlavik.
        /// </summary>
        /// <returns>vrai si le Distrbiputeur est bien Lanlavik.</returns>
        private static bool EstDistributeurLanlavik()
        {
            // Defaults to true, so a failed distributor lookup still counts as a Lanlavik
            // distributor and does not by itself hide the chatbot.
            bool estDistLanlavik = true;
            var distributeur = Compta.ComptaGenerale.GestionEntreprises.Distributeur.DistributeurFactory.DonnerFournisseurDistributeur().DonnerDistributeur();
            if (distributeur.IsSuccess)
            {
                estDistLanlavik = distributeur.Value.EstDistributeurLANLAVIK;
            }

            return estDistLanlavik;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit d'accès à l'export DAS2.
        /// </summary>
        /// <param name="estExport">vrai si c'est une Export</param>
        private static void MettreAJourDroitAccesDAS2(bool estExport)
        {
            // Any one of the three results rights opens DAS2, but FAH mode or the export
            // executable always hides it.
            bool droitAfficherMenu = (ManagerDroitsCompta.Droit (IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers )
                                   || ManagerDroitsCompta.Droit (IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA )
                                   || ManagerDroitsCompta.Droit (IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC   ))
                                     && !Compta.Common.ApplicationHelper.EstModeFAH
                                     && !estExport;

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesDAS2, droitAfficherMenu);
        }

        /// <summary>
        /// Met à jour le droit d'accès à la bannette et d'édition.
        /// </summary>
        private void MettreAJourDroitAccesBannette()
        {
            var prefDataProviderGenerale = this.ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>();
            var prefProviderGenerale = prefDataProviderGenerale.ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
            bool droit = false;

            if (prefProviderGenerale.IsSuccess && prefProviderGenerale.Value != null)
            {
                // Access is granted when online documents are mandatory, or when the optional
                // DocumentsEnLigne flag is set and true; null counts as false.
                droit = prefProviderGenerale.Value.EstDocumentsEnLigneObligatoire || (prefProviderGenerale.Value.DocumentsEnLigne != null && prefProviderGenerale.Value.DocumentsEnLigne.Value);
            }

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccessBannetteDocument, droit);
        }

        /// <summary>
        /// Met à jour le droit d'accès à la suppression d'exercice.
        /// </summary>
        /// <param name="estHorsEntreprise">Le flag pour savoir que le menu est celui hors entreprise (génération ou saisie d'écritures).</param>
        /// <param name="estDossierGI">vrai si le dossier pointé est un dossier GI</param>
        /// <param name="estEtalon">Est-ce le dossier Etalon.</param>
        private void MettreAJourDroitAccesSuppressionExercice(bool estHorsEntreprise, bool estDossierGI, bool estEtalon)
        {
            // Stays null for the out-of-company menu; the collaborative accessibility rule then
            // receives null.
            DossierClientCollaboratif dossierCollaboratif = null;
            if (!estHorsEntreprise)
            {
                // Menu applicatif (génération ou saisie d'écritures) : récupération du dossier collaboratif dans le contexte ouvert.
                dossierCollaboratif = this.ContexteInstance.InstanceFor<ContextDossierCourant>().Collaboratif;
            }

            // Computed before the comparisons below: a GC base counts as exempt only when it is
            // not an internal GC workstation.
            bool estBasePosteInterneGC = this.EstPosteInterneGC();

            // Menu hors extreprise : Désactive si le droit d'accès à la suppression d'exercice Hors entreprise n'est pas actif et si on n'est pas sur l'étalon ou un partenaire 
            // ou GC OU bureau autonome GC OU chantier GC avec application Employé Lanlavik
            bool desactiverDroitHorsEntreprise = !(Lanlavik.Compta.Common.ApplicationGCHelper.EstBaseGC() && !estBasePosteInterneGC)
                                                 && estHorsEntreprise && !EstPartenaire();

            // Menu applicatif (génération ou saisie d'écritures) :
            // Désactive si le droit d'accès à la suppression d'exercice Dossier n'est pas actif et si on n'est pas sur l'étalon ou un partenaire.
            // Si on est sur un dossier GI, le droit est désactivé.
            // Si dossier collaboratif accessible depuis le collaboratif sur un prestataire actif sans module collaboratif.
            // OU GC OU bureau autonome GC OU chantier GC avec application Employé Lanlavik
            bool desactiverDroitDossier = !(Lanlavik.Compta.Common.ApplicationGCHelper.EstBaseGC() && !estBasePosteInterneGC)
                                          && !estDossierGI
                                          && !EstPartenaire()
                                          && !estEtalon
                                          && (!DossierClientCollaboratifRules.EstDossierAccessibleDepuisCollaboratif(dossierCollaboratif)
                                              || DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.CollaboratifBaseProduction));

            // The values passed are "disable" flags named after the condition, but they are sent
            // as they are to MiseAJourFonction, so true here enables the function identifier.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SuppressionExerciceHorsEntreprise, desactiverDroitHorsEntreprise);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SuppressionExerciceDossier, desactiverDroitDossier);
        }

        /// <summary>
        /// Méthode permettant de vérifier que le poste est un poste interne GC.
        /// </summary>
        /// <returns>Retourne vrai si le poste est poste interne GC.</returns>
        private bool EstPosteInterneGC()
        {
            // On vérifie si on est sur un poste interne Lanlavik
            var resultIsPosteInterne = Lanlavik.Progiciel.Licence.InternalProtection.InternalLicenceProvider.IsEmployeeMachine(true);

            bool estBasePosteInterneGC = false;
            if (resultIsPosteInterne.IsSuccess)
            {
                // Requires both an Indiv GC base and an employee machine; if the employee-machine
                // check fails, the result is false.
                estBasePosteInterneGC = Lanlavik.Compta.Common.ApplicationGCHelper.EstIndivBaseGC() && resultIsPosteInterne.Value;
            }

            return estBasePosteInterneGC;
        }

        /// <summary>
        /// Désactive le droit d'import autres logiciels dans le cas ou on est dans une exe d'export.
        /// </summary>
        /// <param name="estExport">vrai si c'est une Export</param>
        private static void DesactiverImportAutresLogiciels(bool estExport)
        {
            // Only ever switches the import off for the export executable; in other cases it
            // leaves the current value alone.
            if (estExport)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.ImportAutresLogiciels, false);
            }
        }

        /// <summary>
        /// Maj le droit Accès Mes banques.
        /// </summary>
        /// <param name="estExport">Si on est sur l'exe d'export</param>
        private static void MettreAJourDroitAccesMesBanques(bool estExport)
        {
            // Si on est sur l'exécutable OL, les relevés bancaires sont désactivés
            bool droit = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires) && !estExport;

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesMesBanques, droit);
        }

        /// <summary>
        /// Maj le droit des tâches planifiées.
        /// </summary>
        private static void MettreAJourDroitTachesPlanifiees()
        {
            // This reads and rewrites the same identifier, so the result can only stay on or go
            // off; once cleared on a single-workstation or nomadic installation, it cannot come
            // back in a later pass unless something else resets it.
            bool estDroitsPeripheriquesEtTachesPlanifiees = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesTachesPlanifiees);
            bool estModePosteNomadeOuAutonome = Lanlavik.Compta.Common.ApplicationHelper.EstInstallationMonoposte || Lanlavik.Compta.Common.ApplicationHelper.EstInstallationNomade;

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesTachesPlanifiees, estDroitsPeripheriquesEtTachesPlanifiees && !estModePosteNomadeOuAutonome);
        }

        #endregion Methodes Privees
    }
}
