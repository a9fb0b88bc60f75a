/*
 * Drives the screen for consulting the declaration's TVA sur encaissement figures and for
 * assigning TVA codes to accounts that have none, on top of CalculDeclarationTVAModuleBase. The
 * constructor wires handlers onto shared view properties. These handlers hide syntheses that are
 * not EstTVASurEncaissement, load each synthesis's tiers detail the first time it becomes current,
 * and page in the unassigned-account list when it first becomes visible. Each unassigned row is
 * classed as Client, Fournisseur or Autre through account intervals. The filter entity holds one
 * TVA code id and one rate per class: defaults come from preferences, changing an id refreshes its
 * rate, and a non-Encaissement code asks for confirmation.
 * AppliquerFiltreComptesNonAffectesCommand sends the selected rows of each class to the
 * calculation service and then forces a recalculation, which RecalculerInterne routes to
 * RecalculerTVAEncaissement.
 */
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data.Totalization;
using Lanlavik.CFGIP.Common.Modules;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {

    /// <summary>
    /// Classe représentant le module d'édition de la consultation du déclanchement de TVA.
    /// </summary>
    public class ConsultationTVAEncaisModule : CalculDeclarationTVAModuleBase<FiltreConsultationTVAEncaisUI, ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView> {

        #region Constantes

        /// <summary>
        /// Resource key prefix. Each DialogBox key is built by appending one of the two suffixes
        /// below to it, so renaming it changes both message lookups.
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaisForm";
        /// <summary>
        /// Key suffix for the confirmation shown by RecalculerTVAEncaisCommand before a forced
        /// recalculation.
        /// </summary>
        private const string Cst_LancerRecalculQuestion = ".LancerRecalculQuestion";
        /// <summary>
        /// Key suffix for the yes/no question asked by TvaIdProperty_Changing when the chosen
        /// code's FaitGenerateurTVA is not Encaissement.
        /// </summary>
        private const string Cst_ConfirmerCodePasEncaiss = ".ConfirmerCodePasEncaiss";

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du module d'consultation de la consultation.
        /// </summary>
        public ConsultationTVAEncaisModule() {
            // On veux gérer toutes les synthèses même vide
            DeclarationTVAUIView.ListeSyntheseProperty.CurrentItemChange += ListeSyntheseProperty_CurrentItemChange;
            // The PreviewFilter handler keeps only syntheses flagged EstTVASurEncaissement, while
            // the CurrentItemChange handler above lazily loads the tiers detail of whichever
            // synthesis becomes current.
            DeclarationTVAUIView.ListeSyntheseProperty.PreviewFilter += ListeSyntheseProperty_PreviewFilter;

            // Gestion du compte pour supporter les cas des comptes de TVA
            DeclarationTVATiersUIView.DeclarationTVATiersUIViewInstance.Initialized += DeclarationTVATiersUIViewInstance_Initialized;

            // Gestion du compte pour supporter les cas des comptes de TVA
            LigneCompteNonAffecteView.LigneCompteNonAffecteViewInstance.Initialized += LigneCompteNonAffecteViewInstance_Initialized;

            // The unassigned-account list is not loaded with the declaration. This handler pages
            // it in the first time the list becomes visible, and again on later visibility only
            // while the entity list is still null.
            DeclarationTVAUIView.ListeCompteNonAffecteProperty.LoadingValueOnVisible += ListeCompteNonAffecteProperty_LoadingValueOnVisible;

            // Modification des TVAs par mise à jour des taux
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdClientsProperty.Changed += TvaIdClientsProperty_Changed;
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdFournisseursProperty.Changed += TvaIdFournisseursProperty_Changed;
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdAutresProperty.Changed += TvaIdAutresProperty_Changed;

            // Vérification de la pertinence du taux de TVA
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdClientsProperty.Changing += TvaIdProperty_Changing;
            // One Changing handler serves all three id properties, so the same non-Encaissement
            // confirmation applies to the Clients, Fournisseurs and Autres codes alike.
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdFournisseursProperty.Changing += TvaIdProperty_Changing;
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdAutresProperty.Changing += TvaIdProperty_Changing;

            // Filter validation is delegated to ConsultationTVAEncaisUIRules and checks the filter
            // against the current unassigned-account list.
            ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.FiltreConsultationTVAEncaisUIViewInstance.Validating += FiltreConsultationTVAEncaisUIViewInstance_Validating;

            // Lookup
            CodeTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdClientsProperty].Initialize += LookupCodeTVAModuleClient_Initialize;
            // The three code lookups set identical parameters except TypeCodeTVA: Ventes for
            // Clients, Achats for Fournisseurs, and none set for Autres.
            CodeTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdFournisseursProperty].Initialize += LookupCodeTVAModuleFournisseur_Initialize;
            CodeTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaIdAutresProperty].Initialize += LookupCodeTVAModuleAutre_Initialize;
            // All three rate lookups share one handler, which tells the source property apart by
            // name to pick the matching code id.
            TauxTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaTauxClientsProperty].Initialize += LookupTauxTVAModule_Initialize;
            TauxTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaTauxFournisseursProperty].Initialize += LookupTauxTVAModule_Initialize;
            TauxTVALookupModule.LookupEvents[ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView.TvaTauxAutresProperty].Initialize += LookupTauxTVAModule_Initialize;
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs before a new code id is applied. A cleared id (null) passes without a question. So
        /// does a code whose load fails or returns nothing, because only a loaded TVA is inspected.
        /// Answering No sets CancelValue, so the proposed id is rejected.
        /// </summary>
        private void TvaIdProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<FiltreConsultationTVAEncaisUI, ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView, Guid?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                // The code is loaded within the current entity's dossier, using the proposed id
                // rather than the current one.
                BusinessResult<TVA> result = TVADataProvider.ChargerTVA(CurrentEntity.DossierId, e.ProposedValue.Value);

                if (CheckBusinessResult(result))
                {
                    if (result.Value != null)
                    {
                        // A missing FaitGenerateurTVA is treated like any value other than
                        // Encaissement and also triggers the question.
                        if (!result.Value.FaitGenerateurTVA.HasValue || result.Value.FaitGenerateurTVA.Value != FaitGenerateurTVA.Encaissement)
                        {
                            // Si on à une Taxe autre qu'encaissement on confirme 
                            if (DialogBox.ShowMessage(Cst_ResourcesContext + Cst_ConfirmerCodePasEncaiss, MessageBoxButton.YesNo) == MessageBoxResult.No)
                            {
                                e.CancelValue = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the Clients code lookup. With no current declaration the parameters are left
        /// untouched. Otherwise the lookup is scoped to the declaration's dossier and exercice.
        /// </summary>
        private void LookupCodeTVAModuleClient_Initialize(Object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DossierId = CurrentItem.DossierId;
                e.Params.ExerciceId = CurrentItem.ExerciceId;

                e.Params.AutoriseSaisieInexistant = false;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseCreationAutomatique = true;
                // This single setting distinguishes the Clients lookup from the Fournisseurs one,
                // which uses Achats.
                e.Params.TypeCodeTVA = TypeCodeTVA.Ventes;
            }
        }

        private void LookupCodeTVAModuleFournisseur_Initialize(Object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DossierId = CurrentItem.DossierId;
                e.Params.ExerciceId = CurrentItem.ExerciceId;

                e.Params.AutoriseSaisieInexistant = false;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseCreationAutomatique = true;
                e.Params.TypeCodeTVA = TypeCodeTVA.Achats;
            }
        }

        /// <summary>
        /// Same scoping as the other two code lookups, but TypeCodeTVA is not assigned, so the
        /// parameter keeps whatever value the lookup params start with.
        /// </summary>
        private void LookupCodeTVAModuleAutre_Initialize(Object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DossierId = CurrentItem.DossierId;
                e.Params.ExerciceId = CurrentItem.ExerciceId;

                e.Params.AutoriseSaisieInexistant = false;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseCreationAutomatique = true;
            }
        }

        /// <summary>
        /// Prepares any of the three rate lookups. DateDebut and DateFin are both the declaration
        /// date, so only rates at that single date are in range. TVAId comes from the filter's code
        /// id for the same class.
        /// </summary>
        private void LookupTauxTVAModule_Initialize(Object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DossierId = CurrentItem.DossierId;
                e.Params.DateDebut = CurrentItem.DateDeclaration;
                e.Params.DateFin = CurrentItem.DateDeclaration;

                // Each branch returns as soon as its property matches and its id is set. Example:
                // for TvaTauxFournisseurs with TvaIdFournisseurs null, the Clients and Autres
                // checks do not match the name, so control reaches the Guid.Empty fallback.
                if (String.Equals(e.SourceProperty.Name, FiltreConsultationTVAEncaisUIView.TvaTauxClientsProperty.Name, StringComparison.Ordinal)) {
                    if (Filtres.TvaIdClients.HasValue) {
                        e.Params.TVAId = Filtres.TvaIdClients.Value;
                        return;
                    }
                }
                if (String.Equals(e.SourceProperty.Name, FiltreConsultationTVAEncaisUIView.TvaTauxFournisseursProperty.Name, StringComparison.Ordinal)) {
                    if (Filtres.TvaIdFournisseurs.HasValue) {
                        e.Params.TVAId = Filtres.TvaIdFournisseurs.Value;
                        return;
                    }
                }
                if (String.Equals(e.SourceProperty.Name, FiltreConsultationTVAEncaisUIView.TvaTauxAutresProperty.Name, StringComparison.Ordinal)) {
                    if (Filtres.TvaIdAutres.HasValue) {
                        e.Params.TVAId = Filtres.TvaIdAutres.Value;
                        return;
                    }
                }
                // Reached when the source property's code id has no value, or when the property is
                // none of the three rate properties.
                e.Params.TVAId = Guid.Empty;
            }
        }

        /// <summary>
        /// Merges the rule result into e.BusinessResult so that any problem it reports joins the
        /// validation outcome of the filter instance.
        /// </summary>
        private void FiltreConsultationTVAEncaisUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreConsultationTVAEncaisUI, ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView> e)
        {
            FiltreConsultationTVAEncaisUIView filtre = this.Filtres;
            ListView<LigneCompteNonAffecteView> ligneCptNaView = this.CurrentItem.ListeCompteNonAffecte;

            BusinessResult resultat = ConsultationTVAEncaisUIRules.VerifierFiltreCptsNonAffectesUIRules(filtre, ligneCptNaView);

            e.BusinessResult.Merge(resultat);
        }

        private void TvaIdClientsProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationTVAEncaisUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView, Guid?> e)
        {
            // Keeps the displayed rate in step with the selected code. ObtientTauxTvaDepuisId
            // yields null when the id is cleared or the rate load fails, which blanks the rate.
            e.EntityView.TvaTauxClients = ObtientTauxTvaDepuisId(e.EntityView.TvaIdClients);
        }

        private void TvaIdFournisseursProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationTVAEncaisUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView, Guid?> e)
        {
            // Same refresh for the Fournisseurs code and rate pair.
            e.EntityView.TvaTauxFournisseurs = ObtientTauxTvaDepuisId(e.EntityView.TvaIdFournisseurs);
        }

        private void TvaIdAutresProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationTVAEncaisUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement.FiltreConsultationTVAEncaisUIView, Guid?> e)
        {
            // Same refresh for the Autres code and rate pair.
            e.EntityView.TvaTauxAutres = ObtientTauxTvaDepuisId(e.EntityView.TvaIdAutres);
        }

        /// <summary>
        /// Loads all unassigned accounts page by page. It acts only while the entity list is null,
        /// so an already loaded list is never re-fetched here.
        /// </summary>
        private void ListeCompteNonAffecteProperty_LoadingValueOnVisible(Object sender, LoadingOnVisibleEventArgs<Views.DeclarationTVAUIView> e)
        {
            if (this.CurrentEntity.ListeCompteNonAffecte == null)
            {
                // recharger la liste de comptes non affectes
                Guid? startKey = null;
                List<LigneCompteNonAffecte> comptesNonAffectes = new List<LigneCompteNonAffecte>();
                // Each successful page is appended and its NextKey becomes the next startKey.
                // Example: keys null, then k1, then k2, then a page whose NextKey is null makes
                // three calls and concatenates all their rows.
                while (true)
                {
                    PaginatedBusinessResult<Guid?, List<LigneCompteNonAffecte>> result = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeCompteNonAffecteParPage(startKey, this.CurrentItem.DossierId, this.CurrentItem.Id);
                    if (result.IsSuccess)
                    {
                        comptesNonAffectes.AddRange(result.Value);
                        startKey = result.NextKey;
                    }
                    // The loop ends on the first failure or the last page. On failure
                    // CheckBusinessResult reports the error, the rows gathered so far are dropped,
                    // and the entity list stays null so the next visibility retries.
                    if (!result.IsSuccess || !result.NextKey.HasValue)
                    {
                        if (CheckBusinessResult(result))
                        {
                            // Assigning the entity list is what gives
                            // CurrentItem.ListeCompteNonAffecte its rows. Grouping and sorting are
                            // added right after, and only once, because this block is guarded by
                            // the null check above.
                            CurrentEntity.ListeCompteNonAffecte = comptesNonAffectes;

                            CurrentItem.ListeCompteNonAffecte.GroupDescriptions.Add(new PropertyGroupDescription(LigneCompteNonAffecteView.CompteTypeProperty.Name));
                            // Rows are grouped by CompteType, then ordered by type and account
                            // number within the view, and the first row is made current so the
                            // detail command has a target.
                            CurrentItem.ListeCompteNonAffecte.SortDescriptions.Add(new SortDescription(LigneCompteNonAffecteView.CompteTypeProperty.Name, ListSortDirection.Ascending));
                            CurrentItem.ListeCompteNonAffecte.SortDescriptions.Add(new SortDescription(LigneCompteNonAffecteView.CompteProperty.Name, ListSortDirection.Ascending));
                            CurrentItem.ListeCompteNonAffecte.MoveCurrentToFirst();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the display fields of each unassigned-account row: the account number and label,
        /// its class, and its TVA code. A SetValues trigger returns early because those fields are
        /// then already present.
        /// </summary>
        private void LigneCompteNonAffecteViewInstance_Initialized(Object sender, EntityInstancePropertyInitializedEventArgs<LigneCompteNonAffecte, LigneCompteNonAffecteView> e)
        {
            // On ne pas refaire le chargement des comptes et des sens saisie de compte si l'imformation existe déjà
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // When the account cannot be loaded, Compte, CompteLibelle and CompteType are all left
            // as they were. A row without CompteType is never picked up by
            // SelectionnerComptesNonAffectesCommand or AffecterCodeTauxTvaACptNonAffectes.
            BusinessResult<Compte> resultatRechercheCompte = CompteDataProvider.ChargerCompteParId(CurrentEntity.DossierId, CurrentEntity.ExerciceId, e.EntityView.CompteId);
            if (CheckBusinessResult(resultatRechercheCompte) && resultatRechercheCompte.Value != null)
            {
                e.EntityView.Compte = resultatRechercheCompte.Value.CompteInfosBase.Compte;
                e.EntityView.CompteLibelle = resultatRechercheCompte.Value.CompteInfosExercice.Libelle;

                // The Clients interval is tested first, so an account lying in both the Clients
                // and Fournisseurs intervals is classed Client.
                BusinessResult<IntervalleCompte> resultatIntervClient = InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(CurrentEntity.DossierId, IntervalleRules.CodeInterv_16_ComptesClients);
                if (CheckBusinessResult(resultatIntervClient) && resultatIntervClient.Value.ListeIntervalle != null)
                {
                    if (IntervalleRules.EstDansIntervalle(e.EntityView.Compte, resultatIntervClient.Value))
                    {
                        e.EntityView.CompteType = TypeCompteNonAffecte.Client;
                    }
                    else
                    {
                        // The Fournisseurs interval is loaded only for accounts outside the
                        // Clients interval.
                        BusinessResult<IntervalleCompte> resultatIntervFournisseur = InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(CurrentEntity.DossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                        if (CheckBusinessResult(resultatIntervFournisseur) && resultatIntervFournisseur.Value.ListeIntervalle != null)
                        {
                            if (IntervalleRules.EstDansIntervalle(e.EntityView.Compte, resultatIntervFournisseur.Value))
                            {
                                e.EntityView.CompteType = TypeCompteNonAffecte.Fournisseur;
                            }
                            else
                            {
                                e.EntityView.CompteType = TypeCompteNonAffecte.Autre;
                            }
                        }
                        else
                        {
                            // If the Fournisseurs interval cannot be loaded or has no list, the
                            // account falls back to Autre.
                            e.EntityView.CompteType = TypeCompteNonAffecte.Autre;
                        }
                    }
                }
                else
                {
                    // If the Clients interval cannot be loaded or has no list, the account is
                    // classed Autre without the Fournisseurs interval being tried.
                    e.EntityView.CompteType = TypeCompteNonAffecte.Autre;
                }
            }
            // CodeTVA is cleared when the row has no TVA id. When the id is set but the code
            // cannot be loaded, CodeTVA is left unchanged.
            if (e.EntityView.TVAId.HasValue)
            {
                BusinessResult<TVA> resultatRechercheTVA = TVADataProvider.ChargerTVA(CurrentEntity.DossierId, e.EntityView.TVAId.Value);
                if (CheckBusinessResult(resultatRechercheTVA) && resultatRechercheTVA.Value != null)
                {
                    e.EntityView.CodeTVA = resultatRechercheTVA.Value.Code;
                }
            }
            else
            {
                e.EntityView.CodeTVA = null;
            }
        }

        /// <summary>
        /// Attaches the full Compte entity to each tiers detail row, scoped to the current
        /// declaration's dossier and exercice. Like the unassigned-row handler, it skips SetValues
        /// triggers.
        /// </summary>
        private void DeclarationTVATiersUIViewInstance_Initialized(Object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVATiersUI, Views.DeclarationTVATiersUIView> e)
        {
            // On ne pas refaire le chargement des comptes et des sens saisie de compte si l'imformation existe déjà
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // The Compte value is assigned right after the result check, whatever the outcome of
            // that check.
            BusinessResult<Compte> resultatRechercheCompte = CompteDataProvider.ChargerCompteParId(CurrentItem.DossierId, CurrentItem.ExerciceId, e.EntityView.CompteId);
            CheckBusinessResult(resultatRechercheCompte);

            e.EntityView.Compte = resultatRechercheCompte.Value;

        }

        /// <summary>
        /// Loads a synthesis's tiers detail the first time that synthesis becomes current. It
        /// caches the list on the entity, so returning to the same synthesis skips the service
        /// call.
        /// </summary>
        private void ListeSyntheseProperty_CurrentItemChange(Object sender, CurrentItemChangeEventArgs<Views.DeclarationTVASyntheseUIView> e)
        {
            // On ne pas refaire le chargement des comptes et des sens saisie de compte si l'imformation existe déjà
            if (e.NewCurrentItem != null)
            {
                if (e.NewCurrentItem.ListeTiers == null)
                {
                    // The wait status is paired with DisableWaitStatus in finally, so it is
                    // cleared even if the load or transformation throws.
                    Wait.EnableWaitStatus();
                    try
                    {
                        // recharger le détail en fonction de la synthèse avec pagination par compte
                        BusinessResult<List<DeclarationTVATiers>> result = DeclarationTVATiersDataProvider.ChargerListeDeclarationTVATiersRegroupeParPage(CurrentItem.DossierId, CurrentItem.Id, e.NewCurrentItem.DeclTVACodeId, e.NewCurrentItem.Id);
                        if (CheckBusinessResult(result) && result.Value != null)
                        {
                            // The data-provider rows are converted to UI entities before being
                            // stored. Sorting and totals are then set on the new list, and Refresh
                            // lets bindings see it.
                            e.NewCurrentItem.Entity.ListeTiers = DeclarationTVAUITransformation.ListeDeclTVATiersVersListeDeclTVATiersUI(result.Value);

                            InitialiserTrisDetail();
                            InitialiserDataTotalDetail();
                            e.NewCurrentItem.Refresh();
                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
                // Runs both after a fresh load and for a cached list. If the load failed,
                // ListeTiers is still null, this is skipped, and the next selection retries the
                // load.
                if (e.NewCurrentItem.ListeTiers != null)
                {
                    e.NewCurrentItem.ListeTiers.MoveCurrentToFirst();
                }
            }
            // Both detail commands depend on the current synthesis and its tiers. Neither declares
            // a dependency on them, so they are refreshed explicitly here.
            AfficherDetailPremierCptTiersCommand.Refresh();
            AfficherDetailCptTiersCommand.Refresh();
        }

        private void ListeSyntheseProperty_PreviewFilter(Object sender, PreviewFilterEventArgs<Views.DeclarationTVASyntheseUIView> e)
        {
            // Je ne dois pas voir les TVAs à l'engagement dans cette vue
            e.Accept = e.EntityView.EstTVASurEncaissement.HasValue && e.EntityView.EstTVASurEncaissement.Value;
        }
        #endregion

        #region Commands

        #region RecalculerTVAEncaisCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        public ViewCommand RecalculerTVAEncaisCommand
        {
            get
            {
                return GetValue(RecalculerTVAEncaisCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> RecalculerTVAEncaisCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "RecalculerTVAEncaisCommand",
                RecalculerTVAEncaisCommandProperty_Execute,
                RecalculerTVAEncaisCommandProperty_CanExecute,
                new ExtendedKeyGesture(Key.F5)
            );

        /// <summary>
        /// Evènement des peut exécuter des commandes liées à la propriété {0}.
        /// </summary>
        private static void RecalculerTVAEncaisCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Enabled from the module's EstPossibleReCalculerTVAEncais flag. The same flag also
            // gates AppliquerFiltreComptesNonAffectesCommand.
            e.CanExecute = e.EntityView.EstPossibleReCalculerTVAEncais;
        }

        private static void RecalculerTVAEncaisCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Only an OK answer runs the recalculation, and it is always forced, so
            // RecalculerInterne takes the RecalculerTVAEncaissement path.
            if (DialogBox.Confirm(Cst_ResourcesContext + Cst_LancerRecalculQuestion) == MessageBoxResult.OK)
            {
                e.EntityView.Recalculer(true);
            }
        }

        #endregion

        #region AfficherDetailCptTiersCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        [DependOn("OngletSelectionne")]
        [DependOn("CurrentItem.ListeCompteNonAffecte.CurrentPosition")]
        public ViewCommand AfficherDetailCptTiersCommand
        {
            get
            {
                return GetValue(AfficherDetailCptTiersCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> AfficherDetailCptTiersCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "AfficherDetailCptTiersCommand",
                AfficherDetailCptTiersCommandProperty_Execute,
                AfficherDetailCptTiersCommandProperty_CanExecute
            );

        /// <summary>
        /// Evènement des peut exécuter des commandes liées à la propriété {0}.
        /// </summary>
        private static void AfficherDetailCptTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Enablement depends on the selected tab. On the synthesis tab it needs a current
            // synthesis whose tiers list is loaded and has a current row. On the unassigned tab it
            // needs a current unassigned row. Any other tab disables the command.
            ConsultationTVAEncaisModule entity = e.EntityView;
            switch (entity.OngletSelectionne)
            {
                case OngletSelectionne.OngletSynthese:
                    e.CanExecute = entity.CurrentItem != null && entity.CurrentItem.ListeSynthese.CurrentItem != null
                                    && entity.CurrentItem.ListeSynthese.CurrentItem.ListeTiers != null && entity.CurrentItem.ListeSynthese.CurrentItem.ListeTiers.CurrentItem != null;
                    break;
                case OngletSelectionne.OngletCptsNonAffectes:
                    e.CanExecute = entity.CurrentItem != null && entity.CurrentItem.ListeCompteNonAffecte != null && entity.CurrentItem.ListeCompteNonAffecte.CurrentItem != null;
                    break;
                default:
                    e.CanExecute = false;
                    break;
            }
        }

        /// <summary>
        /// Picks the account from whichever list the selected tab shows and opens its detail. It
        /// dereferences the same chain that CanExecute checks, so that check is what keeps these
        /// accesses non-null.
        /// </summary>
        private static void AfficherDetailCptTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                DeclarationTVAUIView curItem = e.EntityView.CurrentItem;
                // The switch has no default, so any other tab does nothing apart from toggling the
                // wait status.
                switch (e.EntityView.OngletSelectionne)
                {
                    case OngletSelectionne.OngletSynthese:
                        AfficherDetailCptTiers(curItem, curItem.ListeSynthese.CurrentItem.ListeTiers.CurrentItem.CompteId);
                        break;
                    case OngletSelectionne.OngletCptsNonAffectes:
                        AfficherDetailCptTiers(curItem, curItem.ListeCompteNonAffecte.CurrentItem.CompteId);
                        break;
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion

        #region AfficherDetailPremierCptTiersCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        public ViewCommand AfficherDetailPremierCptTiersCommand
        {
            get
            {
                return GetValue(AfficherDetailPremierCptTiersCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> AfficherDetailPremierCptTiersCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "AfficherDetailPremierCptTiersCommand",
                AfficherDetailPremierCptTiersCommandProperty_Execute,
                AfficherDetailPremierCptTiersCommandProperty_CanExecute
            );

        /// <summary>
        /// Evènement des peut exécuter des commandes liées à la propriété {0}.
        /// </summary>
        private static void AfficherDetailPremierCptTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Enabled when at least one synthesis has a non-empty tiers list. Tiers are loaded
            // lazily, so syntheses that have never been current count as empty here.
            e.CanExecute = e.EntityView.CurrentItem != null
                            && e.EntityView.CurrentItem.ListeSynthese != null
                            && e.EntityView.CurrentItem.ListeSynthese.Any(synth => !EnumerableHelper.IsNullOrEmpty<DeclarationTVATiersUIView>(synth.ListeTiers));
        }

        private static void AfficherDetailPremierCptTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                // Passes no account id, unlike AfficherDetailCptTiersCommand, which always passes
                // the current row's CompteId.
                AfficherDetailCptTiers(e.EntityView.CurrentItem, null);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion

        #region AppliquerFiltreComptesNonAffectesCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        [DependOn("CurrentItem.ListeCompteNonAffecte[AnyItems].IsSelected")]
        public ViewCommand AppliquerFiltreComptesNonAffectesCommand
        {
            get
            {
                return GetValue(AppliquerFiltreComptesNonAffectesCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> AppliquerFiltreComptesNonAffectesCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "AppliquerFiltreComptesNonAffectesCommand",
                AppliquerFiltreComptesNonAffectesCommandProperty_Execute,
                AppliquerFiltreComptesNonAffectesCommandProperty_CanExecute,
                new ExtendedKeyGesture(Key.Return)
            );

        /// <summary>
        /// Evènement des peut exécuter des commandes liées à la propriété {0}.
        /// </summary>
        private static void AppliquerFiltreComptesNonAffectesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Requires both the recalculation flag and at least one selected unassigned row. The
            // DependOn attribute on the property re-evaluates this whenever any row's IsSelected
            // changes.
            e.CanExecute = e.EntityView.EstPossibleReCalculerTVAEncais;
            e.CanExecute &= e.EntityView != null
                            && e.EntityView.CurrentItem != null
                            && e.EntityView.CurrentItem.ListeCompteNonAffecte != null
                            && e.EntityView.CurrentItem.ListeCompteNonAffecte.Any(i => i.IsSelected);
        }

        private static void AppliquerFiltreComptesNonAffectesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                ConsultationTVAEncaisModule module = e.EntityView;
                // Filter edits are ended before the code ids and rates are read below.
                module.Filtres.EndEdit();
                BusinessResult br = new BusinessResult();
                // Classes are processed in the order Client, Fournisseur, Autre. Each later call
                // runs only while br is still successful, so the first failure stops the remaining
                // assignments.
                bool atLeastOneAccountUpdated = module.AffecterCodeTauxTvaACptNonAffectes(br, TypeCompteNonAffecte.Client, module.Filtres.TvaIdClients, module.Filtres.TvaTauxClients);
                if (br.IsSuccess)
                {
                    atLeastOneAccountUpdated |= module.AffecterCodeTauxTvaACptNonAffectes(br, TypeCompteNonAffecte.Fournisseur, module.Filtres.TvaIdFournisseurs, module.Filtres.TvaTauxFournisseurs);
                }
                if (br.IsSuccess)
                {
                    atLeastOneAccountUpdated |= module.AffecterCodeTauxTvaACptNonAffectes(br, TypeCompteNonAffecte.Autre, module.Filtres.TvaIdAutres, module.Filtres.TvaTauxAutres);
                }
                // Recalculation runs only when br is successful and at least one call was made.
                // Example: a Client call that succeeded plus two calls with nothing selected gives
                // true, so Recalculer(true) runs. A failed call still returns true, but the failed
                // check prevents the recalculation.
                if (module.CheckBusinessResult(br) & atLeastOneAccountUpdated)
                {
                    module.Recalculer(true);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }
        #endregion

        #region SelectionnerComptesNonAffectesCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        public ViewCommand SelectionnerComptesNonAffectesCommand
        {
            get
            {
                return GetValue(SelectionnerComptesNonAffectesCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> SelectionnerComptesNonAffectesCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "SelectionnerComptesNonAffectesCommand",
                SelectionnerComptesNonAffectesCommandProperty_Execute,
                SelectionnerComptesNonAffectesCommandProperty_CanExecute,
                new ExtendedKeyGesture(Key.Return)
            );

        /// <summary>
        /// Evènement des peut exécuter des commandes liées à la propriété {0}.
        /// </summary>
        private static void SelectionnerComptesNonAffectesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEncaisModule> e)
        {
            // Always enabled. Invalid parameters are filtered in Execute instead.
            e.CanExecute = true;
        }

        private static void SelectionnerComptesNonAffectesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            // The command parameter must be a TypeCompteNonAffecte value. Anything else, including
            // null, is ignored.
            if (!(e.Parameter is TypeCompteNonAffecte))
            {
                return;
            }
            TypeCompteNonAffecte selection = (TypeCompteNonAffecte)e.Parameter;
            // Only sets IsSelected to true, so existing selections of other classes are kept and
            // repeated calls add to the selection. Rows whose CompteType is null are never
            // selected.
            e.EntityView.CurrentItem.ListeCompteNonAffecte.Where(item => item.CompteType.HasValue
                                                                            && item.CompteType.Value == selection).ForEach(item => item.IsSelected = true);
        }
        #endregion

        #region ImprimerDetailNonEncaisseCommand

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        public ViewCommand ImprimerDetailNonEncaisseCommand
        {
            get
            {
                return GetValue(ImprimerDetailNonEncaisseCommandProperty);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule> ImprimerDetailNonEncaisseCommandProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewCommandProperty<ConsultationTVAEncaisModule>(
                "ImprimerDetailNonEncaisseCommand",
                ImprimerDetailNonEncaisseCommandProperty_Execute
            );

        /// <summary>
        /// Declared without a CanExecute handler. It opens the report dialog only when the
        /// parameter is an ExtendedDataGrid and silently ignores anything else.
        /// </summary>
        private static void ImprimerDetailNonEncaisseCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEncaisModule> e)
        {
            ExtendedDataGrid grid = e.Parameter as ExtendedDataGrid;
            if (grid != null)
            {
                ExtendedDataGridReportHelper.ShowDialog(grid);
            }
        }

        #endregion

        #endregion

        #region Properties

        #region OngletSelectionne

        /// <summary>
        /// Propriété de valeur.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement.OngletSelectionne OngletSelectionne
        {
            get
            {
                return GetValue(OngletSelectionneProperty);
            }
            set
            {
                // The selected tab drives AfficherDetailCptTiersCommand and
                // CptsAvecLignesNonAffecteesFontWeight, both of which declare a dependency on it.
                SetValue(OngletSelectionneProperty, value);
            }
        }

        /// <summary>
        /// Description de la propriété de valeur.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewValueProperty<ConsultationTVAEncaisModule, OngletSelectionne> OngletSelectionneProperty =
            new ViewBase<ItemOfEntity<DeclarationTVAUI>>.ViewValueProperty<ConsultationTVAEncaisModule, OngletSelectionne>(
                "OngletSelectionne");
        #endregion

        #region CptsAvecLignesNonAffecteesFontWeight

        /// <summary>
        /// Propriété calculée de mise en gras.
        /// </summary>
        [DependOn("OngletSelectionne")]
        public FontWeight CptsAvecLignesNonAffecteesFontWeight
        {
            get
            {
                // Bold only while the unassigned-accounts tab is selected. Every other tab gives
                // Normal.
                if (this.OngletSelectionne == OngletSelectionne.OngletCptsNonAffectes)
                {
                    return FontWeights.Bold;
                }
                else
                {
                    return FontWeights.Normal;
                }
            }
        }

        /// <summary>
        /// Propriété calculée de visibilité.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        [DependOn("CurrentItem.EstControleEncaisOk")]
        public RightType CptsAvecLignesNonAffecteesVisibility
        {
            get
            {
                // Returns Update only when a current declaration has EstControleEncaisOk
                // explicitly false. A missing declaration, a null flag or true all give None.
                if (CurrentItem != null)
                {
                    if (CurrentItem.EstControleEncaisOk.HasValue)
                    {
                        if (!CurrentItem.EstControleEncaisOk.Value)
                        {
                            return RightType.Update;
                        }
                    }
                }
                return RightType.None;
            }
        }

        /// <summary>
        /// Propriété calculée de visibilité inversée.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        [DependOn("CurrentItem.EstControleEncaisOk")]
        public RightType CptsAvecLignesNonAffecteesVisibilityInv
        {
            get
            {
                // The mirror of CptsAvecLignesNonAffecteesVisibility: None only when
                // EstControleEncaisOk is explicitly false, Update otherwise. For every state,
                // exactly one of the two properties is Update.
                if (CurrentItem != null && CurrentItem.EstControleEncaisOk.HasValue)
                {
                    if (!CurrentItem.EstControleEncaisOk.Value)
                    {
                        return RightType.None;
                    }
                }
                return RightType.Update;
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Resolves a code to its id. A null or empty code returns null without a service call, as
        /// does a failed or empty load. The first argument passed is
        /// EntreeComptaUIContext.DefaultContext.IdEntreprise rather than the declaration's
        /// DossierId.
        /// </summary>
        private Guid? ObtenirIdTvaDepuiCode(String codeTva)
        {
            if (!EnumerableHelper.IsNullOrEmpty<Char>(codeTva))
            {
                BusinessResult<TVA> result = TVADataProvider.ChargerTVA(EntreeComptaUIContext.DefaultContext.IdEntreprise, codeTva);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    return result.Value.Id;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends the selected rows of one class to the calculation service. It returns true
        /// whenever a call was made, whatever that call's outcome, which is merged into br. It
        /// returns false when tvaId is null or no row of that class is selected.
        /// </summary>
        private bool AffecterCodeTauxTvaACptNonAffectes(BusinessResult br, TypeCompteNonAffecte typeCompte, Guid? tvaId, Decimal? tvaTaux)
        {
            if (tvaId.HasValue)
            {
                // Mise à jour des comptes non affectés uniquement pour le type de compte demandé
                List<Guid> comptesALister = CurrentItem.ListeCompteNonAffecte.Where(i => i.CompteType == typeCompte && i.IsSelected).Select(i => i.CompteId).ToList();

                if (comptesALister.Count > 0)
                {
                    // A null rate is sent as 0. Example: class Fournisseur with an id set, a null
                    // rate and two selected Fournisseur rows sends a list of two CompteIds with
                    // rate 0 and returns true.
                    br.Merge(ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.AffecterTvaSurComptesNonAffectes(CurrentItem.DossierId, CurrentItem.Id, comptesALister, tvaId.Value, (!tvaTaux.HasValue ? 0 : tvaTaux.Value)));
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Memebers
        /// <summary>
        /// Fonction interne de calcul et de retour de calcul du calcul de TVA.
        /// </summary>
        /// <param name="forcerReCalcul">Force le recalcul.</param>
        /// <returns>résultat de soumission.</returns>
        protected override BusinessResult<bool> RecalculerInterne(bool forcerReCalcul)
        {
            // A non-forced call only calculates the declaration through
            // CalculerDeclarationTVASiOuverte. A forced call runs RecalculerTVAEncaissement with
            // null as its last argument. Both paths pass the dossier's TailleNumeroCompte and the
            // installed licence's country.
            if (!forcerReCalcul)
            {
                return CalculDeclTvaServiceManager.CalculerDeclarationTVASiOuverte(CurrentItem.DossierId, CurrentItem.Id, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country);
            }
            return CalculDeclTvaServiceManager.RecalculerTVAEncaissement(CurrentItem.DossierId, CurrentItem.Id, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country, null);
        }

        /// <summary>
        /// Looks up the single rate of a code at the declaration date. It returns null when the id
        /// is null or the load fails. A successful load may itself return a null value.
        /// </summary>
        private decimal? ObtientTauxTvaDepuisId(Guid? tvaId)
        {
            if (tvaId.HasValue)
            {
                BusinessResult<decimal?> result = TVADataProvider.DonneTauxUniquePourCodeTVAADate(CurrentItem.DossierId, tvaId.Value, CurrentEntity.DateDeclaration);
                if (CheckBusinessResult(result))
                {
                    return result.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Initialisation des tri sur le Detail.
        /// </summary>
        protected virtual void InitialiserTrisDetail()
        {
            // Initialisation du tri pour affichage correct dans les vues à appelées
            CurrentItem.ListeSynthese.CurrentItem.ListeTiers.SortDescriptions.Add(new SortDescription("NumeroCompte", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Initialisation des DateTotal du Detail.
        /// </summary>
        private void InitialiserDataTotalDetail()
        {
            // Adds the six non-encaissement sums to the current synthesis's tiers list. The
            // IsInitialized guard stops repeated loads from adding the same sums twice, and each
            // synthesis's own list is initialised separately.
            ListView<DeclarationTVATiersUIView> listeTvaTiersUI = CurrentItem.ListeSynthese.CurrentItem.ListeTiers;
            if (!listeTvaTiersUI.DataTotal.IsInitialized)
            {
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantHTCreditNonEncaisProperty.Name);
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantHTDebitNonEncaisProperty.Name);
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantTVACreditNonEncaisProperty.Name);
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantTVADebitNonEncaisProperty.Name);
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantTTCCreditNonEncaisPropertyName);
                listeTvaTiersUI.DataTotal.AddSum(DeclarationTVATiersUIView.MontantTTCDebitNonEncaisPropertyName);
                listeTvaTiersUI.InitTotals();
            }
        }

        /// <summary>Niveau du contenu de la déclaration de TVA</summary>
        /// <value>Niveau du contenu de la déclaration de TVA</value>
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
        {
            get
            {
                // Fixed to PourConsultationEncaiss for this module, whatever the declaration.
                return NiveauContenuDeclarationTVA.PourConsultationEncaiss;
            }
        }

        /// <summary>
        /// Initialisation des DateTotal de la Synthese.
        /// </summary>
        protected override void InitialiserDataTotal()
        {
            // Sets the four debit and credit sums on the synthesis list once. InitTree builds the
            // total tree on OrdreTypeCodeTVA, and the IsInitialized guard prevents duplicate sums
            // on later calls.
            ListView<DeclarationTVASyntheseUIView> listView = CurrentItem.ListeSynthese;
            if (!listView.DataTotal.IsInitialized)
            {
                listView.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantHTDebitNonEncaisProperty.Name);
                listView.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantHTCreditNonEncaisProperty.Name);
                listView.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVADebitNonEncaisProperty.Name);
                listView.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVACreditNonEncaisProperty.Name);

                listView.DataTotal.InitTree("OrdreTypeCodeTVA");

                // Initialisation des totaux pour le ListView
                listView.InitTotals();
            }
        }

        /// <summary>
        /// Méthode de création de l'entité de filtre.
        /// </summary>
        /// <returns>L'entité créée.</returns>
        protected override FiltreConsultationTVAEncaisUI CreerFiltreEntity()
        {
            // Builds the filter from the enterprise's TVA preferences. If they cannot be loaded,
            // the filter is returned with every id and rate unset.
            FiltreConsultationTVAEncaisUI entity = new FiltreConsultationTVAEncaisUI();
            BusinessResult<CO_PrefTVA> resultat = TVAPrefDataProvider.ChargerSynthese(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            if (CheckBusinessResult(resultat))
            {
                // Ids are resolved from the preference codes, but the rates are copied straight
                // from the preferences and are not recomputed through ObtientTauxTvaDepuisId for
                // the declaration date.
                entity.TvaIdClients = ObtenirIdTvaDepuiCode(resultat.Value.CodeTVADefautClient);
                entity.TvaTauxClients = resultat.Value.TxTVADefautClient;
                entity.TvaIdFournisseurs = ObtenirIdTvaDepuiCode(resultat.Value.CodeTVADefautFournisseur);
                entity.TvaTauxFournisseurs = resultat.Value.TxTVADefautFournisseur;
                entity.TvaIdAutres = ObtenirIdTvaDepuiCode(resultat.Value.CodeTVADefautAutre);
                entity.TvaTauxAutres = resultat.Value.TxTVADefautAutre;
            }
            return entity;
        }

        /// <summary>
        /// Fournisseur de données du détail par tiers.
        /// </summary>
        public DeclarationTVATiersDataProvider DeclarationTVATiersDataProvider
        {
            get
            {
                // Resolved through InstanceFor on every access rather than cached in a field.
                return InstanceFor<DeclarationTVATiersDataProvider>(DeclarationTVATiersDataProvider.Description);
            }
        }

        /// <summary>
        /// Recalcul sur réception d'une notification.
        /// </summary>
        protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
        {
            // A received notification triggers a non-forced recalculation, which goes through
            // CalculerDeclarationTVASiOuverte.
            Recalculer(false);
        }
        #endregion
    }
}
