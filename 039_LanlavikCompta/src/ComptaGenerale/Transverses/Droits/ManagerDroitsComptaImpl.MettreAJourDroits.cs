/*
 * Decides which application functions are enabled for the current user and company file, and
 * applies each on/off decision through FunctionManagerHelper.MiseAJourFonction. MettreAJourDroits
 * is the entry point. It stores the given context in _contexteInstance for the length of the call.
 * It then loads the full function tree and the functions granted to the current collaborator, and
 * applies them to the tree. After that it sets functions that depend on the running mode, the
 * licence and whether a file is open. Each stage runs only if the previous BusinessResult
 * succeeded, errors are merged into one result, and any failure ends in a single warning dialog.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using System.Collections.Generic;
    using Lanlavik;
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop;
    using Lanlavik.Data;
    using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
    using Lanlavik.Progiciel.Configuration;
    using Lanlavik.Progiciel.Licence;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using static Lanlavik.Windows.DialogBox;
    using static Lanlavik.Progiciel.Backup.BackupFunctions;
    using IdentifiantsFonctionnalites = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;

    /// <summary>
    /// Gére les droits de l'UI, ie dit s'il est possible d'afficher tel et tel bien dans l'entreprise courante.
    /// </summary>
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        /// <summary>
        /// Met à jour le droit de récupération des documents en ligne.
        /// </summary>
        /// <param name="estHorsEntreprise">Indique si l'utilisateur est hors entreprise.</param>
        private void MettreAJourDroitRecuperationDocumentsEnLigne(bool estHorsEntreprise)
        {
            // The file-level and multi-file functions always receive opposite values, so exactly
            // one of them is enabled. Outside a company, estEntrepriseEnLigne stays false, which
            // disables the file-level function and enables the multi-file one.
            bool estEntrepriseEnLigne = !estHorsEntreprise;

            // On vérifie si la gestion des documents en ligne est actif avec les préférences documents générales (on vérifie uniquement lorsqu'on est en mode entreprise)
            if (!estHorsEntreprise)
            {
                // Preferences are loaded only inside a company, because the load is keyed on the
                // current DossierId.
                BusinessResult<CO_PrefGenerale> resultatPrefGenerale = ContexteInstance.
                    InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                // A failed load or a null value counts as online document management being off, so
                // the multi-file function is enabled instead. Errors from this load are not passed
                // on to any result.
                estEntrepriseEnLigne = estEntrepriseEnLigne && (resultatPrefGenerale.IsSuccessAndNotNull &&
                                                                DocumentRules.EstGestionDocumentEnLigne(resultatPrefGenerale.Value));
            }

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RecuperationDocumentsEnLigneDossier, estEntrepriseEnLigne);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RecuperationDocumentsEnLigneMultiDossier, !estEntrepriseEnLigne);
        }

        /// <summary>
        /// Met à jour le droit de migration des documents en ligne.
        /// </summary>
        private void MettreAJourDroitMigrerDocumentsEnLigne()
        {
            // Enabled exactly when the application is not in FAH mode.
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.MigrerDocumentsGEFversPFD, !ApplicationHelper.EstModeFAH);
        }

        /// <summary>
        /// Met à jour le droit de lancement d'un état financier.
        /// </summary>
        private static void MettreAJourDroitLancementEtatFinancier()
        {
            // All four conditions must hold: server mode, FAH mode, an object id on the
            // authenticated user, and a non-production environment. If any one is false, the
            // function is disabled.
            bool estPossibleLancementEtatFinancier = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Serveur &&
                                                     ApplicationHelper.EstModeFAH &&
                                                     ClientContext.Current.AuthenticatedUser.AzureLanlavikObjectId.HasValue &&
                                                     !RuntimeEnvironmentHelper.IsProductionEnvironment;

            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.LancementEtatFinancier, estPossibleLancementEtatFinancier);
        }

        /// <summary>
        ///  Met à jour les droits des initialisations d'un dossier.
        /// </summary>
        private static BusinessResult MettreAJourDroitsInitialisationDossier()
        {
            // Only individual mode touches InitialisationDossier. In any other mode the function
            // is left unchanged and an empty, successful result is returned.
            BusinessResult result = new BusinessResult();

            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                if (ApplicationHelper.EstModeFAH)
                {
                    // The FAH branch can fail, because it checks the licence, so its result is
                    // merged. The autonomous branch returns nothing to merge.
                    result.Merge(MettreAJourDroitsInitialisationDossierIndivFAH());
                }
                else
                {
                    MettreAJourDroitsInitialisationDossierIndivAutonome();
                }
            }
            return result;
        }

        /// <summary>
        /// Met à jour les droits des initialisations d'un dossier en individuel autonome.
        /// </summary>
        private static void MettreAJourDroitsInitialisationDossierIndivAutonome()
        {
            // Enabled only when EstBaseGC reports false.
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Dossier.InitialisationDossier, !ApplicationGCHelper.EstBaseGC());
        }

        /// <summary>
        /// Met à jour les droits des initialisations d'un dossier en individuel FAH.
        /// </summary>
        private static BusinessResult MettreAJourDroitsInitialisationDossierIndivFAH()
        {
            BusinessResult result = new BusinessResult();

            // The licence check result is merged into the returned result, so a failure reaches
            // the caller's final warning.
            BusinessResult<bool> estLicenceGCAuxilaire = ApplicationGCHelper.EstLicenceGCAuxiliaire();
            result.Merge(estLicenceGCAuxilaire);

            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Dossier.InitialisationDossier, estLicenceGCAuxilaire.Value);
            return result;
        }

        /// <summary>
        /// Activer les droits des fonctionnalités du menu Outils.
        /// </summary>
        public static void ActiverDroitSauvegardesOutils()
        {
            // Unconditionally grants Update rights on the five backup-related functions.
            // MettreAJourDroits calls this before testing whether the tree loaded, so these rights
            // are set even when every later stage fails.
            BackupFunction.RightType = RightType.Update;
            RightGenerateBackupFunction.RightType = RightType.Update;
            RightManageBackupSettingsFunction.RightType = RightType.Update;
            RightRestoreBackupFuntion.RightType = RightType.Update;
            RightRestoreBackupNewDomainFunction.RightType = RightType.Update;
        }

        /// <summary>
        /// Met à jour les droits.
        /// </summary>
        /// <param name="contexte">Le contexte contenant les valeurs métier courantes.</param>
        public void MettreAJourDroits(IObjectProvider contexte)
        {
            // The finally block resets the stored context to null on every exit, including
            // exceptions, so _contexteInstance refers to contexte only while this call runs.
            try
            {
                _contexteInstance = contexte;

                // These two functions are enabled before any data is loaded, so they stay
                // available even if the later loads fail.
                FunctionManagerHelper.MiseAJourFonction(LicenceFunctions.RightLicenceUpdate, true);

                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.ChangementMotDePassePersonnelIndiv, true);

                // The out parameter result collects the tree-load errors. Each success check below
                // gates the next stage on it.
                List<Fonctionnalite> donneeFonctionnalite = DonneArbreFonctionnalitesComplete(out BusinessResult result);

                ActiverDroitSauvegardesOutils();

                if (BusinessResultHelperCompta.IsSuccess(result))
                {
                    // The granted functions are read for the current collaborator code and company
                    // id taken from the default UI context.
                    List<Fonctionnalite> donneeFonctionnaliteAyantDroit = DonneListeFonctionnalitesAyantDroit(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                                                                                                               UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise,
                                                                                                               out result);

                    if (BusinessResultHelperCompta.IsSuccess(result))
                    {
                        // Applies the granted list to the whole tree. The root call is given true
                        // as the parent right.
                        MettreAJourDroit(arbreFonctionnalites: donneeFonctionnalite,
                                         listeFonctionnalitesAvecDroitCorrespondantEnBase: donneeFonctionnaliteAyantDroit,
                                         droitFonctionnaliteParente: true);

                        // The GI service is queried only when EstPrestataires is true. Otherwise
                        // an empty result is used, and its Value is what gets passed to the
                        // helpers further down.
                        SimpleBusinessResultV2<List<FonctionnaliteV1>> droitsFonctionnaliteV2 = EstPrestataires() ? ServiceProvider.Instance.GetService<IDroitsServiceV1>()
                            .LireListeFonctionnalitesCollaborateurPourGI(ExternalServicesHelper.ExternalContextV1, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur)
                            : new SimpleBusinessResultV2<List<FonctionnaliteV1>>();

                        // Converts the service result into a BusinessResult tagged with the
                        // DroitFonctionnalite error kind, so a service failure stops the later
                        // stages.
                        result.Merge(BusinessResultHelper.CreateFrom(droitsFonctionnaliteV2, BusinessErrorKindsCompta.Common.DroitFonctionnalite));

                        if (BusinessResultHelperCompta.IsSuccess(result))
                        {
                            result.Merge(MettreAJourDroitsInitialisationDossier());

                            // An empty DossierId means no file is open, so the out-of-file rights
                            // are applied instead of the per-file ones.
                            if (UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId.IsNullOrEmpty())
                            {
                                result.Merge(MettreAJourDroitEntreeHorsDossier(droitsFonctionnaliteV2.Value));

                                // In individual FAH mode the partner rights are applied even
                                // outside a file. Inside a file, the same call is made further
                                // down, after the composite functions.
                                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH)
                                {
                                    MettreAJourDroitsPartenaireEtIndivFAH();
                                }
                            }
                            else
                            {
                                // Inside a file, these functions get fixed values whatever the
                                // user's grants. Migration, reference-file initialisation, batch
                                // processing, pending bank statements and history purge are
                                // disabled. The validation-date dashboard and bank-statement
                                // account setup are enabled.
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Administration.MigrationOnPremiseVersLive, false);
                                // On passe systématiquement à vrai.
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.EstEntreeDossier, true);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Dossier.InitialisationDossierEtalon, false);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Dossier.MoulinetteDossiersLot, false);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Ecritures.RelevesBancairesEnAttente, false);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.AccesPurgeHistoriqueSuppression, false);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.TableauDeBordDateValidation, true);
                                FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.ParametrageCptReleveBancaire, true);

                                SpecificitesDossierDroitsInterop specificitesDossierDroit = null;
                                // When interop is not allowed, every link and feature flag is set
                                // to false, so the composite functions see all of them as off.
                                // When interop is allowed, the flags are loaded through the
                                // sender, which is disposed by the using block, and result is
                                // reassigned through its out parameter.
                                if (ApplicationHelper.EstInteropAutorise)
                                {
                                    using (GestionDesDroitsServiceSender ressourceJournal = new GestionDesDroitsServiceSender())
                                    {
                                        specificitesDossierDroit = ressourceJournal.ChargerSpecificitesDossierDroits(out result);
                                    }
                                }
                                else
                                {
                                    specificitesDossierDroit = new SpecificitesDossierDroitsInterop()
                                    {
                                        LienSageExpertActive = false,
                                        LienYoozActive = false,
                                        LienCotTnsActive = false,
                                        LienDematExpertActive = false,
                                        LienTVSExpertActive = false,
                                        CynebexComptaActive = false,
                                        EtatsFinanciersTraitementECR = false,
                                        BriqueSynchroActive = false
                                    };
                                }

                                if (BusinessResultHelperCompta.IsSuccess(result))
                                {
                                    // These defaults apply when there is no company id, or when
                                    // the company or its description is missing: an empty revenue
                                    // category, not liable for VAT, and no connected cabinet
                                    // reference file.
                                    string categorieRevenu = string.Empty;
                                    bool estAssujetTva = false;
                                    bool estCabinetEtalonConnecte = false;
                                    if (!UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise.IsNullOrEmpty())
                                    {
                                        ContextDossierCourant contextDossier = ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description);
                                        if (contextDossier.Entreprise != null && contextDossier.Entreprise.Description != null)
                                        {
                                            categorieRevenu = contextDossier.Entreprise.Description.CategorieRevenu;
                                            if (contextDossier.Entreprise.Description.InformationsTva != null)
                                            {
                                                // A null assujetissement id becomes 0 and means not
                                                // liable. For example, null gives false and 3 gives
                                                // true.
                                                estAssujetTva = contextDossier.Entreprise.Description.InformationsTva.InformationAssujetissementId.GetValueOrDefault() != 0;
                                            }
                                        }

                                        if (contextDossier.DossierCourant != null && contextDossier.DossierCourant.ListeLienDossierEtalon != null)
                                        {
                                            // True when the open file has at least one valid,
                                            // non-standard reference link with the CabinetEtalon
                                            // role.
                                            estCabinetEtalonConnecte = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(contextDossier.DossierCourant.ListeLienDossierEtalon, RoleEtalon.CabinetEtalon) != null;
                                        }
                                    }

                                    // The entry preferences for this file and user are refreshed
                                    // before the composite functions are computed.
                                    BusinessResult result1 = PreferenceChoixEntreeDossier.MajDataProviderPrefPourDroits(ContexteInstance, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId);
                                    result.Merge(result1);
                                    // The composite functions combine the interop flags, the GI
                                    // function list and the company attributes gathered above with
                                    // the provider, main-instance, white-label and export flags.
                                    result.Merge(MettreAJourFonctionnalitesComposites(specificitesDossier: specificitesDossierDroit,
                                                                                      listeFonctionnaliteCollaPourGI: droitsFonctionnaliteV2.Value,
                                                                                      categorieRevenu: categorieRevenu,
                                                                                      prestataires: EstPrestataires(),
                                                                                      premiereInstance: EstInstancePrincipale(),
                                                                                      produitBlanc: EstProduitBlanc(),
                                                                                      dossierGereTVA: estAssujetTva,
                                                                                      export: EstExport(),
                                                                                      existeDossierEtalonStockNonStandard: estCabinetEtalonConnecte));

                                    // Partner rights are applied only if everything merged so far
                                    // succeeded, and only for a partner or in individual FAH mode.
                                    if (result.IsSuccess && (EstPartenaire() || (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH)))
                                    {
                                        MettreAJourDroitsPartenaireEtIndivFAH();
                                    }

                                    // These run after the composite functions, so
                                    // DuplicationDossier ends up disabled inside a file whatever
                                    // was computed earlier. The specific manager runs last and
                                    // receives the same interop flags.
                                    DesactiverDroitApresMigrationOnPremiseversLive();
                                    FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.DuplicationDossier, false);
                                    result.Merge(_managerDroitSpecifique.MettreAJourDroits(ContexteInstance, specificitesDossierDroit));
                                }
                            }
                        }
                    }
                }

                // A failure at any stage produces one warning that shows the formatted result.
                // Nothing is shown on success.
                if (!result.IsSuccess)
                {
                    DialogBoxService.Warning(result.Format(), System.Windows.MessageBoxButton.OK);
                }
            }
            finally
            {
                _contexteInstance = null;
            }
        }
    }
}
