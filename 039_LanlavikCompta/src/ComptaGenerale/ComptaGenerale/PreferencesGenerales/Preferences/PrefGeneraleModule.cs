/*
 * Manages the general preferences of the current dossier: it trims and extends the loaded
 * preference list according to the run mode, the dossier and several service lookups, then
 * validates and reacts to value edits through static Changing/Changed events on value views. A
 * Changing handler can cancel an edit or ask for confirmation. The matching Changed handler then
 * adjusts the online-documents preference. When a preference view initializes, its accessibility
 * is set. Data types are mapped to lookup kinds, data types and cell types. The
 * DoitMigrerGEVersNouveauxModules flag is set during Changing, read during Changed, and acted on
 * by the save override, which starts migrations and synchronisations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.PiloteMigration;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    public class PrefGeneraleModule : PreferenceDossierModuleBase
        <CO_PrefGenerale, PrefGeneraleDataProvider, PrefGeneraleAttribute, TypeParametragePrefGenerale>
    {
        /// <summary>
        /// Set to true when the user does not get DialogResult.OK from the new-modules confirmation
        /// in GererMigrationNouveauxModules. Reset to false when the new-modules value changes to
        /// anything other than Non. Read by ValeurNouveauxModulesChanged and by
        /// TraitementAFaireApresSauvegarde to decide whether to start the migrations.
        /// </summary>
        public bool DoitMigrerGEVersNouveauxModules { get; set; }
        /// <summary>
        /// Active only while ValeurNouveauxModulesChanged runs. The Changing handler dispatches on
        /// the current item rather than on the value edited, so this state stops value edits made
        /// from that handler from reopening the new-modules migration dialog.
        /// </summary>
        private readonly State _modificationNouveauxModulesEnCours = new State("MODIFICATION_NOUVEAUX_MODULES_EN_COURS");

        public PrefGeneraleModule()
        {
            // These are static property events, so the handlers fire for value edits in any
            // preference view and ignore views owned by another module. They rely on
            // this.CurrentItems.CurrentItem to tell which preference is being edited.
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changing +=
                this.ValeurAfficheeProperty_Changing;
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changed +=
                this.ValeurAfficheeProperty_Changed;

            // Each initialization other than a SetValues one is routed to
            // PreferenceComptaViewInstance_Initialized, which sets the accessibility per
            // preference identifier.
            PreferenceComptaView<TypeParametragePrefGenerale>.PreferenceComptaViewInstance.Initialized += PreferenceComptaViewInstance_Initialized;
        }

        /// <summary>
        /// Edits the loaded list in place before it is shown. Entries not found are tolerated,
        /// because Find returns null and List.Remove(null) simply returns false. In AF mode one
        /// synthetic entry is appended, so the list can grow as well as shrink.
        /// </summary>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference)
        {
            // The Cabinet preference is hidden in both the AF and AcomptaService modes.
            if (ApplicationHelper.ModeFonctionnement is ModeFonctionnementApplication.AF or ModeFonctionnementApplication.AcomptaService)
            {
                var preferenceCompta = listePreference.Find(e => e.EnumIdentifiant == TypeParametragePrefGenerale.Cabinet);
                listePreference.Remove(preferenceCompta);
            }
            // The portal client identifier and URL are kept only in AF mode or on a dossier
            // flagged EstDossierEtalon. This matches where TesterURLCommand can execute.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AF
                && this.InstanceFor<ContextDossierCourant>().EstDossierEtalon == false)
            {
                var preferenceIdentifiantPortailClient = listePreference.Find(
                    e => e.EnumIdentifiant == TypeParametragePrefGenerale.IdentifiantPortailClient);
                var preferenceAdressePortailClient = listePreference.Find(
                    e => e.EnumIdentifiant == TypeParametragePrefGenerale.AdresseUrlPortailClient);
                listePreference.Remove(preferenceIdentifiantPortailClient);
                listePreference.Remove(preferenceAdressePortailClient);
            }
            // The order matters here. Online-document confirmation is removed first, so that
            // GererValeurPreference finds nothing to save in those modes.
            // GererVisibilitePreferenceNouveauxModules runs before it, so a removed new-modules
            // entry makes the later lookup return null and the forced true is skipped.
            SupprimerPreferenceDocumentsEnLigne(listePreference);
            GererVisibilitePreferenceNouveauxModules(listePreference);
            GererValeurPreference(listePreference);
            // ModeAffichageAdresses550 is removed unconditionally.
            var preferenceModeAffichageAdressse550 = listePreference.Find(e => e.EnumIdentifiant == TypeParametragePrefGenerale.ModeAffichageAdresses550);
            listePreference.Remove(preferenceModeAffichageAdressse550);
            // Outside AF mode, CompteAchatAutreUE is dropped for any dossier not flagged
            // EstDossierEtalon. This mirrors the portal rule above.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AF
                && this.InstanceFor<ContextDossierCourant>().EstDossierEtalon == false)
            {
                var preferenceCompteAchatAutreUE = listePreference.Find(
                    pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.CompteAchatAutreUE);
                listePreference.Remove(preferenceCompteAchatAutreUE);
            }

            // In AF mode CompteAchatAutreUE survives the removal above. Its IdRubrique and
            // Regroupement are borrowed, so the synthetic key-presence preference shows up in the
            // same group.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AF)
            {
                var preferenceCompteAchatAutreUE = listePreference.Find(
                    pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.CompteAchatAutreUE);
                // NumeroOrdre places the entry last: with 20 entries it gets 21. The Id is a new
                // Guid on every load, so the entry is built fresh each time rather than read from
                // storage.
                var preferenceCleAuth = new PreferenceCompta<TypeParametragePrefGenerale>
                {
                    ConfigAccessibilite = new PreferenceConfigAccessibilite(),
                    ValeurEsclave = new PreferenceComptaValeur(),
                    ValeurMaitre = new PreferenceComptaValeurObligatoire(),
                    ValeurStandard = new PreferenceComptaValeurObligatoire(),
                    IdRubrique = preferenceCompteAchatAutreUE.IdRubrique,
                    NumeroOrdre = listePreference.Count + 1,
                    EnumIdentifiant = TypeParametragePrefGenerale.PresenceCleAuth,
                    TypeDonnee = TypeDonneePreference.Binaire,
                    Id = Guid.NewGuid(),
                    Regroupement = preferenceCompteAchatAutreUE.Regroupement,
                };
                PrefGeneraleUIRules.RemplirLibellesPrefPresenceCleAuth(preferenceCleAuth);

                // The value shown is derived, not stored. It is true when the platform dossier
                // parameters carry a non-empty CleConfiancePrestataire, and false when that call
                // fails or the key is empty.
                var resultatDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(ClientContext.Current.DomainId,
                    this.InstanceFor<ContextDossierCourant>().DossierCourant.Id);

                if (this.CheckBusinessResult(resultatDossier))
                {
                    preferenceCleAuth.ValeurEsclave.Valeur =
                        string.IsNullOrEmpty(resultatDossier.Value.CleConfiancePrestataire) == false;
                }
                else
                {
                    preferenceCleAuth.ValeurEsclave.Valeur = false;
                }
                listePreference.Add(preferenceCleAuth);
            }

            // Only the help text of the run-mode preference is completed with the
            // accounting-client resource.
            foreach (var preference in listePreference.Where(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.ModeFonctionnementApplication))
            {
                preference.Aide = PrefGeneraleUIRules.CompleterRessourceAvecClientComptable(preference.Aide);
            }
            // This runs after the key-presence entry is added, so that entry's Regroupement is
            // completed too, together with the three other listed preferences.
            foreach (var preference in listePreference.Where(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.ModeFonctionnementApplication
            || pref.EnumIdentifiant == TypeParametragePrefGenerale.CompteAchatAutreUE
            || pref.EnumIdentifiant == TypeParametragePrefGenerale.CompteVenteAutreUE
            || pref.EnumIdentifiant == TypeParametragePrefGenerale.PresenceCleAuth))
            {
                preference.Regroupement = PrefGeneraleUIRules.CompleterRessourceAvecClientComptable(preference.Regroupement);
            }

            // ValoriserCompteVin is offered only when the coInVini.lst file exists in the program
            // folder.
            if (File.Exists(ApplicationHelper.ProgramPath + @"\coInVini.lst") == false)
            {
                listePreference.RemoveWhere(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.ValoriserCompteVin);
            }

            // ComptesCaracNegatifs is removed in every case.
            listePreference.RemoveWhere(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.ComptesCaracNegatifs);
        }

        private void GererValeurPreference(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference)
        {
            GererValeurPreferenceDocumentEnligne(listePreference);
        }

        /// <summary>
        /// Runs on every load whenever the online-document preference is present. It applies the
        /// helper to that preference and may force its value to true. It then saves this single
        /// preference immediately, whether or not anything changed.
        /// </summary>
        private void GererValeurPreferenceDocumentEnligne(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference)
        {
            var preference = listePreference.Find(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne);
            if (preference != null)
            {
                RecupererValeurEtalonSiOui(preference);

                var preferenceNouveauModule = listePreference.Find(pref =>
                    pref.EnumIdentifiant == TypeParametragePrefGenerale.ModifNouveauxModulesEnCours);
                // On a non-employee machine, a stored true on the new-modules preference forces
                // online-document confirmation to true. The `is true` test also covers a missing
                // entry or a null value.
                if (ApplicationHelper.TryIsEmployeeMachine() == false)
                {
                    if (preferenceNouveauModule?.ValeurEsclave?.Valeur is true)
                    {
                        preference.ValeurEsclave.Valeur = true;
                    }
                }
                // A failed save puts the module in a critical state, which ManagerSaveExecuted
                // later checks before updating rights.
                if (this.CheckBusinessResult(this.DataProvider.EnregistrerListePreferenceCompta(this.Contexte, this.IdConcept, this.IdMasque,
                    new List<PreferenceCompta<TypeParametragePrefGenerale>>() { preference }))
                    == false)
                {
                    this.IsCriticalState = true;
                }
            }
        }

        /// <summary>
        /// Thin static wrapper so the load path reads uniformly; the rule itself lives in
        /// PrefGeneraleUIRules.
        /// </summary>
        private static void RecupererValeurEtalonSiOui(PreferenceCompta<TypeParametragePrefGenerale> preference)
        {
            PrefGeneraleUIRules.RecupererValeurEtalonSiOui(preference);
        }

        /// <summary>
        /// Chains four lookups: the enterprise, the per-machine transfer synthesis (keyed by
        /// Environment.MachineName), the collaborative settings, and the current dossier. Only when
        /// all four succeed are the removal rules evaluated. Any failure leaves the new-modules
        /// preference in the list.
        /// </summary>
        private void GererVisibilitePreferenceNouveauxModules(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference)
        {

            var resultatEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(this.InstanceFor<ContextDossierCourant>().DossierCourant.Id);
            if (this.CheckBusinessResult(resultatEntreprise))
            {
                var preferenceNouveauModule = listePreference.Find(e => e.EnumIdentifiant == TypeParametragePrefGenerale.ModifNouveauxModulesEnCours);
                // Uses a fresh ObjectContext(null) rather than this module's context to resolve
                // the data provider.
                var preferenceDematerialisation = new ObjectContext(null).InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese(Environment.MachineName);
                if (this.CheckBusinessResult(preferenceDematerialisation))
                {
                    var paramCollaboratif = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
                    if (this.CheckBusinessResult(paramCollaboratif))
                    {
                        var dossier = new ObjectContext(null).InstanceFor<DossierDataProvider>().ChargerDossierCourant(this.InstanceFor<ContextDossierCourant>().DossierCourant.Id);
                        if (this.CheckBusinessResult(dossier))
                        {
                            SupprimerPreferenceNouveauxModules(listePreference, resultatEntreprise.Value, preferenceNouveauModule,
                            preferenceDematerialisation.Value, paramCollaboratif.Value, dossier.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the new-modules preference when any one clause holds. The clauses are: a run
        /// mode other than AcomptaLocal, a copy dossier with the preference on, or a non-server
        /// post that has a central-server URL. The rest are a non-employee machine whose enterprise
        /// category is not BNC, an etalon dossier, or a dedicated base. For example, AcomptaLocal
        /// on a non-employee machine with category "bnc" fails the fourth clause, because the
        /// comparison ignores case.
        /// </summary>
        private void SupprimerPreferenceNouveauxModules(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference,
            Lanlavik.CFGIP.General.Tiers.Entreprise entp,
            PreferenceCompta<TypeParametragePrefGenerale> preferenceNouveauModule,
            CO_PrefTransfPS synthesePreferenceValeur,
            ParamCollaboratif paramCollab,
            Dossier dossier)
        {
            // If the enterprise or its Description is null, the category clause is false rather
            // than throwing, so only the other clauses can then remove the entry.
            if ((ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AcomptaLocal)
                || EstDossierCopieAvecPreferenceAcitvee(preferenceNouveauModule)
                || (synthesePreferenceValeur.TypePoste.HasValue
                && synthesePreferenceValeur.UrlAccesServeurCentral.IsNotNullOrEmpty()
                && !synthesePreferenceValeur.TypePoste.Value.Equals(TypePoste.Serveur))
                || (ApplicationHelper.TryIsEmployeeMachine() == false
                    && entp?.Description != null
                    && !string.Equals(entp.Description.CategorieRevenu, "BNC", StringComparison.InvariantCultureIgnoreCase))
                || dossier.EstEtalon
                || (paramCollab is { EstBaseDediee: true }))
            {
                listePreference.Remove(preferenceNouveauModule);
            }
        }

        /// <summary>
        /// Indique si le dossier courant est une copie sur laquelle la préférence est activée
        /// </summary>
        private bool EstDossierCopieAvecPreferenceAcitvee(PreferenceCompta<TypeParametragePrefGenerale> preferenceCompta)
        {
            bool preferenceActiveeSurCopie = false;
            // On a dossier flagged EstEtalon the result is always false. Otherwise both the stored
            // slave value must be true and the dossier's transfer state must be Copie.
            if (!this.InstanceFor<ContextDossierCourant>().DossierCourant.EstEtalon)
            {
                TypeDossierTransfert typeDossierTransfPS = this.InstanceFor<ContextDossierCourant>().DossierCourant.DossierEntreprise.EtatDossierTransfPS;
                preferenceActiveeSurCopie = preferenceCompta.ValeurEsclave?.Valeur is true && typeDossierTransfPS.Equals(TypeDossierTransfert.Copie);
            }
            return preferenceActiveeSurCopie;
        }
        private void SupprimerPreferenceDocumentsEnLigne(List<PreferenceCompta<TypeParametragePrefGenerale>> listePreference)
        {
            // Online-document confirmation is hidden in service mode and whenever EstTortaliaLive
            // is true.
            if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.AcomptaService) is true
                || ApplicationHelper.EstTortaliaLive())
            {
                // Equals on the enum returns a bool, so `is true` here is a plain equality test; a
                // missing entry yields null, which Remove ignores.
                var preferenceDocEnLigne = listePreference.Find(
                    pref => pref.EnumIdentifiant.Equals(TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne) is true);
                listePreference.Remove(preferenceDocEnLigne);
            }
        }

        public ViewCommand TesterURLCommand => GetValue(TesterURLCommandProperty);
        /// <summary>
        /// Binds the view command to the static execute and can-execute handlers below; the command
        /// instance is read through GetValue on each access.
        /// </summary>
        public static readonly ViewCommandProperty<PrefGeneraleModule> TesterURLCommandProperty =
            new ViewCommandProperty<PrefGeneraleModule>("TesterURLCommand", TesterURLCommandProperty_Execute, TesterURLCommandProperty_CanExecute);
        private static void TesterURLCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<PrefGeneraleModule> e)
        {
            // Enabled in AF mode or on a dossier flagged EstDossierEtalon, the same cases in which
            // the portal URL preference is kept in the list.
            e.CanExecute = ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.AF)
                || e.EntityView.InstanceFor<ContextDossierCourant>().EstDossierEtalon;
        }

        /// <summary>
        /// Reads the portal URL from the view items, not from the saved data. The master value is
        /// used on an etalon dossier, and the slave value only in AF mode. If the master value is
        /// empty on an etalon dossier, the AF branch is tried instead.
        /// </summary>
        private static void TesterURLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<PrefGeneraleModule> e)
        {
            PreferenceComptaView<TypeParametragePrefGenerale> preferencePortailClient = e.EntityView.CurrentItems.ToList()
                .Find(delegate (PreferenceComptaView<TypeParametragePrefGenerale> item)
                {
                    return item.EnumIdentifiant == TypeParametragePrefGenerale.AdresseUrlPortailClient;
                });
            string url = string.Empty;
            if (e.EntityView.InstanceFor<ContextDossierCourant>().EstDossierEtalon && preferencePortailClient is
                {
                    ValeurMaitre: { } maitre
                } && maitre.Valeur != null && !string.IsNullOrEmpty(maitre.Valeur.ToString()))
            {
                url = maitre.Valeur.ToString();
            }
            else
            {
                if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.AF)
                    && preferencePortailClient is
                    {
                        ValeurEsclave: { } esclave
                    } && esclave.Valeur != null && !string.IsNullOrEmpty(esclave.Valeur.ToString()))
                {
                    url = esclave.Valeur.ToString();
                }
            }

            if (url.StartsWith("http://") || url.StartsWith("https://") || url.StartsWith("www."))
            {
                UrlHelper.OpenUrl(url);
            }

        }

        /// <summary>
        /// Views filled through SetValues are skipped, so the accessibility rules apply only to
        /// other initialization triggers.
        /// </summary>
        private void PreferenceComptaViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TypeParametragePrefGenerale>, PreferenceComptaView<TypeParametragePrefGenerale>> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            TypeParametragePrefGenerale enumIdentifiant = e.EntityView.EnumIdentifiant;
            switch (enumIdentifiant)
            {
                case TypeParametragePrefGenerale.JnlGestion:
                    // When gestion journals are off, the dossier's open exercises are scanned. The
                    // first exercise with at least one Gestion-class journal makes the preference
                    // read-only, and the handler returns at once.
                    if (EnumBooleenHelper.BoolVersEnumBooleen(e.EntityView.ValeurEsclave.Valeur as bool?) == EnumBooleen.Non)
                    {
                        var filtreExercice = new FiltreExercice
                        {
                            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            EtatExercice = FiltreEtatExercice.Ouvert,
                        };
                        var resultatExercices = this.InstanceFor<ExerciceDataProvider>().ChargerListeExercice(filtreExercice);
                        if (e.EntityView.CheckBusinessResult(resultatExercices))
                        {
                            foreach (var exercice in resultatExercices.Value)
                            {
                                var filtreJournaux = new JournalQueryFilter
                                {
                                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                    ExerciceId = exercice.Id,
                                    ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Gestion },
                                };
                                var resultatJournaux = this.InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(filtreJournaux);
                                if (e.EntityView.CheckBusinessResult(resultatJournaux)
                                    && resultatJournaux.Value != null
                                    && resultatJournaux.Value.HasElement())
                                {
                                    e.EntityView.Accessibilite = RightType.ReadOnly;
                                    return;
                                }
                            }
                        }
                    }
                    break;
                case TypeParametragePrefGenerale.JnlSimulation:
                    // Same rule for Simulation-class journals, except that every exercise of the
                    // dossier is loaded, not only open ones.
                    if (EnumBooleenHelper.BoolVersEnumBooleen(e.EntityView.ValeurEsclave.Valeur as bool?) == EnumBooleen.Non)
                    {
                        var resultatExercices = this.InstanceFor<ExerciceDataProvider>()
                            .ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        if (e.EntityView.CheckBusinessResult(resultatExercices))
                        {
                            foreach (var exercice in resultatExercices.Value)
                            {
                                var filtreJournaux = new JournalQueryFilter
                                {
                                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                    ExerciceId = exercice.Id,
                                    ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Simulation },
                                };
                                var resultatJournaux = this.InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(filtreJournaux);
                                if (e.EntityView.CheckBusinessResult(resultatJournaux)
                                    && resultatJournaux.Value != null
                                    && resultatJournaux.Value.HasElement())
                                {
                                    e.EntityView.Accessibilite = RightType.ReadOnly;
                                    return;
                                }
                            }
                        }
                    }
                    break;
                // The key-presence value comes from the platform parameters and is never edited
                // here, so all three levels are locked.
                case TypeParametragePrefGenerale.PresenceCleAuth:
                    e.EntityView.Accessibilite = RightType.ReadOnly;
                    e.EntityView.AccessibiliteMaitre = RightType.ReadOnly;
                    e.EntityView.AccessibiliteStandard = RightType.ReadOnly;
                    break;
                case TypeParametragePrefGenerale.ModifNouveauxModulesEnCours:
                    e.EntityView.Accessibilite = LectureSeulSiValeurOui(e.EntityView.ValeurEsclave.Valeur);
                    break;
                case TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne:
                    e.EntityView.Accessibilite = LectureSeulSiValeurOui(e.EntityView.ValeurEsclave.Valeur);
                    break;
            }
        }

        /// <summary>
        /// Retourne les droits associées à la préférence sur le dossier
        /// </summary>
        private RightType LectureSeulSiValeurOui(object valeurPref)
        {
            // On an employee machine the result is always Update. Elsewhere, a value that
            // BoolVersEnumBooleen maps to Non gives ReadOnly, and anything else gives Update. For
            // example, false on a client machine yields ReadOnly.
            if (ApplicationHelper.TryIsEmployeeMachine() == false)
            {
                var booleenValeur = EnumBooleenHelper.BoolVersEnumBooleen(valeurPref as bool?);
                if (booleenValeur == EnumBooleen.Non)
                {
                    return RightType.ReadOnly;
                }
            }
            return RightType.Update;
        }
        private void ValeurAfficheeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // The event is static and shared, so edits belonging to another module's views are
            // ignored.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // Dispatches on the currently selected preference, not on the value object that raised
            // the event.
            switch (this.CurrentItems.CurrentItem.EnumIdentifiant)
            {
                case TypeParametragePrefGenerale.CptAttenteCaisse:
                    {
                        // A cleared value is accepted without any check.
                        if (e.ProposedValue == null)
                        {
                            break;
                        }
                        var libelleNouvelleValeur = e.ProposedValue.ToString();
                        var resultatIntervalleCompteA125 = this.InstanceFor<IntervallesDataProvider>()
                            .CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            IntervalleRules.CodeInterv_125_ComptesDAttente);

                        // The account is accepted without a prompt when the interval lookup fails
                        // or the account falls within interval 125. Otherwise the user confirms,
                        // and any answer other than OK cancels the edit.
                        if (e.EntityView.CheckBusinessResult(resultatIntervalleCompteA125) == false
                            || IntervalleRules.EstDansIntervalle(libelleNouvelleValeur, resultatIntervalleCompteA125.Value)
                            || DialogBox.Confirm("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.ConfirmationCptAttente") == MessageBoxResult.OK)
                        {
                            break;
                        }
                        e.CancelValue = true;
                        break;
                    }
                case TypeParametragePrefGenerale.CodeJournalOd:
                    {
                        if (e.ProposedValue == null)
                        {
                            break;
                        }
                        var libelleNouvelleValeur = e.ProposedValue.ToString();
                        var resultatJournal = this.InstanceFor<JournalDataProvider>()
                            .ChargerJournal(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut, libelleNouvelleValeur);

                        // A failed journal load or an OD-type journal in the default exercise is
                        // accepted. Any other journal needs an OK confirmation, or the edit is
                        // cancelled.
                        if (e.EntityView.CheckBusinessResult(resultatJournal) == false
                            || resultatJournal.Value.TypeJournal == TypeJournal.OD
                            || DialogBox.Confirm("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.ConfirmationJournalOD") == MessageBoxResult.OK)
                        {
                            break;
                        }
                        e.CancelValue = true;
                        break;
                    }
                case TypeParametragePrefGenerale.NbDecimales:
                    // Only numeric input outside 0 to 5 is rejected. For example, "6" warns and
                    // cancels, "3" passes, and a non-numeric string fails TryParse and is let
                    // through here.
                    if (e.ProposedValue != null && int.TryParse(e.ProposedValue.ToString(), out int valeur)
                        && valeur is < 0 or > 5)
                    {
                        DialogBox.Warning("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.NbDecimalsIncorrect");
                        e.CancelValue = true;
                    }
                    break;
                case TypeParametragePrefGenerale.ModifNouveauxModulesEnCours:
                    GererModificationPrefNouveauxModules(e);
                    break;
                case TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne:
                    GererModificationPrefDocumentsEnLigne(e);
                    break;
            }
        }


        private void ValeurAfficheeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // Same ownership filter as the Changing handler, so another module's value views do
            // not trigger this logic.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // Only the new-modules preference needs follow-up after its value has changed.
            if (this.CurrentItems.CurrentItem.EnumIdentifiant == TypeParametragePrefGenerale.ModifNouveauxModulesEnCours)
            {
                ValeurNouveauxModulesChanged(e);
            }

        }

        private void ValeurNouveauxModulesChanged(UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // The finally block always clears the state, including on the early return and on
            // exceptions.
            this.States.Include(_modificationNouveauxModulesEnCours);
            try
            {
                // Displayed binary values are EnumBooleen (see the EnumBooleenLookupCombo lookup),
                // whereas stored values are bool. That is why the displayed value and
                // Entity.ValeurEsclave are tested with different types.
                if ((e.CurrentValue as EnumBooleen?) == EnumBooleen.Non)
                {
                    var preferenceDocEnLigne = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne);
                    // After a confirmed migration, online-document confirmation is switched on at
                    // the editable level. On a non-employee machine it is also locked, so it
                    // cannot be turned off before saving.
                    if ((e.EntityView.Module as PrefGeneraleModule).DoitMigrerGEVersNouveauxModules)
                    {
                        var valeur = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceDocEnLigne);
                        valeur.BeginEdit();
                        valeur.Valeur = true;
                        if (ApplicationHelper.TryIsEmployeeMachine() == false && preferenceDocEnLigne != null)
                        {
                            preferenceDocEnLigne.Accessibilite = RightType.ReadOnly;
                        }
                        return;
                    }
                    // Without a migration, a pending online-document edit is undone only when its
                    // stored value is not already true, and the preference is made editable again.
                    var valeurAEffacer = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceDocEnLigne);
                    if (preferenceDocEnLigne != null && preferenceDocEnLigne.Entity.ValeurEsclave.Valeur as bool? != true)

                    {
                        valeurAEffacer.BeginEdit();
                        preferenceDocEnLigne.CancelEdit();
                        preferenceDocEnLigne.Accessibilite = RightType.Update;
                    }
                }
                else
                {
                    (e.EntityView.Module as PrefGeneraleModule).DoitMigrerGEVersNouveauxModules = false;
                }
            }
            finally
            {
                this.States.Exclude(_modificationNouveauxModulesEnCours);
            }
        }

        private void GererModificationPrefNouveauxModules(UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> updatableProperty)
        {
            // Skipped while ValeurNouveauxModulesChanged is running. The migration dialog is also
            // offered only when the online-document preference is present in the view and the
            // proposed value is Non.
            if (this.States.IsActive(_modificationNouveauxModulesEnCours) == false)
            {
                if (this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne) != default)
                {
                    if (updatableProperty.ProposedValue is EnumBooleen valeur && valeur == EnumBooleen.Non)
                    {
                        GererMigrationNouveauxModules(updatableProperty);
                    }
                }
            }
        }

        private void GererModificationPrefDocumentsEnLigne(UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> updatableProperty)
        {
            // Only switching online-document confirmation to Non asks for confirmation; switching
            // it on passes straight through.
            if (updatableProperty.ProposedValue is EnumBooleen valeur && valeur == EnumBooleen.Non)
            {
                DemandeConfirmationDocumentsEnLigne(updatableProperty);
            }
        }

        private void ChangerAccessiblitePreferenceDocEnLigne()
        {
            // After a successful save on a non-employee machine, a stored true locks the
            // online-document preference so it cannot be turned off again from this view.
            var preferenceDocEnLigne = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne);
            if (ApplicationHelper.TryIsEmployeeMachine() == false && preferenceDocEnLigne != null)
            {
                if (preferenceDocEnLigne.ValeurEsclave.Valeur as bool? == true)
                {
                    preferenceDocEnLigne.Accessibilite = RightType.ReadOnly;
                }
            }
        }
        private static void GererMigrationNouveauxModules(UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> updatableProperty)
        {
            // The cancel button carries the custom label and is the default choice, so pressing
            // Enter selects it.
            var boutonAnnuler = new DialogButtonDescription
            {
                Button = DialogHostFlags.Cancel,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.CancelMigrationNouveauxModule"),
                WindowDialogResult = true,
                IsDefault = true,
            };
            var boutonConfirmer = new DialogButtonDescription
            {
                Button = DialogHostFlags.OK
            };
            var dialogDescriptions = new List<DialogButtonDescription>() { boutonAnnuler, boutonConfirmer };
            // A DialogResult.OK answer cancels the proposed Non. Any other answer keeps the edit
            // and records the migration request on the owning module.
            if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.ConfirmerUtiliseNouveauxModules", dialogDescriptions, DialogResult.OK) ==
                DialogResult.OK)
            {
                updatableProperty.CancelValue = true;
                return;
            }
            (updatableProperty.EntityView.Module as PrefGeneraleModule).DoitMigrerGEVersNouveauxModules = true;
        }

        private static void DemandeConfirmationDocumentsEnLigne(UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> updatableProperty)
        {
            var boutonNon = new DialogButtonDescription
            {
                Button = DialogHostFlags.No
            };
            var boutonConfirmer = new DialogButtonDescription
            {
                Button = DialogHostFlags.OK
            };
            var dialogDescriptions = new List<DialogButtonDescription>() { boutonNon, boutonConfirmer };
            // Only a DialogResult.OK answer cancels the change to Non; any other answer lets it
            // through.
            if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleForm.ConfirmerUtiliseDocumentsEnLigne", dialogDescriptions, DialogResult.OK)
                == DialogResult.OK)
            {
                updatableProperty.CancelValue = true;
            }
        }

        /// <summary>
        /// Maps each data type to a registered lookup kind. For account intervals, journals and the
        /// three report types, it also subscribes an Initialize handler on that cell's lookup
        /// events, so the filters are set when the lookup opens. Unlisted types fall back to the
        /// base mapping.
        /// </summary>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametragePrefGenerale preferenceEnum, DynamicCell cellule)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    return LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                case TypeDonneePreference.IntervalleCompte:
                    // Overload resolution on the event-args type picks the CompteLookupParams
                    // handler here and the JournalLookupParams handler for journals.
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += LettragePrefModule_Initialize;
                    return LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                case TypeDonneePreference.Journal:
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += LettragePrefModule_Initialize;
                    return LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                case TypeDonneePreference.QualiteImpressionParDefaut:
                    return LookupKindsManager.GetKind("CO.PreferenceGenerales.QualiteImpressionLookupKind");
                case TypeDonneePreference.EtatGL:
                    // The three report types share one lookup kind; only the handler differs, each
                    // narrowing the list to a single TypeEtat.
                    PrefCEtatLookupModule.LookupEvents[cellule].Initialize += PrefGeneraleModuleEtatGL_Initialize;
                    return LookupKindsManager.GetKind("CO.Common.PrefCEtatLookupKind");
                case TypeDonneePreference.EtatJNL:
                    PrefCEtatLookupModule.LookupEvents[cellule].Initialize += PrefGeneraleModuleEtatJNL_Initialize;
                    return LookupKindsManager.GetKind("CO.Common.PrefCEtatLookupKind");
                case TypeDonneePreference.EtatBAL:
                    PrefCEtatLookupModule.LookupEvents[cellule].Initialize += PrefGeneraleModuleEtatBAL_Initialize;
                    return LookupKindsManager.GetKind("CO.Common.PrefCEtatLookupKind");
                case TypeDonneePreference.CodeExportPrestataire:
                    return LookupKindsManager.GetKind("CO.General.Export");
                case TypeDonneePreference.FormatAffichageNombre:
                    return LookupKindsManager.GetKind("CO.PreferenceGenerales.EnumFormatNombre");
                case TypeDonneePreference.FormatAffichageLibelle:
                    return LookupKindsManager.GetKind("CO.PreferenceGenerales.EnumFormatLibelle");
                default:
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }
        }
        private void PrefGeneraleModuleEtatGL_Initialize(object sender, InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
        {
            e.Params.ListeTypeEtat = new List<TypeEtat> { TypeEtat.GrandLivre };
            InitialiserFiltresLookupEtat(e.Params);
        }

        private void PrefGeneraleModuleEtatJNL_Initialize(object sender, InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
        {
            e.Params.ListeTypeEtat = new List<TypeEtat> { TypeEtat.EtatJournauxGrandeLargeur };
            InitialiserFiltresLookupEtat(e.Params);
        }

        private void PrefGeneraleModuleEtatBAL_Initialize(object sender, InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
        {
            e.Params.ListeTypeEtat = new List<TypeEtat> { TypeEtat.BalanceAgee };
            InitialiserFiltresLookupEtat(e.Params);
        }

        /// <summary>
        /// Common filters for the report lookups: module-rights filtering, the run mode, the
        /// agricultural flag and the collaborator code from the default entry context.
        /// </summary>
        private static void InitialiserFiltresLookupEtat(CEtatFiltreQuery parametres)
        {
            parametres.FiltrageDroitModules = true;
            parametres.ModeFonctionnement = ApplicationHelper.ModeFonctionnement;
            parametres.SpecificitesAgricoles = UIContextBase<EntreeComptaUIContext>.DefaultContext.CollaGereSpecificiteAgricole;
            parametres.CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
        }

        private void LettragePrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Uses IdEntreprise from the entry context as the dossier filter, together with the
            // default exercise of the current dossier.
            e.Params.Filtres.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }

        private void LettragePrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Same dossier and exercise filtering as the journal overload, applied to the account
            // filter.
            e.Params.Filtres.FiltreCompte.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            // Print quality and the two display formats are stored as integers, and partial
            // quantity entry as a decimal; other types use the base mapping.
            switch (typeDonnee)
            {
                case TypeDonneePreference.QualiteImpressionParDefaut:
                    return DynamicDataType.Integer;
                case TypeDonneePreference.FormatAffichageNombre:
                    return DynamicDataType.Integer;
                case TypeDonneePreference.FormatAffichageLibelle:
                    return DynamicDataType.Integer;
                case TypeDonneePreference.FormatSaisiePartielleQte:
                    return DynamicDataType.Decimal;
                default:
                    return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
            }
        }

        public override TypeCellulePref DonnerTypeCelluleCustom(TypeParametragePrefGenerale EnumIdentifiant)
        {
            TypeCellulePref result;

            // This one preference is shown as a simple label cell; the others keep the base cell
            // type.
            if (EnumIdentifiant == TypeParametragePrefGenerale.ChampsInexistantsIcTransfertDossiers)
            {
                result = TypeCellulePref.LABELSIMPLE;
            }
            else
            {
                result = base.DonnerTypeCelluleCustom(EnumIdentifiant);
            }

            return result;
        }

        /// <summary>
        /// Turns on grouping by Regroupement, which the load step completes for several entries.
        /// </summary>
        protected override bool GererRegroupement => true;

        public override PreferenceDataProviderBase<PrefGeneraleDataProvider, CO_PrefGenerale, PrefGeneraleAttribute, TypeParametragePrefGenerale, Guid> DataProvider
            => this.InstanceFor<PrefGeneraleDataProvider>();

        /// <summary>
        /// The base processing runs first, then each saved preference is handled in turn. Being
        /// async void, the method returns to its caller at the first await, and the remaining
        /// preferences are handled after the background migration finishes.
        /// </summary>
        protected override async void TraitementAFaireApresSauvegarde(IEnumerable<PreferenceCompta<TypeParametragePrefGenerale>> listePreferenceCompta)
        {
            base.TraitementAFaireApresSauvegarde(listePreferenceCompta);
            foreach (var pref in listePreferenceCompta)
            {
                switch (pref.EnumIdentifiant)
                {
                    case TypeParametragePrefGenerale.JnlGestion:
                        this.SynchroniserIndicateurDossierEnGestion();
                        break;
                    case TypeParametragePrefGenerale.ModifNouveauxModulesEnCours:
                        // The immobilisations migration command runs only if a migration was
                        // requested and the GE migration pilot reports success for the dossier.
                        if (DoitMigrerGEVersNouveauxModules
                            && this.CheckBusinessResult(new PiloteMigrationGEVersBramerio(UIContextBase<EntreeComptaUIContext>.
                            GetContext(this).DossierId).LancementTraitement()))
                        {
                            LanceurMigrationImmobilisationsVersWeb.CreerDelegateCommandLancementMigrationImmobilisationsVersWeb(null).Execute(null);
                        }
                        break;
                    case TypeParametragePrefGenerale.DemandeConfirmationDocsEnLigne:
                        // Only in AF mode and only when the saved value is true. The GED document
                        // location is requested first, then the GEF migration of the
                        // immobilisation lock list runs on the thread pool.
                        if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AF
                            && pref.ValeurEsclave.Valeur != null
                            && pref.ValeurEsclave.Valeur.Equals(true))
                        {
                            var idDossierCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                            using (var commonGedInteropServiceSender = new CommonGedInteropServiceSender())
                            {
                                commonGedInteropServiceSender.ObtenirEmplacementDocumentsGed();
                            }
                            await Task.Run(() => ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(idDossierCourant, TypeDocumentMigrationGEF.ListeVerrouillagesImmo));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Synchroniser la préférence Gestion"/"dossier en Gestion(parametrage via Interop) avec la préférence dossier en gestion
        /// </summary>
        private void SynchroniserIndicateurDossierEnGestion()
        {
            // Reloads the saved synthesis for the dossier, so the value sent is the one just
            // stored. Nothing is sent when JnlGestion has no value or interop is not allowed.
            var resultat = this.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (this.CheckBusinessResult(resultat))
            {
                if (resultat.Value.JnlGestion.HasValue)
                {
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        var valeurPreference = resultat.Value.JnlGestion.Value;
                        var parametragesDossierProviderInterop = new ParamInteropServiceSender();
                        using (parametragesDossierProviderInterop)
                        {
                            this.CheckBusinessResult(parametragesDossierProviderInterop.SynchroniserPassageDossierEnGestion(valeurPreference));
                        }
                    }
                }
            }
        }

        protected override void ManagerSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Rights and the online-document lock are refreshed only after a successful save and
            // when loading did not put the module in a critical state.
            base.ManagerSaveExecuted(sender, e);
            if (!this.IsCriticalState && e.Success)
            {
                ManagerDroitsCompta.MettreAJourDroits(this);
                this.ChangerAccessiblitePreferenceDocEnLigne();
            }
        }
    }
}
