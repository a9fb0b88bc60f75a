/*
 * Drives the client-side reception of a provider exchange file in format version 13 into staging
 * tables, then runs the follow-up processing that the imported data needs. Before execution, the
 * work directory is captured, an archive is built when the application uses a remote service, and
 * the loan and contract selections are narrowed by module visas, by entity visas with user
 * confirmation, or by consultation rights. ObtenirExecutable creates the integration sheet and
 * keeps it in _feuille; after execution, its Resultat decides between a timeout notification and
 * the post-processing. When interop is allowed, that post-processing updates dossier étalon links,
 * creates or modifies fiscal years, then integrates fixed assets and stocks, associated documents
 * and the closing, reporting outcomes through the notifiable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.IO;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>Pilote d'import du format version 13</summary>
    public class ReceptionClientPiloteFormatV13EchangePrest : PiloteExtractionIntegrationClientBase<ContexteFichierFormatV13VersSQLEchangePrest,
                                                                                                    FournisseurSupportFichierDonneesEchangePrest,
                                                                                                    FournisseurSupportSQLDonneesEchangePrest,
                                                                                                    DefinitionFormatV13EchangePrest,
                                                                                                    NotificationEchangesPrest>
    {
        #region Champs privés
        /// <summary>Feuille d'intégration client</summary>
        private FeuillePiloteIntegrationClientFormatV13 _feuille;

        /// <summary>Le répertoire local client</summary>
        private DirectoryInfo _repertoireClient;
        #endregion
        #region Constructeurs
        /// <summary>Constructeur avec contexte en paramètre</summary>
        /// <param name="contexte">Contexte d'initialisation du pilote</param>
        public ReceptionClientPiloteFormatV13EchangePrest(ContexteFichierFormatV13VersSQLEchangePrest contexte) :
            this(contexte, null)
        { }

        /// <summary>Constructeur avec contexte, et notification en paramètre</summary>
        /// <param name="contexte">Contexte d'initialisation du pilote</param>
        /// <param name="notifiable">Notifiable</param>
        public ReceptionClientPiloteFormatV13EchangePrest(ContexteFichierFormatV13VersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable)
            : base(ModeExtractionIntegration.IntegrationStagingTable, contexte, notifiable)
        { }

        /// <summary>Constructeur avec contexte, et notification en paramètre</summary>
        /// <param name="contexte">Contexte d'initialisation du pilote</param>
        /// <param name="notifiable">Notifiable</param>
        /// <param name="identifiantTraitement">Identifiant du traitement transmis par la classe Exchange (liaison logique)</param>
        public ReceptionClientPiloteFormatV13EchangePrest(ContexteFichierFormatV13VersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement)
            : base(ModeExtractionIntegration.IntegrationStagingTable, contexte, notifiable, identifiantTraitement)
        {
        }
        #endregion Constructeurs

        #region Méthode protégées abstraites dérivées
        /// <summary>Méthode d'action avant l'exécution du pilote</summary>
        protected override void AvantExecutionDerivee()
        {
            // Taken first, because CreerPackagePourServiceDistant and the later interop calls
            // build every file path from this directory.
            _repertoireClient = this.Contexte.Source.WorkDirectory;

            // On prépare le fichier si le pilote va être utilisé comme service distant
            CreerPackagePourServiceDistant();

            // Ties the progress notifiable to this processing identifier; the cast expects the
            // notifiable passed in to be a ProgressionEchange.
            if (Notifiable != null)
            {
                ((ProgressionEchange)Notifiable).LinkedId = this.IdentifiantTraitement;
            }

            // Loan and contract selections are filtered only here; when neither is selected, the
            // rest of this method does nothing.
            if (this.Contexte.Definition.EstEmpruntsSelectionne || this.Contexte.Definition.EstContratsSelectionne)
            {
                // The provider version checks visas held by the dossier; other versions only check
                // the user's consultation rights, in the else branch.
                if (Contexte.Definition.EstVersionPrestataire)
                {
                    // Vérification des visas modules
                    BusinessResult erreurExercice;
                    // Module visas are read for the dossier at the end date of the first fiscal
                    // year; erreurExercice receives this call's outcome and is overwritten by the
                    // entity-visa call below when that one runs.
                    string visaModule = ServiceProviderHelper<IEchangeService>.Instance.ObtenirVisasModules(Contexte.Definition.DossierId, Contexte.Definition.DateFinExercice1, out erreurExercice);
                    // Contains is a plain substring test, so the letter anywhere in the returned
                    // string counts; a module visa unselects the data with only a warning and
                    // offers no choice, unlike the entity visas below.
                    if (visaModule.Contains("E"))
                    {
                        // Visa module emprunt présent, on ne planche pas les données
                        Contexte.Definition.EstEmpruntsSelectionne = false;
                        DialogBox.Warning(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PresenceVisaModuleEmprunt", CultureInfo.CurrentUICulture));
                    }

                    // Same rule applied to contracts, independently of loans, so both warnings can
                    // show in one run.
                    if (visaModule.Contains("C"))
                    {
                        // Visa module contrat présent, on ne planche pas les données
                        Contexte.Definition.EstContratsSelectionne = false;
                        DialogBox.Warning(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PresenceVisaModuleContrat", CultureInfo.CurrentUICulture));
                    }

                    // Vérification des visas entité, si présents on demande confirmation
                    if (Contexte.Definition.EstEmpruntsSelectionne || Contexte.Definition.EstContratsSelectionne)
                    {
                        // Finds the fiscal year containing the current start date, then loads it,
                        // so that the entity-visa lookup uses that year's real bounds rather than
                        // the dates carried by the definition.
                        BusinessResult<Nullable<Guid>> idExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceIdDepuisDate(Contexte.Definition.DossierId, Contexte.Definition.DateDebutExercice1);
                        BusinessResult<Exercice> exercice = new BusinessResult<Exercice>();
                        if (idExercice.IsSuccess)
                        {
                            if (idExercice.Value != null && idExercice.Value.HasValue)
                            {
                                if (idExercice.Value.HasValue)
                                {
                                    exercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(Contexte.Definition.DossierId, idExercice.Value.Value);
                                }
                            }
                        }

                        // When the id lookup fails or yields no value, exercice stays the result
                        // created above, and the dates change only if a loaded Exercice is
                        // present.
                        if (exercice.IsSuccess)
                        {
                            if (exercice.Value != null)
                            {
                                // on actualise les dates d'exercice pour le plannch suivant
                                Contexte.Definition.DateDebutExercice1 = exercice.Value.DtDeb;
                                Contexte.Definition.DateFinExercice1 = exercice.Value.DtFin;
                            }
                        }

                        // Entity visas are queried with the possibly refreshed dates; this call
                        // replaces erreurExercice, so the check after this block reflects it
                        // rather than the module-visa call.
                        string visaEntite = ServiceProviderHelper<IEchangeService>.Instance.ObtenirVisasEntite(Contexte.Definition.DossierId, Contexte.Definition.DateDebutExercice1, Contexte.Definition.DateFinExercice1, out erreurExercice);

                        if (Contexte.Definition.EstEmpruntsSelectionne)
                        {
                            // Confirmation is asked only in EntiteEtModuleVidage mode: Yes keeps
                            // the selection, No drops it. In any other mode an entity visa doesn't
                            // stop the import of that module.
                            if (Contexte.Definition.TypeDonneesEmprunts == ModeMajModule.EntiteEtModuleVidage && visaEntite.Contains("E"))
                            {
                                string messageConfirmation = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PresenceVisaEntiteEmprunt", CultureInfo.CurrentUICulture);

                                if (DialogBox.ShowMessage(messageConfirmation, MessageBoxButton.YesNo) == MessageBoxResult.No)
                                {
                                    Contexte.Definition.EstEmpruntsSelectionne = false;
                                }
                            }
                        }

                        if (Contexte.Definition.EstContratsSelectionne)
                        {
                            if (Contexte.Definition.TypeDonneesContrats == ModeMajModule.EntiteEtModuleVidage && visaEntite.Contains("C"))
                            {
                                string messageConfirmation = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PresenceVisaEntiteContrat", CultureInfo.CurrentUICulture);

                                if (DialogBox.ShowMessage(messageConfirmation, MessageBoxButton.YesNo) == MessageBoxResult.No)
                                {
                                    Contexte.Definition.EstContratsSelectionne = false;
                                }
                            }
                        }
                    }
                    // Erreur levée dans l'appel pour récupérer l'exercice
                    if (erreurExercice != null && !erreurExercice.IsSuccess)
                    {
                        // An error from the last visa call is posted as a notification and ends
                        // the method; selections already changed above stay changed.
                        NotificationEchangesPrest notifErr = new NotificationEchangesPrest();
                        notifErr.BusinessResult = erreurExercice;
                        Notifiable.OnNext(notifErr);
                        return;
                    }                 
                }
                else
                {
                    // Outside the provider version, a selection survives only if it was already
                    // selected and the user holds the matching consultation right; for example,
                    // loans selected without EmpruntsConsultation become unselected.
                    this.Contexte.Definition.EstEmpruntsSelectionne = this.Contexte.Definition.EstEmpruntsSelectionne
                             && ManagerDroitsCompta.Droit(Modules.Emprunts.EmpruntsConsultation);

                    this.Contexte.Definition.EstContratsSelectionne = this.Contexte.Definition.EstContratsSelectionne
                        && ManagerDroitsCompta.Droit(Modules.Contrats.ContratsConsultation);
                }
            }
        }

        /// <summary>Méthode d'action après l'exécution du pilote</summary>
        protected override void ApresExecutionDerivee()
        {
            // _feuille is set by ObtenirExecutable, which must therefore have run before this
            // method. A null Resultat is handled as the sheet having exceeded its delay.
            if (_feuille.Resultat != null)
            {
                ObjectContext contexteDossierEtalon = new ObjectContext(null);
                // The current dossier cache is invalidated first, so that ChargerDossierCourant,
                // called later on this same context, reloads data changed by the import.
                contexteDossierEtalon.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();

                TraiterConceptsAvecDependanceInterop(contexteDossierEtalon);
            }
            else
            {
                // On attend deux secondes avant de notifier l'erreur de délai dépassé
                Thread.Sleep(2000);
                // The timeout error uses code 0 with its resource key and is posted only after the
                // two-second pause above.
                NotificationEchangesPrest notifErr = new NotificationEchangesPrest();
                notifErr.BusinessResult = new BusinessResult();
                notifErr.BusinessResult.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurTimeOut");
                Notifiable.OnNext(notifErr);
            }
        }

        #endregion Méthode protégées abstraites dérivées

        #region Méthodes privées
        private void TraiterConceptsAvecDependanceInterop(ObjectContext contexte)
        {
            // All post-processing is skipped when interop isn't allowed, and no notification is
            // posted in that case.
            if (ApplicationHelper.EstInteropAutorise)
            {
                BusinessResult monBusinessResult = new BusinessResult();

                // Validation/mise à jour des liens entre les dossiers étalon et les dossiers situés dans le dossier
                BusinessResult resultatLienDossierEtalon = MettreAJourLienDossierEtalonInterop(contexte);
                monBusinessResult.Merge(resultatLienDossierEtalon);

                // Récupération du paramètre retour contenant une liste d'élément a traiter spécifiquement pour Delphi
                var resultatParamRetour = _feuille.Resultat;
                // Merging the sheet result means that an error in the import itself also blocks
                // the fiscal-year, asset, document and closing steps.
                monBusinessResult.Merge(resultatParamRetour);

                // Fiscal-year creation and modification run first; the remaining steps run only if
                // every merged result so far succeeded, and in this order, since TraiterImmoStock
                // may clear EstImmobilisationsSelectionne, which TraiterDocumentsAssocies then
                // passes to RecevoirGED.
                if (monBusinessResult.IsSuccess && resultatParamRetour.Value != null)
                {
                    // Traitement de la création d'exercice pour Delphi
                    monBusinessResult.Merge(TraiterCreationExerciceDelphi(resultatParamRetour.Value));

                    if (monBusinessResult.IsSuccess)
                    {
                        // Traitement des stocks + immo
                        TraiterImmoStock();

                        // Traitement des documents associés
                        TraiterDocumentsAssocies(resultatParamRetour.Value);
                        // Traitement de la cloture
                        monBusinessResult.Merge(TraiterCloture(resultatParamRetour.Value.ParametreCloture));
                    }
                }

                // Every failure gathered in monBusinessResult is posted together as one
                // notification; TraiterImmoStock errors aren't part of it, because that method
                // posts its own.
                if (!monBusinessResult.IsSuccess)
                {
                    NotificationEchangesPrest notifErr = new NotificationEchangesPrest();
                    notifErr.BusinessResult = monBusinessResult;
                    Notifiable.OnNext(notifErr);
                    return;
                }
            }
        }

        #region TraiterUpdateLienDossierEtalon
        private static BusinessResult MettreAJourLienDossierEtalonInterop(ObjectContext contexte)
        {
            BusinessResult monBusinessResult = new BusinessResult();

            // The dossier is loaded with the id from the default UI context, not with
            // Contexte.Definition.DossierId.
            BusinessResult<Administrations.Dossiers.Dossier> resultat2 = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            monBusinessResult.Merge(resultat2);

            if (resultat2.IsSuccess)
            {
                if (resultat2.Value != null)
                {
                    // Links are rebuilt from the loaded dossier's Id and ListeLienDossierEtalon
                    // and sent through a service disposed at the end of the using block; only the
                    // load result is reported back to the caller.
                    var lienDossierEtalonInterop = LienDossierEtalonInteropHelper.ConstruireEntiteInteropMaj(resultat2.Value.Id, resultat2.Value.ListeLienDossierEtalon, contexte);
                    using (DossierEtalonInteropService dossierEtalonService = new DossierEtalonInteropService())
                    {
                        dossierEtalonService.MajLienDossierEtalon(lienDossierEtalonInterop);
                    }
                }
            }


            return monBusinessResult;
        }
        #endregion

        #region Traiter Cloture
        private BusinessResult TraiterCloture(ClotureParam parametreCloture)
        {
            BusinessResult myBusinessResult = new BusinessResult();

            // A null closing parameter means no closing was requested, and an empty result is
            // returned.
            if (parametreCloture != null)
            {
                NotificationEchangesPrest notificationIntegration = new NotificationEchangesPrest();
                notificationIntegration.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementClotureExercice");
                Notifiable.OnNext(notificationIntegration);

                // Closing runs for the exercise named by the parameter, in provider mode, with an
                // exporter for the FEC accounting-entries file.
                BusinessResult<ResultatCloture> res2 = new ClotureManager(Contexte.Definition.DossierId, parametreCloture.ExerciceId, TypeCloture.Prestataire, parametreCloture, new ExportateurFichierFEC()).LancerClotureExercice();

                if (res2.IsSuccess)
                {
                    // Default fiscal-year information is refreshed only when the closing produced
                    // a PFD or completed; every outcome, success or not, is still merged into the
                    // result.
                    if (res2.Value == ResultatCloture.PfdCreee || res2.Value == ResultatCloture.ClotureEffectuee)
                    {
                        ChoixEntreeDossierHelper.MettreAjourInfosExerciceDefaut();
                    }
                }

                myBusinessResult.Merge(res2);
            }

            return myBusinessResult;
        }
        #endregion

        #region Traiter documents associes
        private void TraiterDocumentsAssocies(ParametreRetourEchangePrest parametreRetour)
        {
            // Nothing happens unless associated documents are selected.
            if (Contexte.Definition.EstDocumentsAssociesSelectionne)
            {
                // Je regarde s'il y a des contrats id et ou empruntid 
                // il faut récupérer les valeurs dans la resultat de la feuille, car à ce moment là le pilote à déjà été traité et représente le résultat et non pas la demande 
                using (EchangeInteropService echangeService = new EchangeInteropService())
                {
                    // The identifier lists come from parametreRetour, the sheet's result, which
                    // lists what was actually integrated rather than what was requested.
                    string listeContratIdSeparateurPointVirgule = this.AlimenterListeContratId(parametreRetour);
                    string listeEmpruntIdSeparateurPointVirgule = this.AlimenterListeEmpruntId(parametreRetour);

                    // Intégration des données de GED dans Gef  
                    string resultatIntegrationGef = this.IntegrerDocumentsAssocies(echangeService,  listeContratIdSeparateurPointVirgule, listeEmpruntIdSeparateurPointVirgule);

                    // Migration
                    this.MigrerDocumentGEFVersPFD();

                    // Notification
                    this.NotifierIntegrationAvecResultatIntegration(RapportEchangePrestRules.DonnerTitreDocumentsAssocies(), resultatIntegrationGef);  
                }
            }
        }

        /// <summary>
        /// Runs synchronously up to the await, so loading the preferences and possibly saving
        /// DocumentsEnLigne finish before TraiterDocumentsAssocies goes on. Being async void, it
        /// returns to its caller at the await, so the notification after the call doesn't wait for
        /// the migration started in Task.Run.
        /// </summary>
        private async void MigrerDocumentGEFVersPFD()
        {
            BusinessResult monBusinessResult = new BusinessResult();
            BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> resultatPrefGenerale = this.RecupererPrefGenerale();
            monBusinessResult.Merge(resultatPrefGenerale);

            // On vient le faire à la fin seulement
            if (monBusinessResult.IsSuccess && resultatPrefGenerale.Value != null)
            {
                // SI l'envoyeur est aussi réceveur, on le fait dans la méthode d'échange, on évite de le refaire ici
                bool estEnvoyeurEtReceveurGef = this.EstEnvoyeurGefEtReceveurGef(resultatPrefGenerale.Value);

                // On gère le parametrage
                BusinessResult resultatGererPrefDocEnLigne = this.GererPrefDocEnLigne(resultatPrefGenerale.Value);
                // The migration is launched only if both loading and saving the preference
                // succeeded.
                monBusinessResult.Merge(resultatGererPrefDocEnLigne);
                if (monBusinessResult.IsSuccess)
                {
                    // The flag was computed before GererPrefDocEnLigne; that save happens only
                    // when EstPfdActive is true, which already makes the flag false, so this order
                    // doesn't change the outcome.
                    if (!estEnvoyeurEtReceveurGef)
                    {
                        // On lance le traitement
                        await Task.Run(() => ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(Contexte.Definition.DossierId,
                                                                                               TypeDocumentMigrationGEF.Dossier));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the dossier's online-documents preference is missing or off and PFD
        /// isn't active; for example, DocumentsEnLigne null gives GetValueOrDefault false, so with
        /// EstPfdActive false the result is true and no migration is launched.
        /// </summary>
        private bool EstEnvoyeurGefEtReceveurGef(AggregatPreferenceValeur<CO_PrefGenerale> prefGenerale)
        {
            CO_PrefGenerale prefGeneraleValeur = prefGenerale.PreferenceValeurEsclave;
            return (prefGeneraleValeur == null || !prefGeneraleValeur.DocumentsEnLigne.GetValueOrDefault())
                           && !this.Contexte.Definition.EstPfdActive;
        }

        private BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> RecupererPrefGenerale()
        {
            // Static mode for the current dossier, flagged as neither étalon nor standard étalon;
            // the aggregate is loaded through the IPreferenceValeurService view of the
            // general-preferences service.
            var contextePreference = new ContextePreference()
            {
                IdDossierCourant = Contexte.Definition.DossierId,
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false,
                ModeFonctionnement = ModeFonctionnementPreference.Statique,
            };
            return ((IPreferenceValeurService<CO_PrefGenerale>)ServiceProviderHelper<IPrefGeneraleService>.Instance).ChargerAggregatPreferenceValeur(contextePreference,
                                                       Contexte.Definition.DossierId);
        }

        private BusinessResult GererPrefDocEnLigne(AggregatPreferenceValeur<CO_PrefGenerale> prefGenerale)
        {
            BusinessResult monBusinessResult = new BusinessResult();
            var contextePreference = new ContextePreference()
            {
                IdDossierCourant = Contexte.Definition.DossierId,
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false,
                ModeFonctionnement = ModeFonctionnementPreference.Statique,
            };
            if (monBusinessResult.IsSuccess)
            {
                CO_PrefGenerale prefGeneraleValeur = prefGenerale.PreferenceValeurEsclave;
                // Turns online documents on and saves the preference only when PFD is active and
                // the preference is missing or off; when it is already on, nothing is written and
                // the result stays empty and successful.
                if ((prefGeneraleValeur == null || !prefGeneraleValeur.DocumentsEnLigne.GetValueOrDefault())
                    && this.Contexte.Definition.EstPfdActive)
                {
                    prefGenerale.PreferenceValeurEsclave.DocumentsEnLigne = true;
                    monBusinessResult.Merge(((IPreferenceValeurService<CO_PrefGenerale>)ServiceProviderHelper<IPrefGeneraleService>.Instance).EnregistrerPreferenceValeur(contextePreference, Contexte.Definition.DossierId, prefGenerale.PreferenceValeurEsclave));
                }
            }

            return monBusinessResult;
        }


        private void NotifierIntegrationAvecResultatIntegration(string titre, string resultatIntegration)
        {
            //construction du message
            string message = RapportEchangePrestRules.ConstruireMessageIntegration(titre, resultatIntegration);
            // A blank built message posts nothing.
            if (!string.IsNullOrWhiteSpace(message))
            {
                NotificationEchangesPrest notificationIntegration = new NotificationEchangesPrest();
                notificationIntegration.Message = message;
                Notifiable.OnNext(notificationIntegration);
            }
        }

        private string IntegrerDocumentsAssocies(EchangeInteropService echangeService, string listeContratId, string listeEmpruntId)
        {
            // The selection flags are read at call time, so changes made by AvantExecutionDerivee
            // and TraiterImmoStock apply here; lists with no ids are passed as empty strings.
            return echangeService.RecevoirGED(Contexte.Definition.CodeDossier, 0, _repertoireClient.FullName, Contexte.Definition.EstImmobilisationsSelectionne, Contexte.Definition.EstContratsSelectionne, Contexte.Definition.EstEmpruntsSelectionne, Contexte.Definition.TypeDonneesContrats, Contexte.Definition.TypeDonneesEmprunts,  listeContratId, listeEmpruntId);
        }


        /// <summary>Alimente la liste d'identifiants des contrats à partir du résultat de la feuille</summary>
        /// <remarks>Pas besoin de la liste d'identifiant des contrats si on a selectionné CLEAR ON empiler ALL sur le module</remarks>
        private string AlimenterListeContratId(ParametreRetourEchangePrest parametreRetour)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Returns an empty string when no contract mode is set, when the mode is
            // EntiteEtModuleVidage, or when there is no result or ID list; otherwise it returns
            // the ids joined by AlimenterListeId.
            if (Contexte.Definition.TypeDonneesContrats.HasValue)
            {
                if (Contexte.Definition.TypeDonneesContrats.Value != ModeMajModule.EntiteEtModuleVidage)
                {
                    if (parametreRetour != null && parametreRetour.ContratsId != null)
                    {
                        AlimenterListeId(parametreRetour.ContratsId, sb);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>Alimente la liste d'identifiants des emprunts à partir du résultat de la feuille</summary>
        /// <remarks>Pas besoin de la liste d'identifiant des emprunts si on a selectionné CLEAR ON empiler ALL sur le module</remarks>
        private string AlimenterListeEmpruntId(ParametreRetourEchangePrest parametreRetour)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Same rules as AlimenterListeContratId, applied to loans and TypeDonneesEmprunts.
            if (Contexte.Definition.TypeDonneesEmprunts.HasValue)
            {
                if (Contexte.Definition.TypeDonneesEmprunts.Value != ModeMajModule.EntiteEtModuleVidage)
                {
                    if (parametreRetour != null && parametreRetour.EmpruntsId != null)
                    {
                        AlimenterListeId(parametreRetour.EmpruntsId, sb);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends each id in upper-case braced form, with a semicolon before every id except when
        /// the builder is still empty; two ids give
        /// {XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX};{YYYYYYYY-YYYY-YYYY-YYYY-YYYYYYYYYYYY}. An empty
        /// list leaves the builder unchanged.
        /// </summary>
        private static void AlimenterListeId(List<Guid> listeSource, System.Text.StringBuilder sb)
        {
            foreach (var idEmprunt in listeSource)
            {
                if (!sb.IsEmpty())
                {
                    sb.Append(";");
                }

                sb.Append(idEmprunt.ToString("B", CultureInfo.InvariantCulture).ToUpper(CultureInfo.InvariantCulture));
            }
        }
        #endregion

        #region Traiter Immos Stock
        private void TraiterImmoStock()
        {
            // One notification is built for both modules and posted once at the end, even when
            // neither is selected, in which case it carries an empty message and no error.
            using (EchangeInteropService echangeService = new EchangeInteropService())
            {
                NotificationEchangesPrest notificationIntegration = new NotificationEchangesPrest();
                notificationIntegration.BusinessResult = new BusinessResult();
                StringBuilder sbImmoStock = new StringBuilder();

                // Traitement des stocks + immo
                if (Contexte.Definition.EstImmobilisationsSelectionne)
                {
                    // Integration requires the account length in the file to equal the dossier's
                    // account-number length; otherwise an error is added instead, for example 8
                    // against 10, with the file length and the current dossier helper's length as
                    // message arguments.
                    if (Contexte.Definition.TailleCompteFichier == Contexte.Definition.TailleNumeroCompte)
                    {
                        // Passed by ref: the service can clear the selection, and the new value is
                        // written back to the definition, where later steps read it.
                        bool immoSelectionne = Contexte.Definition.EstImmobilisationsSelectionne;

                        // The fifth argument is true unless the assets mode is
                        // EntiteEtModuleEmpiler; a missing mode is compared as the enum's default
                        // value.
                        string messageImmo = echangeService.RecevoirImmos(Contexte.Definition.CodeDossier,
                                                                          0,
                                                                          _repertoireClient.FullName,
                                                                          false,
                                                                          (Contexte.Definition.TypeDonneesImmos.GetValueOrDefault() != ModeMajModule.EntiteEtModuleEmpiler),
                                                                          Contexte.Definition.DateDebutExercice1,
                                                                          ref immoSelectionne);

                        Contexte.Definition.EstImmobilisationsSelectionne = immoSelectionne;

                        // Trailing line breaks are trimmed, then AppendLine followed by an empty
                        // AppendLine leaves exactly one blank line between the assets and stocks
                        // reports.
                        sbImmoStock.AppendLine(messageImmo.TrimEnd(new char[] { '\r', '\n' }));
                        sbImmoStock.AppendLine();
                    }
                    else
                    {
                        notificationIntegration.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                                                                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IntegrationImmoImpossible",
                                                                        Contexte.Definition.TailleCompteFichier,
                                                                        ContextDossierCourantHelper.Instance.TailleNumeroCompte);
                    }
                }
                if (Contexte.Definition.EstStocksSelectionne)
                {
                    // Same length check and ref write-back as for fixed assets; the stock call
                    // passes fixed true and false flags.
                    if (Contexte.Definition.TailleCompteFichier == Contexte.Definition.TailleNumeroCompte)
                    {
                        bool stockSelectionne = Contexte.Definition.EstStocksSelectionne;

                        string messageStock = echangeService.RecevoirStocks(Contexte.Definition.CodeDossier,
                                                                            0,
                                                                            _repertoireClient.FullName,
                                                                            true,
                                                                            false,
                                                                           ref stockSelectionne);

                        Contexte.Definition.EstStocksSelectionne = stockSelectionne;

                        sbImmoStock.AppendLine(messageStock.TrimEnd(new char[] { '\r', '\n' }));
                        sbImmoStock.AppendLine();
                    }
                    else
                    {
                        notificationIntegration.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                                                                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IntegrationStockImpossible",
                                                                        Contexte.Definition.TailleCompteFichier,
                                                                        ContextDossierCourantHelper.Instance.TailleNumeroCompte);
                    }
                }
                notificationIntegration.Message = sbImmoStock.ToString();
                Notifiable.OnNext(notificationIntegration);
            }
        }
        #endregion        
        /// <summary>
        /// Works from the sheet's result: missing fiscal years are created, then the listed years
        /// have their dates changed. Both lists are processed independently, so modifications still
        /// run when a creation failed, and both outcomes are merged.
        /// </summary>
        private static BusinessResult TraiterCreationExerciceDelphi(ParametreRetourEchangePrest parametreRetour)
        {
            BusinessResult monRes = new BusinessResult();
            if (parametreRetour != null)
            {
                // Traitement differnentiation Delphi pour l'exercice
                // Creation des exercices manquant
                if (parametreRetour.ListeExerciceACreer != null && parametreRetour.ListeExerciceACreer.HasElement())
                {
                    BusinessResult resCreationExercice = new BusinessResult();
                    BusinessResult<Exercice> resExercicePrecedent = null;

                    foreach (Exercice exerciceACreer in parametreRetour.ListeExerciceACreer)
                    {
                        // Each new year needs its predecessor, whose code becomes CodeExerciceN; a
                        // year with no predecessor found is skipped without error.
                        resExercicePrecedent = ServiceProviderHelper<IExerciceService>.Instance.DonnerExercicePrecedent(exerciceACreer.DossierId, exerciceACreer.Id);
                        resCreationExercice.Merge(resExercicePrecedent);

                        // The check is on the accumulated result, so once any lookup or creation
                        // fails, no later year in the list is created.
                        if (resCreationExercice.IsSuccess &&
                            resExercicePrecedent.Value != null)
                        {
                            using (ExercicesInteropServiceSender ExercicesInteropService = new ExercicesInteropServiceSender())
                            {

                                // Creation carries extra-accounting data and stocks over from the
                                // previous year.
                                ExerciceInteropCreationExercice paramInterop = new ExerciceInteropCreationExercice()
                                {
                                    CodeExerciceN = resExercicePrecedent.Value.Code,
                                    CodeExerciceN1 = exerciceACreer.Code,
                                    CodeAlphaExerciceN1 = exerciceACreer.CodeAlpha,
                                    DateDebutExerciceN1 = exerciceACreer.DtDeb,
                                    DateFinExerciceN1 = exerciceACreer.DtFin,
                                    ReporterDonneesExtraComptable = true,
                                    ReporterStocks = true
                                };

                                resCreationExercice.Merge(ExercicesInteropService.CreerNouvelExercice(paramInterop));
                            }
                        }
                    }
                    monRes.Merge(resCreationExercice);

                }

                // Modification des dates de l'exercice fin personnalisé
                if (parametreRetour.ListeExerciceAModifier != null && parametreRetour.ListeExerciceAModifier.HasElement())
                {
                    BusinessResult resModifExercice = new BusinessResult();

                    foreach (Exercice exerciceAModifier in parametreRetour.ListeExerciceAModifier)
                    {
                        // The end date sent defaults to the year's own DtFin; a year with the same
                        // Id in ListeExerciceDateFinModifier supplies the saved end date instead.
                        DateTime dateFinSauvegarde = exerciceAModifier.DtFin;
                        if (!EnumerableHelper.IsNullOrEmpty(parametreRetour.ListeExerciceDateFinModifier))
                        {
                            // Recupération de la date fin sauvegaer
                            Exercice exercice = parametreRetour.ListeExerciceDateFinModifier.Find(x => GuidHelper.IsEqual(x.Id, exerciceAModifier.Id));

                            if (exercice != null)
                            {
                                dateFinSauvegarde = exercice.DtFin;
                            }
                        }

                        // Modifie les dates de l'exercice avec paramètre date de fin optionnel
                        using (ExercicesInteropServiceSender ExercicesInteropService = new ExercicesInteropServiceSender())
                        {
                            // Each year is modified through its own service instance and every
                            // result is merged, so one failure doesn't stop the others.
                            resModifExercice.Merge(ExercicesInteropService.ModifierExercice(
                                exerciceAModifier.Code,
                                exerciceAModifier.DtDeb, exerciceAModifier.DtFin,
                                exerciceAModifier.CodeAlpha, exerciceAModifier.EtatExerciceId,
                                false, dateFinSauvegarde));
                        }
                    }
                    monRes.Merge(resModifExercice);
                }
            }
            return monRes;
        }
        #endregion

        #region Membres de IExecutableHelper
        /// <summary>Retourne l'executable du pilote</summary>
        /// <returns>Executable</returns>
        public override IExecutable ObtenirExecutable()
        {
            // Builds the integration sheet with or without the notifiable and keeps it in
            // _feuille, which ApresExecutionDerivee reads afterwards.
            if (Notifiable != null)
            {
                _feuille = new FeuillePiloteIntegrationClientFormatV13(Contexte, IdentifiantTraitement, Notifiable);
            }
            else
            {
                _feuille = new FeuillePiloteIntegrationClientFormatV13(Contexte, IdentifiantTraitement);
            }
            return _feuille;
        }
        #endregion

        private void CreerPackagePourServiceDistant()
        {
            // The archive is built only when the application is set up for a remote service; it is
            // created in the work directory, so _repertoireClient must already be set.
            if (EchangeManagerBase.EstApplicationParametreeServiceDistant)
            {
                using (Lanlavik.IO.IFileSetWriter fileSetWriter = FileSetHelper.CreateFileSetWriter(
                                Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierTransfertServiceDistant),
                                FileSetMode.Create,
                                FileSetCompressionLevel.Normal))
                {
                    // Loan and contract files are left out in the FAH context; each file is added
                    // only if present, under its bare name, so a missing file is simply absent
                    // from the archive.
                    if (!Contexte.Definition.EstContexteFAH)
                    {
                        if (File.Exists(Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierEmprunt)))
                            fileSetWriter.AddFile(CstEchangePrest.FichierEmprunt, Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierEmprunt));
                        if (File.Exists(Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierContrat)))
                            fileSetWriter.AddFile(CstEchangePrest.FichierContrat, Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierContrat));
                    }
                    if (File.Exists(Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierDataTransfer)))
                        fileSetWriter.AddFile(CstEchangePrest.FichierDataTransfer, Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierDataTransfer));
                    if (File.Exists(Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierBRAMERIOTVA)))
                        fileSetWriter.AddFile(CstEchangePrest.FichierBRAMERIOTVA, Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierBRAMERIOTVA));
                    // Save writes the archive before the writer is disposed at the end of the
                    // using block.
                    fileSetWriter.Save();
                }
            }
        }
  
    }
}
