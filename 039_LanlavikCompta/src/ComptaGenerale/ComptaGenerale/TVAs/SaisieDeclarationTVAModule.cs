/*
 * Drives the screen that lists the current company's VAT declarations (DeclarationTVA), edits the
 * selected one and its acomptes, and opens the VAT process trees. Loading goes through
 * Manager_LoadExecuted: ChargerPeriodiciteEntreprise copies the company's periodicity and
 * exigibility settings into private fields, then ChargerListeDeclaration reloads the list and
 * calls ChargerDeclarationTVA for the selected row. While a list load runs, the
 * estChargementListeEnCours flag stops the current-item handler from reloading and limits
 * ChargerDeclarationTVA to fetching acomptes. Property-change handlers on the declaration view
 * check dates against the business rules, recompute dependent values and queue notification
 * messages, which Manager_SaveExecuted sends after writing added, modified and deleted
 * declarations through the declaration service. Adding or deleting an acompte does not use the
 * list's own behaviour: it goes through dialogs, service calls and a reload of the current
 * declaration.
 */
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Menus;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module de saisie de déclaration TVA
    /// </summary>
    public class SaisieDeclarationTVAModule : UIListModule<DeclarationTVA, DeclarationTVAView>,
        INotificationModule
    {
        #region Constructeur & Finaliseur

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static SaisieDeclarationTVAModule()
        {
            // These handlers are static and attached once for the type, so they reach the module
            // through e.EntityView or e.NewItem.Module rather than through this. Changing the
            // filter flag re-runs the list filter and may move the selection.
            EstListeDeclarationFiltreeProperty.Changed += EstListeDeclarationFiltreeProperty_Changed;
            // The filter decides which declarations appear in the list. AddItem saves straight
            // after a row is added, and the two delete hooks check whether each selected
            // declaration may be removed and build the confirmation text.
            CurrentItemsProperty.PreviewFilter += CurrentItemsProperty_PreviewFilter;
            CurrentItemsProperty.AddItem += CurrentItemsProperty_AddItem;
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            // Switching the amount details on reloads the whole list, because amounts are only
            // requested from the provider when EstDetailMontantsVisible is true.
            EstDetailMontantsVisibleProperty.Changed += EstDetailMontantsVisibleProperty_Changed;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieDeclarationTVAModule()
            : base(
                UIListModuleOptions.ItemSaveMode,
                UIListModuleOptions.ItemSaveConfirm,
                UIModuleBaseOptions.NotNotifyEditing)
        {
            // Empties the cache of the company data provider when the module instance is built, so
            // company data is fetched again for this screen.
            this.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ViderCache();

            // Load reads the company settings and then the list. PreviewCommandExecuted can veto
            // the append command, and SaveExecuted writes every pending change through the
            // services.
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            this.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            
            // Instance-level events of the declaration view: default values for a new declaration,
            // validation of the whole entity, and recovery of the previous declaration's mode and
            // state when a view is initialised.
            DeclarationTVAView.DeclarationTVAViewInstance.SetDefaultValues += this.DeclarationTVAViewInstance_SetDefaultValues;
            DeclarationTVAView.DeclarationTVAViewInstance.Validating += this.DeclarationTVAViewInstance_Validating;
            DeclarationTVAView.DeclarationTVAViewInstance.Initialized += this.DeclarationTVAViewInstance_Initialized;

            // Changing validates a new declaration date before it is accepted and may ask the user
            // to confirm it. Changed then recomputes the reference date and checks that the
            // selected form still fits.
            DeclarationTVAView.DateDeclarationProperty.Changing += this.DateDeclarationProperty_Changing;
            DeclarationTVAView.DateDeclarationProperty.Changed += this.DateDeclarationProperty_Changed;
            // Both acompte handlers set e.Handled, so the list never adds or removes an acompte
            // row on its own. The work is done through dialogs, the declaration service and a
            // reload.
            DeclarationTVAView.ListeAcompteProperty.PreviewAddItem += this.ListeAcompteProperty_PreviewAddItem;
            DeclarationTVAView.ListeAcompteProperty.PreviewDeleteItems += this.ListeAcompteProperty_PreviewDeleteItems;

            // Lookup initialisers narrow the form list and the calculation-mode list to the
            // context of the declaration being edited.
            FormulaireTVALookupModule.LookupEvents[DeclarationTVAView.FormulaireTVACodeProperty].Initialize += DeclarationTVAView_LookupFormulaireTVACodeInitialize;
            ModeCalculDeclTVALookupModule.LookupEvents[DeclarationTVAView.ModeCalculProperty].Initialize += DeclarationTVAView_LookupModeCalculInitialize;

            // Each of these changes queues a CaracteristiqueDeclTVA message through
            // AjouterNotificationCaracDeclTVA. Queued messages are only sent when
            // Manager_SaveExecuted calls NotificationManager.EnvoyerMessages.
            DeclarationTVAView.PeriodiciteProperty.Changed += PeriodiciteProperty_Changed;
            DeclarationTVAView.DateDebutRechercheProperty.Changed += DateDebutRechercheProperty_Changed;
            DeclarationTVAView.EstANouveauxExclusProperty.Changed += EstANouveauxExclusProperty_Changed;
            DeclarationTVAView.ModeCalculProperty.Changed += ModeCalculProperty_Changed;
            DeclarationTVAView.EstCalculEncaisManuelProperty.Changed += EstCalculEncaisManuelProperty_Changed;
            DeclarationTVAView.EstCalculAPartirPtageExistantProperty.Changed += EstCalculAPartirPtageExistantProperty_Changed;
            DeclarationTVAView.FormulaireTVACodeProperty.Changed += FormulaireTVACodeProperty_Changed;
            DeclarationTVAView.EstIndependanteDerniereDeclProperty.Changed += EstIndependanteDerniereDeclProperty_Changed;
            DeclarationTVAView.DateRefTvaAvantDeclarationProperty.Changed += DateRefTvaAvantDeclarationProperty_Changed;

            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;

            // On every change of selection the details of the newly selected declaration are
            // reloaded, unless a list load is running or the row is still being added.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
        }

        #endregion

        #region Evénements

        /// <summary>
        /// The dossier type is always passed to the form lookup. Periodicity and declaration date
        /// are passed only when a declaration is selected; with no selection those parameters keep
        /// whatever values the params object already holds.
        /// </summary>
        private void DeclarationTVAView_LookupFormulaireTVACodeInitialize(object sender, InitializeLookupModuleEventArgs<FormulaireTVALookupParams> e)
        {
            e.Params.TypeDossierCode = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier;
            if (this.CurrentItems.CurrentItem != null)
            {
                e.Params.PeriodiciteTVA = this.CurrentItems.CurrentItem.Periodicite;
                e.Params.DateDeclaration = this.CurrentItems.CurrentItem.DateDeclaration;
            }
        }

        /// <summary>
        /// Copies the five values computed by InitialiserParamsLookupModeCalcul into the lookup
        /// parameters, so the lookup and SetDefaultValues filter modes from the same inputs.
        /// </summary>
        private void DeclarationTVAView_LookupModeCalculInitialize(object sender, InitializeLookupModuleEventArgs<ModeCalculDeclTVALookupParams> e)
        {
            DeclarationTVAView declarationView = sender as DeclarationTVAView;
            ModeCalculDeclTVALookupParams parametres = this.InitialiserParamsLookupModeCalcul(declarationView);
            e.Params.DateDeclarationDeclarationPrecedente = parametres.DateDeclarationDeclarationPrecedente;
            e.Params.DateDeclarationDeclarationPrecedentLaPrecedente = parametres.DateDeclarationDeclarationPrecedentLaPrecedente;
            e.Params.DateReferenceTVADeclarationCourante = parametres.DateReferenceTVADeclarationCourante;
            e.Params.ModeCalculDeclarationPrecedente = parametres.ModeCalculDeclarationPrecedente;
            e.Params.PeriodiciteDeclarationCourante = parametres.PeriodiciteDeclarationCourante;
        }

        /// <summary>
        /// Construit les paramètres de la liste des modes de calcul d'une déclaration TVA.
        /// </summary>
        /// <param name="view">Déclaration TVA</param>
        /// <returns>Paramètres de la liste des modes de calcul</returns>
        private ModeCalculDeclTVALookupParams InitialiserParamsLookupModeCalcul(DeclarationTVAView view)
        {
            // Finds the previous declaration and, from it, the one before. For example, with
            // declarations dated 31/01, 28/02 and 31/03 and the current one at 31/03, the previous
            // is 28/02 and the one before is 31/01.
            ModeCalculDeclTVALookupParams parametres = new ModeCalculDeclTVALookupParams();
            DeclarationTVA declarationPrecedente = this.ObtenirDeclarationPrecedente(view.Entity);
            DeclarationTVA declarationAvantPrecedente = null;
            if (declarationPrecedente != null)
            {
                // The second lookup is only attempted when a previous declaration exists, so a
                // missing previous one leaves both earlier dates null.
                declarationAvantPrecedente = this.ObtenirDeclarationPrecedente(declarationPrecedente);
            }

            parametres.PeriodiciteDeclarationCourante = view.Periodicite;
            // Reads .Value, so the view's DateRefTvaAvantDeclaration must already be set.
            // DateDeclarationProperty_Changed computes it whenever a declaration date is entered.
            parametres.DateReferenceTVADeclarationCourante = view.DateRefTvaAvantDeclaration.Value;
            // With no previous declaration, its date and mode are passed as null; otherwise they
            // are taken from the previous entity.
            if (declarationPrecedente == null)
            {
                parametres.DateDeclarationDeclarationPrecedente = null;
                parametres.ModeCalculDeclarationPrecedente = null;
            }
            else
            {
                parametres.DateDeclarationDeclarationPrecedente = declarationPrecedente.DateDeclaration;
                parametres.ModeCalculDeclarationPrecedente = declarationPrecedente.ModeCalcul;
            }

            if (declarationAvantPrecedente == null)
            {
                parametres.DateDeclarationDeclarationPrecedentLaPrecedente = null;
            }
            else
            {
                parametres.DateDeclarationDeclarationPrecedentLaPrecedente = declarationAvantPrecedente.DateDeclaration;
            }
            return parametres;
        }

        /// <summary>
        /// Validation is skipped while ModificationAutomatiqueEnCours is set. SetValuesDeclTvaView
        /// sets that flag while it writes reloaded values back into the view, so those values are
        /// not checked against the rules again. The rule receives the declarations that come before
        /// this one in date order.
        /// </summary>
        private void DeclarationTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DeclarationTVA, DeclarationTVAView> e)
        {
            if (!e.EntityView.ModificationAutomatiqueEnCours)
            {
                BusinessResult result = DeclarationTVARules.EstDeclarationValide(
                    e.EntityView.UpdatingEntity,
                    this.periodiciteTVADossierPermanent,
                    this.datePeriodiciteTVADossierPermanent,
                    this.Exercices,
                    this.ObtenirDeclarationsAnterieures(e.EntityView.UpdatingEntity));
                e.BusinessResult.Merge(result);
            }
        }

        private void DateDeclarationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            // A cleared date is accepted without any rule check; only a proposed non-null date is
            // validated.
            if (e.ProposedValue.HasValue)
            {
                if (!e.EntityView.ModificationAutomatiqueEnCours)
                {
                    // On success the rule can return a non-empty string, which is shown as a
                    // Yes/No question. Answering No cancels the proposed date and returns before
                    // the visibility date is updated.
                    BusinessResult<string> result = DeclarationTVARules.EstDateDeclarationValide(
                        e.EntityView.UpdatingEntity,
                        e.ProposedValue.Value,
                        this.periodiciteTVADossierPermanent,
                        this.datePeriodiciteTVADossierPermanent,
                        this.Exercices,
                        this.ObtenirDeclarationsAnterieures(e.EntityView.UpdatingEntity));
                    e.BusinessResult.Merge(result);
                    if (result.IsSuccess
                        && !result.Value.IsNullOrEmpty()
                        && DialogBox.ShowMessage(result.Value, MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        e.CancelValue = true;
                        return;
                    }
                }

                // Reached both after a passed check and during automatic modification, when no
                // check was run. The proposed date is kept for the view's
                // DateDeclarationPourVisibiliteEstIndependante only if no error was merged.
                if (e.BusinessResult.IsSuccess)
                {
                    e.EntityView.DateDeclarationPourVisibiliteEstIndependante = e.ProposedValue.GetValueOrDefault();
                }
            }
        }

        private static void EstDetailMontantsVisibleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<DeclarationTVA>, SaisieDeclarationTVAModule, bool> e)
        {
            // Reloads only on the switch from hidden to shown. Hiding needs no reload, because the
            // rights properties just hide the amounts already loaded.
            if (!e.OldValue && e.EntityView.EstDetailMontantsVisible)
            {
                e.EntityView.ChargerListeDeclaration();
            }
        }

        private void FormulaireTVACodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, string> e)
        {
            // Only queues a characteristics message; nothing is sent until the next save.
            AjouterNotificationCaracDeclTVA();
        }

        private void EstCalculAPartirPtageExistantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void EstIndependanteDerniereDeclProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void DateRefTvaAvantDeclarationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void EstCalculEncaisManuelProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void ModeCalculProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA> e)
        {
            // Forfaitaire and Manuel modes force calculation from existing pointage off and
            // à-nouveaux exclusion on. Because these are property assignments, their own Changed
            // handlers run as well and queue further messages.
            if (e.CurrentValue == ModeCalculDeclarationTVA.Forfaitaire || e.CurrentValue == ModeCalculDeclarationTVA.Manuel)
            {
                this.CurrentItems.CurrentItem.EstCalculAPartirPtageExistant = false;
                this.CurrentItems.CurrentItem.EstANouveauxExclus = true;
            }
            AjouterNotificationCaracDeclTVA();
        }

        private void EstANouveauxExclusProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, bool?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void DateDebutRechercheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void PeriodiciteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA> e)
        {
            AjouterNotificationCaracDeclTVA();
        }

        private void DateDeclarationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVA, DeclarationTVAView, DateTime?> e)
        {
            // The module is taken from the view rather than from this, and its Exercices are
            // passed to the rule.
            SaisieDeclarationTVAModule module = e.EntityView.Module as SaisieDeclarationTVAModule;
            if (e.CurrentValue.HasValue)
            {
                // The dossier's TVA reference date is only passed when the view has a previous
                // declaration end date; for the first declaration the rule gets null.
                DateTime? dateReferenceTVA = e.EntityView.DateFinDeclPrecedente.HasValue
                    ? module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateReferenceTVA
                    : null;
                e.EntityView.DateRefTvaAvantDeclaration = DeclarationTVARules.CalculerDateRefTvaAvantDeclaration(
                    e.EntityView.Periodicite,
                    e.CurrentValue.Value,
                    dateReferenceTVA,
                    module.Exercices);

                // Loads the forms offered for the view's periodicity at the new date. If the form
                // currently chosen is not among them, its code is blanked, so a date moved into a
                // period without that form leaves no form selected.
                BusinessResult<List<FormulaireTVA>> formulaires = e.EntityView.FormulaireDataProvider.ChargerListeFormulairePourUnePeriodicite(
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                    e.EntityView.Periodicite,
                    e.CurrentValue.Value);
                // string.Equals accepts null, so a view without a form code is compared without
                // error. If the list holds no form with a null code, the code is set to an empty
                // string.
                if (e.EntityView.CheckBusinessResult(formulaires)
                    && formulaires.Value.Find(form => string.Equals(form.Code, e.EntityView.FormulaireTVACode)) == null)
                {
                    e.EntityView.FormulaireTVACode = "";
                }
            }
            // The message is queued even when the date was cleared.
            AjouterNotificationCaracDeclTVA();
        }

        private void ListeAcompteProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<AcompteTVAView> e)
        {
            // Handled is set first, so the list never removes the row itself, whatever the answers
            // to the dialogs. The handler works on ListeAcompte.CurrentItem, not on the items
            // carried by e.
            e.Handled = true;
            // When the rule refuses, only an information message is shown and nothing is deleted.
            if (!AcompteTVARules.EstPossibleSupprimer(this.CurrentItems.CurrentItem.ListeAcompte.CurrentItem.Entity))
            {
                DialogBox.ShowMessage(Cst_ResourcesContext + Cst_SuppressionAcompteImposibleMessage, MessageBoxButton.OK);
                return;
            }

            if (DialogBox.ShowMessage(Cst_ResourcesContext + Cst_SuppressionAcompteQuestion, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                AcompteTVAView acompte = this.CurrentItems.CurrentItem.ListeAcompte.CurrentItem;
                // The acompte is deleted on the server as a one-element id list, using the dossier
                // and declaration ids held by the acompte view.
                BusinessResult result = ServiceProviderHelper<IDeclarationTVAService>.Instance.SupprimerListeAcompteTVA(
                    acompte.DossierId,
                    acompte.DeclTVAId,
                    new List<Guid>() { acompte.Id });
                if (this.CheckBusinessResult(result))
                {
                    // A null argument reloads the declaration without replaying any local edit, so
                    // the acompte list is rebuilt from the server.
                    this.CheckBusinessResult(this.ChargerDeclarationTVA(null));
                }
            }
        }

        private void ListeAcompteProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<AcompteTVAView> e)
        {
            // The current declaration's form must load and the rule must allow an acompte for it;
            // otherwise a message is shown and the add is stopped.
            BusinessResult<FormulaireTVA> formulaire = this.FormulaireDataProvider.DonneFormulaireTVAParCode(this.CurrentItems.CurrentItem.FormulaireTVACode);
            if (!this.CheckBusinessResult(formulaire)
                || !AcompteTVAUIRules.EstPossibleAjoutAcompte(this.CurrentItems.CurrentItem.UpdatingEntity, formulaire.Value))
            {
                DialogBox.ShowMessage(Cst_ResourcesContext + Cst_AjoutAcompteImpossibleMessage, MessageBoxButton.OK);
                e.Handled = true;
                return;
            }

            // When there is no selection, or when the rule says an acompte can be created for this
            // declaration, the user must first agree to save. Cancel, or OK followed by a failed
            // SaveExecutedDefault, stops the add.
            if (this.CurrentItems.CurrentItem == null || AcompteTVAUIRules.EstPossibleCreerAcompte(this.CurrentItems.CurrentItem))
            {
                MessageBoxResult reponse = DialogBox.ShowMessage(Cst_ResourcesContext + Cst_SauverDeclarationTvaQuestionAcompte, MessageBoxButton.OKCancel);
                if (reponse == MessageBoxResult.Cancel
                    || (reponse == MessageBoxResult.OK && !this.Manager.SaveExecutedDefault(this)))
                {
                    e.Handled = true;
                    return;
                }
            }

            // The new acompte is built from the blank row item with the current declaration's
            // dossier and declaration ids, then edited in a modal dialog. The blank row itself is
            // never inserted because Handled is set.
            ParametreAcompteTVA param = new ParametreAcompteTVA()
            {
                DeclarationTVA = this.CurrentItems.CurrentItem.Entity,
                AcompteTVA = AcompteTVARules.InitialiserAcompteTva(e.NewItem.Entity, this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.Id)
            };
            DialogResult resultatSaisie = UIFormProxy<SaisieAcompteTVAFormProxy>.Instance.ShowDialog(true, new ContexteAcompteTVA(param));
            e.Handled = true;
            // After OK the declaration is reloaded, and the tree opens on the acompte whose id
            // matches the one just created. If that id is not found after the reload,
            // FirstOrDefault returns null and OuvrirArbreAcompteTVA does nothing.
            if (resultatSaisie == DialogResult.OK)
            {
                BusinessResult result = this.ChargerDeclarationTVA(null);
                if (this.CheckBusinessResult(result))
                {
                    OuvrirArbreAcompteTVA(
                        this.CurrentItems.CurrentItem,
                        this.CurrentItems.CurrentItem.ListeAcompte.FirstOrDefault(ac => ac.Id.Equals(param.AcompteTVA.Id)));
                }
            }
        }

        private void DeclarationTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DeclarationTVA, DeclarationTVAView> e)
        {
            // Forms and preferences are loaded together. Merging the preferences result into the
            // forms result means that a failure of either one skips all initialisation and leaves
            // IsRecordable unset.
            BusinessResult<List<FormulaireTVA>> formulaires = this.FormulaireDataProvider.ChargerListeFormulairesTVA();
            BusinessResult<CO_PrefTVA> preferences = this.TVAPrefDataProvider.ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
            formulaires.Merge(preferences);
            if (this.CheckBusinessResult(formulaires))
            {
                // The rule fills the new entity from the existing declarations, fiscal years,
                // forms, dossier type, the company periodicity fields, the dossier reference date,
                // the current date and dossier id, and the preferred regularisation mode. A
                // missing preferences value passes null for that mode.
                DeclarationTVARules.InitialiserNouvelleDeclarationTVA(
                    e.NewEntity,
                    this.CurrentEntities,
                    this.Exercices,
                    formulaires.Value,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                    this.periodiciteTVADossierPermanent,
                    this.datePeriodiciteTVADossierPermanent,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateReferenceTVA,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    preferences.Value?.ModeRegulEncais);

                // For an export licence other than Spain the mode is forced to Comptable. Other
                // countries get a mode filtered from every value of the enum.
                if (DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country)
                    && !DroitsRules.EstEspagne(ClientContext.Current.InstalledLicence.Country))
                {
                    e.NewEntity.ModeCalcul = ModeCalculDeclarationTVA.Comptable;
                }
                else
                {
                    ModeCalculDeclTVALookupParams parametres = this.InitialiserParamsLookupModeCalcul(e.EntityView);
                    List<ModeCalculDeclarationTVA> modesAutorises = DeclarationTVARules.FiltrerListeModesCalculsAutorises(
                        Enum.GetValues(typeof(ModeCalculDeclarationTVA)).Cast<ModeCalculDeclarationTVA>().ToList(),
                        preferences.Value,
                        parametres.ModeCalculDeclarationPrecedente,
                        parametres.PeriodiciteDeclarationCourante,
                        parametres.DateReferenceTVADeclarationCourante,
                        parametres.DateDeclarationDeclarationPrecedente,
                        parametres.DateDeclarationDeclarationPrecedentLaPrecedente);
                    // When the mode set by the initialisation is not allowed, the first allowed
                    // one is taken. If the filter returns an empty list, FirstOrDefault gives the
                    // enum member with value 0.
                    if (!modesAutorises.Contains(e.NewEntity.ModeCalcul))
                    {
                        e.NewEntity.ModeCalcul = modesAutorises.FirstOrDefault();
                    }
                }

                DeclarationTVA declarationPrecedente = this.ObtenirDeclarationPrecedente(e.NewEntity);
                // Exigibility is checked only when the company has both a start date and a type,
                // the new declaration has a previous end date, and the previous declaration is
                // missing or has no exigibility of its own. The check only reports its result; it
                // does not stop IsRecordable from being set.
                if (this.dateExigibiliteDossierPermanent.HasValue
                    && this.TypeExigibiliteTVADossierPermanent.HasValue
                    && e.NewEntity.DateFinDeclPrecedente.HasValue
                    && (declarationPrecedente == null || !declarationPrecedente.ExigibiliteTVA.HasValue))
                {
                    this.CheckBusinessResult(DeclarationTVARules.ValiderExigibilite(
                        this.dateExigibiliteDossierPermanent.Value,
                        e.NewEntity.DateFinDeclPrecedente.Value,
                        e.NewEntity.DateDeclaration,
                        this.TypeExigibiliteTVADossierPermanent.Value));
                }
                e.IsRecordable = true;
            }
        }

        private void DeclarationTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVA, DeclarationTVAView> e)
        {
            // SetValues triggers are ignored; the previous return's mode and state are set only on
            // the first initialisation of a view.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // The previous declaration is found by exact date equality with DateFinDeclPrecedente.
            // If none matches, the view's previous mode and state stay as they were.
            if (e.EntityView.DateFinDeclPrecedente.HasValue && this.CurrentEntities.Count > 0)
            {
                DeclarationTVA declarationPrecedente = this.CurrentEntities.Find(x => x.DateDeclaration.IsEqualTo(e.EntityView.DateFinDeclPrecedente.Value));
                if (declarationPrecedente != null)
                {
                    e.EntityView.ModeCalculDeclarationPrecedente = declarationPrecedente.ModeCalcul;
                    e.EntityView.EtatDeclarationPrecedente = declarationPrecedente.EtatDecl;
                }
            }
        }

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DeclarationTVAView> e)
        {
            // During a list load, ChargerListeDeclaration reloads the details itself, and a row
            // being added does not exist on the server yet. In both cases no reload happens here,
            // but the access command is still refreshed.
            if (!this.estChargementListeEnCours
                && (this.CurrentItems.CurrentItem == null || !this.CurrentItems.CurrentItem.IsAdding))
            {
                this.CheckBusinessResult(this.ChargerDeclarationTVA(null));
            }
            this.AccederDeclarationCommand.Refresh();
        }

        private static void CurrentItemsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<DeclarationTVAView> e)
        {
            SaisieDeclarationTVAModule module = e.EntityView.Module as SaisieDeclarationTVAModule;
            // Visibility depends on the whole list, the filter flag and DateTime.Now, so the same
            // declaration can be shown or hidden depending on when the filter runs.
            e.Accept = DeclarationTVAUIRules.EstAfficheeDeclarationTVA(e.EntityView.Entity, module.CurrentEntities, module.EstListeDeclarationFiltree, DateTime.Now);
        }

        private static void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<DeclarationTVAView> e)
        {
            foreach (DeclarationTVAView declaration in e.DeleteItems)
            {
                // The acompte check comes first; continue skips the declaration check for that row
                // so it gets a single warning. Handled is set as soon as any selected row fails a
                // check, and the date in each warning names that row.
                if (!declaration.Entity.ListeAcompte.IsNullOrEmpty()
                    && !declaration.Entity.ListeAcompte.All(acompte => AcompteTVARules.EstPossibleSupprimer(acompte)))
                {
                    DialogBox.Warning(Cst_ResourcesContext + Cst_SuppressionDeclarationImpossibleAcompteMessage, declaration.DateDeclaration.ToShortDateString());
                    e.Handled = true;
                    continue;
                }

                if (!DeclarationTVARules.EstPossibleSupprimerDeclarationTVA(declaration.Entity))
                {
                    DialogBox.Warning(Cst_ResourcesContext + Cst_SuppressionDeclarationImpossibleMessage, declaration.DateDeclaration.ToShortDateString());
                    e.Handled = true;
                }
            }
        }

        private static void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<DeclarationTVAView> e)
        {
            // The text is formatted again for each item, so when several rows are selected the
            // message carries the date of the last one.
            foreach (DeclarationTVAView declaration in e.DeleteItems)
            {
                string message = ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_SuppressionDeclarationQuestion);
                e.Message = string.Format(CultureInfo.CurrentCulture, message, declaration.DateDeclaration.ToShortDateString());
            }
        }

        private static void CurrentItemsProperty_AddItem(object sender, AddItemEventArgs<DeclarationTVAView> e)
        {
            // Saves straight after a row is added, through the manager of the module that owns the
            // new item.
            e.NewItem.Module.Manager.SaveExecutedDefault(e.NewItem.Module);
        }

        private static void EstListeDeclarationFiltreeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<DeclarationTVA>, SaisieDeclarationTVAModule, bool> e)
        {
            // Refresh re-applies the filter. If the selected declaration is filtered out and
            // nothing is current any more, the last row is selected.
            e.EntityView.CurrentItems.Refresh();
            if (e.EntityView.CurrentItems.CurrentItem == null)
            {
                e.EntityView.CurrentItems.MoveCurrentToLast();
            }
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The && stops the list load when the company settings could not be read, for example
            // on a template dossier or when the VAT information is missing; Success is then false.
            e.Success = this.ChargerPeriodiciteEntreprise() && this.ChargerListeDeclaration();
        }

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the append command aimed at the declaration list is checked here; other
            // commands pass through unchanged.
            if (e.Command.Equals(UIModuleManager.AppendCommand) && e.Parameter is ListView<DeclarationTVAView>)
            {
                SaisieDeclarationTVAModule module = e.Module as SaisieDeclarationTVAModule;
                MessageBoxResult reponse = MessageBoxResult.None;
                // For an export licence other than Spain, a declaration already in calculation
                // must be closed first. OK closes it on the server, invalidates the dossier's
                // reference date and reloads the list, and Cancel or any failure vetoes the
                // append.
                if (DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country)
                    && !DroitsRules.EstEspagne(ClientContext.Current.InstalledLicence.Country))
                {
                    DeclarationTVA declarationCalculee = DeclarationTVARules.ObtenirDeclarationTVACalcule(module.CurrentEntities);
                    if (declarationCalculee != null)
                    {
                        bool estReussi = true;
                        reponse = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".CreationDeclTVAExport"), MessageBoxButton.OKCancel);
                        if (reponse == MessageBoxResult.OK)
                        {
                            estReussi = module.CheckBusinessResult(ServiceProviderHelper<IDeclarationTVAService>.Instance.CloturerDeclarationTVA(
                                declarationCalculee.DossierId,
                                declarationCalculee.Id,
                                declarationCalculee.DateDeclaration));
                            if (estReussi)
                            {
                                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateReferenceTVA();
                                estReussi = this.ChargerListeDeclaration();
                            }
                        }

                        if (reponse == MessageBoxResult.Cancel || !estReussi)
                        {
                            e.CanExecute = false;
                        }
                    }
                }

                // The add rule is only consulted when no closing question was shown. After a
                // successful close, reponse is OK and this check is skipped.
                if (reponse == MessageBoxResult.None
                    && !DeclarationTVARules.EstPossibleAjouterDeclarationTVA(module.CurrentEntities, module.periodiciteTVADossierPermanent))
                {
                    DialogBox.Warning(Cst_ResourcesContext + Cst_AjoutDeclarationImpossibleMessage);
                    e.CanExecute = false;
                }
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // reponse starts as success with Value true, so a save with no added, modified or
            // deleted entity reports success. Otherwise e.Success comes from the last service call
            // made. For example, if the first of two additions fails and the second succeeds,
            // Success is true.
            Wait.ShowWaitStatus();
            Stopwatch chrono = new Stopwatch();
            BusinessResult<bool> result = new BusinessResult<bool>() { Value = true };
            bool estListeModifiee = false;
            SaisieDeclarationTVAModule module = e.Parameter as SaisieDeclarationTVAModule;

            foreach (DeclarationTVA declaration in module.AddedEntities)
            {
                chrono.Restart();
                // Before an addition is sent, the view's previous end date, start date and
                // exigibility are filled in by MettreAJourAvantAjoutDeclarationTVA.
                this.MettreAJourAvantAjoutDeclarationTVA(declaration);
                result = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVA(declaration, true);
                // Once estListeModifiee is true, the || short-circuits and CheckBusinessResult is
                // not run again here for later additions. The elapsed seconds of each addition are
                // sent as a metric.
                estListeModifiee = estListeModifiee || (module.CheckBusinessResult(result) && result.Value);
                chrono.Stop();
                Lanlavik.Diagnostics.Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performance.MonitoringDeclarationTvaCreation"), chrono.Elapsed.TotalSeconds, null);
            }

            foreach (DeclarationTVA declaration in module.ModifiedEntities)
            {
                // Modified declarations are saved with the same call, but they do not count as a
                // change of the list, so they never clear the provider cache.
                result = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVA(declaration, true);
                module.CheckBusinessResult(result);
            }

            foreach (DeclarationTVA declaration in module.DeletedEntities)
            {
                chrono.Restart();
                // Reconciliations (rapprochements) of the declaration are deleted before the
                // declaration itself, and both results are merged. A pointage message is queued
                // for each deletion.
                BusinessResult resultRapprochements = ServiceProviderHelper<IRapprochementService>.Instance.SupprimerRapprochementsTVA(declaration.DossierId, declaration.Id);
                result = ServiceProviderHelper<IDeclarationTVAService>.Instance.SupprimerDeclarationTVA(declaration.DossierId, declaration.Id);
                result.Merge(resultRapprochements);
                module.CheckBusinessResult(result);
                estListeModifiee = estListeModifiee || (module.CheckBusinessResult(result) && result.Value);
                AjouterNotificationPointageTVA();
                chrono.Stop();
                Lanlavik.Diagnostics.Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performance.MonitoringDeclarationTvaSuppression"), chrono.Elapsed.TotalSeconds, null);
            }

            // The dossier's TVA reference date is invalidated after every save, whatever was
            // written.
            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateReferenceTVA();
            if (estListeModifiee)
            {
                // The declarations provider is emptied only if an addition or deletion succeeded,
                // so the next list load reads fresh data.
                module.DeclarationsTVADataProvider.Clear();
            }
            // Sends the characteristics and pointage messages queued by the change handlers and
            // the deletions above.
            NotificationManager.EnvoyerMessages();
            module.CheckBusinessResult(result);
            e.Success = result.Value;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Cst_ResourcesContext
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAForm";

        /// <summary>
        /// Cst_AjouterNouvelleDeclarationQuestion
        /// </summary>
        private const string Cst_AjouterNouvelleDeclarationQuestion = ".AjouterNouvelleDeclaration";

        /// <summary>
        /// Cst_AjoutDeclarationImpossibleMessage
        /// </summary>
        private const string Cst_AjoutDeclarationImpossibleMessage = ".AjoutDeclarationImpossible";

        /// <summary>
        /// Cst_SuppressionDeclarationImpossibleMessage
        /// </summary>
        private const string Cst_SuppressionDeclarationImpossibleMessage = ".SuppressionDeclarationImpossible";

        /// <summary>
        /// Cst_SuppressionDeclarationImpossibleAcompteMessage
        /// </summary>
        private const string Cst_SuppressionDeclarationImpossibleAcompteMessage = ".SuppressionDeclarationImpossibleAcompte";

        /// <summary>
        /// Cst_SuppressionDeclarationQuestion
        /// </summary>
        private const string Cst_SuppressionDeclarationQuestion = ".SuppressionDeclarationQuestion";

        /// <summary>
        /// Cst_AccederFicheEntrepriseQuestion
        /// </summary>
        private const string Cst_AccederFicheEntrepriseQuestion = ".AccederFicheEntrepriseQuestion";

        /// <summary>
        /// Cst_DeclTvaInacessibleSurEtalon
        /// </summary>
        private const string Cst_DeclTvaInacessibleSurEtalon = ".DeclTvaInacessibleSurEtalon";

        /// <summary>
        /// Cst_AccederDeclarationSansFormulaireMessage
        /// </summary>
        private const string Cst_AccederDeclarationSansFormulaireMessage = ".AccederDeclarationSansFormulaireMessage";

        /// <summary>
        /// Cst_AccederAcompteSansFormulaireMessage
        /// </summary>
        private const string Cst_AccederAcompteSansFormulaireMessage = ".AccederAcompteSansFormulaireMessage";

        /// <summary>
        /// Cst_SuppressionAcompteImposibleMessage
        /// </summary>
        private const string Cst_SuppressionAcompteImposibleMessage = ".SuppressionAcompteImposibleMessage";

        /// <summary>
        /// Cst_SuppressionAcompteQuestion
        /// </summary>
        private const string Cst_SuppressionAcompteQuestion = ".SuppressionAcompteQuestion";

        /// <summary>
        /// Cst_SauverDeclarationTvaQuestionAcompte
        /// </summary>
        private const string Cst_SauverDeclarationTvaQuestionAcompte = ".SauverDeclarationTvaQuestionAcompte";

        /// <summary>
        /// Cst_SauverDeclarationTvaQuestionDetail
        /// </summary>
        private const string Cst_SauverDeclarationTvaQuestionDetail = ".SauverDeclarationTvaQuestionDetail";

        /// <summary>
        /// Cst_AjoutAcompteImpossibleMessage
        /// </summary>
        private const string Cst_AjoutAcompteImpossibleMessage = ".AjoutAcompteImpossibleMessage";

        /// <summary>
        /// Cst_ConfirmationExoCloANNonLettreDetaille
        /// </summary>
        private const string Cst_ConfirmationExoCloANNonLettreDetaille = ".ConfirmationExoCloANNonLettreDetaille";

        /// <summary>
        /// Cst_ExigibiliteDeclChange
        /// </summary>
        private const string Cst_ExigibiliteDeclChange = ".ExigibiliteDeclChange";

        /// <summary>
        /// Cst_ExigibiliteRefusCalcul
        /// </summary>
        private const string Cst_ExigibiliteRefusCalcul = ".ExigibiliteRefusCalcul";

        /// <summary>
        /// Cst_PartenaireInfosTvaNonRenseigne
        /// </summary>
        private const string Cst_PartenaireInfosTvaNonRenseigne = ".PartenaireInfosTvaNonRenseigne";

        /// <summary>
        /// URI des icones de la vue
        /// </summary>
        private const string Cst_IconesUri = "pack://application:,,,/IW.Windows.Themes;component/Common/Resources_Vectorials.xaml";

        /// <summary>
        /// Icone de "Afficher les détails"
        /// </summary>
        private const string Cst_AfficherDetailMontantsIcone = "IconeFlecheDroite";

        /// <summary>
        /// Icone de "Cacher les détails"
        /// </summary>
        private const string Cst_CacherDetailMontantsIcone = "IconeFlecheGauche";

        /// <summary>
        /// Indique si la liste des déclarations est en cours de chargement
        /// </summary>
        private bool estChargementListeEnCours;

        /// <summary>
        /// Obtient la liste des exercices de l'entreprise
        /// </summary>
        public List<Exercice> Exercices
        {
            // Every read calls the fiscal-year provider with the company id; nothing is cached in
            // this class. When the load fails the error is reported and the returned Value is
            // passed to the caller unchecked.
            get
            {
                BusinessResult<List<Exercice>> resultat = this.ExercicesDataProvider.ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                this.CheckBusinessResult(resultat);
                return resultat.Value;
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si les détails de la déclaration TVA sont visibles
        /// </summary>
        /// <unitTest>
        /// SaisieDeclarationTVAModuleTest.EstDetailMontantsVisibleTest
        /// </unitTest>
        public bool EstDetailMontantsVisible
        {
            get
            {
                return this.GetValue(EstDetailMontantsVisibleProperty);
            }
            set
            {
                this.SetValue(EstDetailMontantsVisibleProperty, value);
            }
        }
        /// <summary>
        /// Propriété de liaison de <see cref="EstDetailMontantsVisible"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieDeclarationTVAModule, bool> EstDetailMontantsVisibleProperty
            = new ViewValueProperty<SaisieDeclarationTVAModule, bool>("EstDetailMontantsVisible");

        /// <summary>
        /// Obtient ou définit une valeur indiquant si la liste des déclarations TVA est filtrée
        /// </summary>
        /// <unitTest>
        /// SaisieDeclarationTVAModuleTest.EstListeDeclarationFiltreeTest
        /// </unitTest>
        public bool EstListeDeclarationFiltree
        {
            get
            {
                return this.GetValue(EstListeDeclarationFiltreeProperty);
            }
            set
            {
                this.SetValue(EstListeDeclarationFiltreeProperty, value);
            }
        }
        /// <summary>
        /// Propriéte de liaison de <see cref="EstListeDeclarationFiltree"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieDeclarationTVAModule, bool> EstListeDeclarationFiltreeProperty
             = new ViewValueProperty<SaisieDeclarationTVAModule, bool>("EstListeDeclarationFiltree", true);

        /// <summary>
        /// Obtient ou définit le type d'exigibilité TVA du dossier permanent
        /// </summary>
        public TypeExigibiliteTVA? TypeExigibiliteTVADossierPermanent { get; set; }

        /// <summary>
        /// Périodicité TVA du dossier permanent
        /// </summary>
        private PeriodiciteTVA periodiciteTVADossierPermanent { get; set; }

        /// <summary>
        /// Date de début de la périodicité TVA du dossier permanent
        /// </summary>
        private DateTime? datePeriodiciteTVADossierPermanent { get; set; }

        /// <summary>
        /// Obtient le type de droits du détail de la déclaration
        /// </summary>
        [DependOn("EstDetailMontantsVisible")]
        public RightType DetailDeclarationRightType
        {
            get
            {
                // The detail rights form inverse pairs. When amounts are visible, the declaration
                // detail is Hidden and DetailMontantsRightType is ReadOnly; when they are hidden,
                // the declaration detail is Update and the amounts are Hidden.
                return this.EstDetailMontantsVisible ? RightType.Hidden : RightType.Update;
            }
        }

        /// <summary>
        /// Obtient le type de droits de la saisie de la déclaration courante
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType UserControlDeclarationRightType
        {
            get
            {
                // The declaration is editable only when one is selected and its state allows
                // changes; with no selection the view is read-only.
                if (this.CurrentItems.CurrentItem != null
                    && DeclarationTVARules.EstPossibleModifierDeclarationTVA(this.CurrentItems.CurrentItem.EtatDecl))
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Obtient l'icone du bouton d'affichage des détails des montants
        /// </summary>
        [DependOn("EstDetailMontantsVisible")]
        public DrawingImage DetailMontantsIcon
        {
            get
            {
                // Each read builds a new ResourceDictionary from the pack URI and casts the keyed
                // resource to DrawingImage. The right arrow is shown while the details are hidden
                // and the left arrow while they are shown.
                ResourceDictionary icones = new ResourceDictionary() { Source = new Uri(Cst_IconesUri) };
                if (!this.EstDetailMontantsVisible)
                {
                    return (DrawingImage)icones[Cst_AfficherDetailMontantsIcone];
                }
                return (DrawingImage)icones[Cst_CacherDetailMontantsIcone];
            }
        }

        /// <summary>
        /// Obtient le type de droits du détail des montants
        /// </summary>
        [DependOn("EstDetailMontantsVisible")]
        public RightType DetailMontantsRightType
        {
            get
            {
                return !this.EstDetailMontantsVisible ? RightType.Hidden : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Obtient le type de droits inverse du détail des montants
        /// </summary>
        [DependOn("EstDetailMontantsVisible")]
        public RightType DetailMontantsRightTypeInverse
        {
            get
            {
                // Opposite of DetailMontantsRightType: ReadOnly while amounts are hidden and
                // Hidden while they are shown.
                return !this.EstDetailMontantsVisible ? RightType.ReadOnly : RightType.Hidden;
            }
        }

        /// <summary>
        /// Obtient le type de droits du filtre de la liste des déclarations
        /// </summary>
        [DependOn("IsEditing")]
        public RightType EstListeDeclarationFiltreeRightType
        {
            get
            {
                // The filter can only be changed outside editing, since changing it refreshes the
                // list and can move the selection.
                return !this.IsEditing ? RightType.Update : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Date de début de l'exigibilité TVA du dossier permanent
        /// </summary>
        private DateTime? dateExigibiliteDossierPermanent { get; set; }

        /// <summary>
        /// Obtient le type de droits lié à l'affichage de la fiche client.
        /// </summary>
        public RightType AccessibiliteFicheClient
        {
            get
            {
                // Read-only in FAH mode, editable otherwise.
                return ApplicationHelper.EstModeFAH ? RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// Propriété de liaison lié à <see cref="AccessibiliteFicheClient"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieDeclarationTVAModule, RightType> AccessibiliteFicheClientProperty
            = new ViewValueProperty<SaisieDeclarationTVAModule, RightType>("AccessibiliteFicheClient");

        /// <summary>
        /// Obtient ou définit la clé d'accès à l'aide en ligne des performances.
        /// </summary>
        public RightType AideEnLigneBigIndivRightType
        {
            get
            {
                return this.GetValue(AideEnLigneBigIndivRightTypeProperty);
            }
            set
            {
                this.SetValue(AideEnLigneBigIndivRightTypeProperty, value);
            }
        }
        /// <summary>
        /// Propriéte de liaison de <see cref="AideEnLigneBigIndivRightType"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieDeclarationTVAModule, RightType> AideEnLigneBigIndivRightTypeProperty
             = new ViewValueProperty<SaisieDeclarationTVAModule, RightType>("AideEnLigneBigIndivRightType");

        /// <summary>
        /// Obtient le dataprovider des déclarations TVA
        /// </summary>
        public DeclarationTVADataProvider DeclarationsTVADataProvider
        {
            get
            {
                // Each provider property resolves its instance through InstanceFor on every read
                // rather than keeping a field.
                return this.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dataprovider des exercices
        /// </summary>
        public ExerciceDataProvider ExercicesDataProvider
        {
            get
            {
                return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dataprovider des formulaires TVA.
        /// </summary>
        public FormulaireTVADataProvider FormulaireDataProvider
        {
            get
            {
                return this.InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dataprovider des TVA
        /// </summary>
        public TVADataProvider TVADataProvider
        {
            get
            {
                return this.InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dataprovider des préférences de type TVA
        /// </summary>
        public TVAPrefDataProvider TVAPrefDataProvider
        {
            get
            {
                return this.InstanceFor<TVAPrefDataProvider>(TVAPrefDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le dataprovider des natures d'opérations TVA.
        /// </summary>
        public NatureOperationTVADataProvider NatureOperationTVAProvider
        {
            get
            {
                return this.InstanceFor<NatureOperationTVADataProvider>(NatureOperationTVADataProvider.Description);
            }
        }

        #endregion

        #region Actions : Afficher les Montants

        /// <summary>
        /// Commande d'affichage des détails des montants
        /// </summary>
        /// <unitTest>
        /// SaisieDeclarationTVAModuleTest.AfficherDetailMontantsCommandTest
        /// </unitTest>
        public ViewCommand AfficherDetailMontantsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(AfficherDetailMontantsCommandProperty);
            }
        }
        /// <summary>
        /// Champ de liaison de <see cref="AfficherDetailMontantsCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<SaisieDeclarationTVAModule> AfficherDetailMontantsCommandProperty
            = new ViewCommandProperty<SaisieDeclarationTVAModule>("AfficherDetailMontantsCommand", AfficherDetailMontantsCommandProperty_Execute);
        private static void AfficherDetailMontantsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Flips the flag; turning it on makes EstDetailMontantsVisibleProperty_Changed reload
            // the list with amounts.
            e.EntityView.EstDetailMontantsVisible = !e.EntityView.EstDetailMontantsVisible;
        }

        #endregion

        #region Actions : Accéder à la déclaration TVA

        /// <summary>
        /// Commande d'accès à la déclaration TVA
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IsEditing")]
        public ViewCommand AccederDeclarationCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(AccederDeclarationCommandProperty);
            }
        }
        /// <summary>
        /// Champ de liaison de <see cref="AccederDeclarationCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<SaisieDeclarationTVAModule> AccederDeclarationCommandProperty
            = new ViewCommandProperty<SaisieDeclarationTVAModule>("AccederDeclarationCommand", AccederDeclarationCommandProperty_Execute, AccederDeclarationCommandProperty_CanExecute);
        private static void AccederDeclarationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Only a selection is required. Pending edits are dealt with later by
            // VerifierFormulaireEtEnregistrementDeclaration, which offers to save.
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null;
        }

        /// <summary>
        /// Permet de vérifier si le formulaire TVA d'une déclaration est sélectionné et si elle ou son acompte
        /// n'est pas en cours d'édition pour pouvoir lancer l'arbre TVA.
        /// </summary>
        /// <param name="module">Module de saisie de la déclaration TVA</param>
        /// <param name="messagePropre">Code de ressource</param>
        /// <returns>Vrai si le controle est passé</returns>
        private static bool VerifierFormulaireEtEnregistrementDeclaration(SaisieDeclarationTVAModule module, string messagePropre)
        {
            // A blank or whitespace form code gives a warning and false. If the declaration is
            // being edited, the user is asked to save: No, or Yes followed by a failed save, gives
            // false. A declaration with a form code and no pending edit gives true.
            if (String.IsNullOrWhiteSpace(module.CurrentItems.CurrentItem.FormulaireTVACode))
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString(Cst_ResourcesContext + messagePropre));
                return false;
            }
            else if (module.CurrentItems.CurrentItem.IsEditing)
            {
                MessageBoxResult result = DialogBox.ShowMessage(Cst_ResourcesContext + Cst_SauverDeclarationTvaQuestionDetail, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.No
                    || (result == MessageBoxResult.Yes && !module.Manager.SaveExecutedDefault(module)))
                {
                    return false;
                }
            }
            return true;
        }
        private static void AccederDeclarationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Steps run in this order: form and save check, provisional-closure confirmation, date
            // and exigibility check, fiscal year lookup, then opening the tree. Any step can stop
            // the chain.
            if (VerifierFormulaireEtEnregistrementDeclaration(e.EntityView, Cst_AccederDeclarationSansFormulaireMessage))
            {
                // Vérification si la déclaration est sur l'exercice clotûré provisoirement
                Exercice exerciceNALString = UIRules.DeclarationTVAUIRules.ObtenirExerciceClotureProvisoireAControler(
                    e.EntityView.CurrentItems.CurrentItem.UpdatingEntity,
                    e.EntityView.Exercices
                    );

                // Si l'exercice est provisoirement cloturé avec un report à nouveau détaillant les mouvements non lettrés, on demande confirmation
                if (exerciceNALString != null)
                {
                    // Loads the closing parameters of the provisionally closed year. Confirmation
                    // is asked only when both report à nouveau and the detail of unlettered
                    // movements are set; answering No stops here.
                    var cotroleResult = ServiceProviderHelper<IClotureParamService>.Instance.ChargerClotureParam(
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    exerciceNALString.Id);

                    // When the parameters fail to load, the error is shown but execution carries
                    // on without the confirmation.
                    if (e.EntityView.CheckBusinessResult(cotroleResult))
                    {
                        if (cotroleResult.Value != null
                            && cotroleResult.Value.EstReportAN
                            && cotroleResult.Value.EstDetailMvtNonLettres
                            && DialogBox.ShowMessage(Cst_ResourcesContext + Cst_ConfirmationExoCloANNonLettreDetaille, MessageBoxButton.YesNo) == MessageBoxResult.No)
                        {
                            return;
                        }
                    }
                }

                var declarationTVA = e.EntityView.CurrentItems.CurrentItem.Entity;
                // The tree opens only when VerifierDateDeclValide returns true; exigibility
                // updates it makes are kept even when it returns false.
                if (VerifierDateDeclValide(e.EntityView, declarationTVA))
                {
                    // The fiscal year is found from the declaration date. A failed load returns
                    // null and nothing is opened.
                    Exercice exercice = e.EntityView.DonnerExerciceDeclaration(e.EntityView.CurrentItems.CurrentItem);
                    if (exercice != null)
                    {
                        // Appel de l'arbre TVA
                        ContexteArbreTVA contexte = ContexteArbreTVAUIRules.ConstruireContexteArbreTVA(e.EntityView.CurrentItems.CurrentItem.Id, e.EntityView.CurrentItems.CurrentItem.DossierId, exercice.Id, e.EntityView.CurrentItems.CurrentItem.DateDeclaration.Value);

                        // Appel de la méthode de lancement de l'arbre TVA
                        ArbreProcessTVAProxyManager.Instance.OuvrirArbre(contexte, ArbreProcessProxyManager.MENUTVA);                        
                    }
                }
            }
        }

        private static bool VerifierDateDeclValide(SaisieDeclarationTVAModule module, DeclarationTVA declarationTVA)
        {
            // A declaration in the Genere state skips every check and returns true.
            bool compteOk = true;
            if (declarationTVA.EtatDecl != EtatDeclarationTVA.Genere)
            {

                // The date is checked against the earlier declarations. The result decides the
                // return value, but the exigibility handling below runs whether or not it passed.
                BusinessResult<string> result = DeclarationTVARules.EstDateDeclarationValide(
                    declarationTVA,
                    declarationTVA.DateDeclaration,
                    module.periodiciteTVADossierPermanent,
                    module.datePeriodiciteTVADossierPermanent,
                    module.Exercices,
                    module.ObtenirDeclarationsAnterieures(declarationTVA));
                compteOk = module.CheckBusinessResult(result);

                // Exigibility work is done only when the rule says the company's exigibility
                // settings apply at the declaration date. Fait générateur recalculation is then
                // offered when the rule finds that the declaration's exigibility needs it.
                if (DeclarationTVARules.VerifierNecessiteEnregistrementExigibilite(
                        module.TypeExigibiliteTVADossierPermanent,
                        module.dateExigibiliteDossierPermanent,
                        declarationTVA.DateDeclaration))
                {
                    if (DeclarationTVARules.VerifierNecessiteRecalculerFaitsGenerateurs(module.TypeExigibiliteTVADossierPermanent.Value, declarationTVA.ExigibiliteTVA))
                    {
                        // The question is formatted with the resource text of the company's
                        // exigibility type. No only shows an information message and changes no
                        // TVA code.
                        if (DialogBox.ShowMessage(Cst_ResourcesContext + Cst_ExigibiliteDeclChange, MessageBoxButton.YesNo, MessageBoxResult.Yes, Lanlavik.Data.EnumHelper.GetResourceString(module.TypeExigibiliteTVADossierPermanent.Value)) == MessageBoxResult.Yes)
                        {
                            BusinessResult<CO_PrefTVA> preferences = module.TVAPrefDataProvider.ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                            if (module.CheckBusinessResult(preferences))
                            {
                                var tvaEntreprise = module.TVADataProvider.ChargerTVAEntreprise(null, declarationTVA.DossierId);
                                if (module.CheckBusinessResult(tvaEntreprise) && !tvaEntreprise.Value.IsNullOrEmpty())
                                {
                                    // Each company TVA code with an operation type and a nature
                                    // code gets its fait générateur recomputed. The encaissement
                                    // flag is true when the company's exigibility type is
                                    // Encaissement; codes that fail any step keep their old value.
                                    foreach (Parametrages.TVA tva in tvaEntreprise.Value)
                                    {
                                        if (tva != null
                                            && tva.TypeOperationTVA != null
                                            && !tva.TypeOperationTVA.CodeNatureOperationTVA.IsNullOrEmpty())
                                        {
                                            BusinessResult<NatureOperationTVA> natureOperationTVA = module.NatureOperationTVAProvider.DonneNatureOperationTVAParCode(tva.TypeOperationTVA.CodeNatureOperationTVA);
                                            if (module.CheckBusinessResult(natureOperationTVA))
                                            {
                                                BusinessResult<FaitGenerateurTVA> faitGeneateurResult = ParametrageTVARules.CalculerFaitGenerateurTVA(
                                                    tva,
                                                    preferences.Value.TVAVenteEncaissement.GetValueOrDefault(),
                                                    tva.TypeOperationTVA.NecessiteCodeAutoLiquidation,
                                                    module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                                                    (module.TypeExigibiliteTVADossierPermanent.Value == TypeExigibiliteTVA.Encaissement),
                                                    natureOperationTVA.Value.EstConcerneParOptDebit,
                                                    natureOperationTVA.Value.ListNatureOperationTypeDossierFaitTVA
                                                    );
                                                if (module.CheckBusinessResult(faitGeneateurResult))
                                                {
                                                    tva.FaitGenerateurTVA = faitGeneateurResult.Value;
                                                }
                                            }
                                        }
                                    }

                                    // The whole list is saved in one call, including codes that
                                    // were skipped or not recalculated.
                                    module.CheckBusinessResult(ServiceProviderHelper<ITVAService>.Instance.EnregistrerListeTVA(null, tvaEntreprise.Value, null));
                                }
                            }
                        }
                        else
                        {
                            DialogBox.ShowInformation(Cst_ResourcesContext + Cst_ExigibiliteRefusCalcul);
                        }
                    }

                    // When the declaration has no exigibility, or one different from the company's
                    // type, the company type is written without putting the view into edit mode.
                    // The declaration is then saved directly through the service, not through the
                    // manager save.
                    if (!(declarationTVA.ExigibiliteTVA.HasValue && declarationTVA.ExigibiliteTVA == module.TypeExigibiliteTVADossierPermanent.Value))
                    {
                        module.CurrentItems.CurrentItem.SetValueWithoutEdit(DeclarationTVAView.ExigibiliteTVAProperty, module.TypeExigibiliteTVADossierPermanent);
                        BusinessResult result1 = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVA(module.CurrentItems.CurrentItem.UpdatingEntity, true);
                        module.CheckBusinessResult(result1);
                    }
                }
            }
            return compteOk;
        }

        #endregion

        #region Actions : Accéder à Acompte

        /// <summary>
        /// Commande d'accès aux acomptes
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IsEditing")]
        public ViewCommand AccederAcompteCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(AccederAcompteCommandProperty);
            }
        }
        /// <summary>
        /// Champ de liaison de <see cref="AccederAcompteCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<SaisieDeclarationTVAModule> AccederAcompteCommandProperty
            = new ViewCommandProperty<SaisieDeclarationTVAModule>("AccederAcompteCommand", AccederAcompteCommandProperty_Execute, AccederAcompteCommandProperty_CanExecute);
        private static void AccederAcompteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Unlike the declaration access command, this one is disabled while the declaration is
            // being edited.
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.IsEditing;
        }
        private static void AccederAcompteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Every level down to the selected acompte must exist and be non-empty; otherwise the
            // command does nothing.
            if (e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.HasElement()
                && e.EntityView.CurrentItems.CurrentItem != null
                && e.EntityView.CurrentItems.CurrentItem.ListeAcompte != null
                && e.EntityView.CurrentItems.CurrentItem.ListeAcompte.HasElement()
                && e.EntityView.CurrentItems.CurrentItem.ListeAcompte.CurrentItem != null)
            {
                if (VerifierFormulaireEtEnregistrementDeclaration(e.EntityView, Cst_AccederAcompteSansFormulaireMessage))
                {
                    OuvrirArbreAcompteTVA(e.EntityView.CurrentItems.CurrentItem, e.EntityView.CurrentItems.CurrentItem.ListeAcompte.CurrentItem);
                }
            }
        }

        /// <summary>
        /// Ouvrir l'arbre TVA d'un acompte TVA.
        /// </summary>
        /// <param name="declaration">Declaration TVA de l'acompte</param>
        /// <param name="acompte">Acompte TVA</param>
        private static void OuvrirArbreAcompteTVA(DeclarationTVAView declaration, AcompteTVAView acompte)
        {
            // Either argument may be null, as when the acompte created at PreviewAddItem is not
            // found after the reload; nothing is opened then.
            if (declaration != null && acompte != null)
            {
                ContexteArbreAcompteTVA contexteArbre = ContexteArbreTVAUIRules.ConstruireContexteArbreAcompteTVA(declaration.Entity, acompte.Entity);
                ArbreProccessAcompteTVAProxyManager.Instance.OuvrirArbre(contexteArbre, ArbreProcessProxyManager.MENUACOMPTETVA);
            }
        }
        #endregion

        #region Vérifications

        /// <summary>
        /// Méthode de vérification du paramétrage du code TVA autoliquidation.
        /// </summary>
        public void VerifierParametreCodeTva()
        {
            // Loads the TVA codes for the domain, the dossier and the default fiscal year. A
            // single warning is shown if any code whose operation type needs an auto-liquidation
            // code has no TVAAutoLiquidationId.
            BusinessResult<IEnumerable<Parametrages.TVA>> resultTva = this.InstanceFor<TVADataProvider>(TVADataProvider.Description)
                                                                      .ChargerListeTva(
                                                                            ClientContext.Current.DomainId,
                                                                            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut
                                                                            );
            if (this.CheckBusinessResult(resultTva))
            {
                if (resultTva.Value.IsNotNullOrEmpty() && resultTva.Value.Any(tva => tva.TypeOperationTVA.NecessiteCodeAutoLiquidation && tva.TVAAutoLiquidationId.IsNullOrEmpty()))
                {
                    DialogBox.Warning(Cst_ResourcesContext + ".MauvaisParametrageCodeTVA");
                }
            }
        }
        #endregion

        #region Méthodes internes

        #region Déclaration TVA

        /// <summary>
        /// Vérification s'il existe un déclaration TVA, si il n'en existe pas en propose de créer une.
        /// </summary>
        public void NouvelleDeclarationSiAucune()
        {
            // The append is offered only when the add rule allows another declaration for the
            // company periodicity, and it runs only if the user answers OK.
            if (DeclarationTVARules.EstPossibleAjouterDeclarationTVA(CurrentEntities, periodiciteTVADossierPermanent)
                && DialogBox.Confirm(Cst_ResourcesContext + Cst_AjouterNouvelleDeclarationQuestion)
                == MessageBoxResult.OK)
            {
                this.Manager.AppendExecutedDefault(this);
            }
        }

        /// <summary>
        /// Met à jour la partie admin de la déclaration TVA avant son enregistrement en création.
        /// </summary>
        /// <param name="item">déclaration TVA qui sera sauvegardée et dont les informations sont utilisées pour mettre à jour les propriétées 
        /// de la partie admin de la déclaration TVA courante.</param>
        private void MettreAJourAvantAjoutDeclarationTVA(DeclarationTVA item)
        {
            // Finds the list row with the same id; with no such row nothing is changed. Every
            // row's DateDeclaration must have a value, because .Value is read for each one.
            DeclarationTVAView declarationView = CurrentItems.FirstOrDefault(decl => decl.Id.IsEqual(item.Id));
            if (declarationView != null)
            {
                // The previous end date is the latest strictly earlier date. For example, rows
                // dated 31/01 and 28/02 and a new declaration at 31/03 give a previous end date of
                // 28/02; a first declaration leaves it unset.
                var declPrecedentes = CurrentItems.Where(decl => decl.DateDeclaration.Value.IsLessThan(declarationView.DateDeclaration.Value)).OrderBy(decl => decl.DateDeclaration).ToList();
                if (declPrecedentes.HasElement())
                {
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.DateFinDeclPrecedenteProperty, declPrecedentes.Last().DateDeclaration);
                }
                declarationView.SetValueWithoutEdit(DeclarationTVAView.DateDebutDeclarationProperty, DeclarationTVARules.ObtenirDateDebutDeclaration(item));

                // Exigibility is inherited from the previous declaration when it has one;
                // otherwise, or with no previous declaration, the company's type is used, which
                // may itself be null.
                DeclarationTVA declarationPrecedente = this.ObtenirDeclarationPrecedente(item);
                if (declarationPrecedente != null)
                {
                    if (declarationPrecedente.ExigibiliteTVA.HasValue)
                    {
                        declarationView.SetValueWithoutEdit(DeclarationTVAView.ExigibiliteTVAProperty, declarationPrecedente.ExigibiliteTVA);
                    }
                    else
                    {
                        declarationView.SetValueWithoutEdit(DeclarationTVAView.ExigibiliteTVAProperty, TypeExigibiliteTVADossierPermanent);
                    }
                }
                else
                {
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.ExigibiliteTVAProperty, TypeExigibiliteTVADossierPermanent);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer l'exercice dans lequel est contenu l'entité courante.
        /// </summary>
        /// <returns>Exercice contenant l'entité courante.</returns>
        private Exercice DonnerExerciceDeclaration(DeclarationTVAView declarationTVAView)
        {
            // Finds the fiscal year containing the declaration date, so the view must have a date.
            // It returns null when the load fails, after the error has been reported.
            FiltreExercice filtreExercice = new FiltreExercice() { DossierId = declarationTVAView.DossierId };
            BusinessResult<Exercice> resultatExercice = this.ExercicesDataProvider.ChargerExerciceParDate(filtreExercice, declarationTVAView.DateDeclaration.Value);
            if (this.CheckBusinessResult(resultatExercice))
            {
                return resultatExercice.Value;
            }
            return null;
        }

        /// <summary>
        /// Méthode permettant d'obtenir la liste des déclarations antérieures.
        /// </summary>
        /// <param name="declarationCourante">La déclaration TVA en cours.</param>
        /// <returns>La liste des déclarations.</returns>
        internal List<DeclarationTVA> ObtenirDeclarationsAnterieures(DeclarationTVA declarationCourante)
        {
            // Sorts by date and stops at the declaration with the given id. With dates 31/01,
            // 28/02 and 31/03 and the current one at 28/02, this returns [31/01]. If the id is not
            // in the list, every declaration is returned. OrderBy is stable, so rows with equal
            // dates keep their list order.
            return this.CurrentEntities.OrderBy(d => d.DateDeclaration)
                .TakeWhile(d => !d.Id.IsEqual(declarationCourante.Id))
                .ToList();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la déclaration précédente à celle en paramètre.
        /// </summary>
        /// <param name="declarationCourante">La déclaration TVA en cours.</param>
        private DeclarationTVA ObtenirDeclarationPrecedente(DeclarationTVA declarationCourante)
        {
            // Takes the latest date among the earlier declarations, or null when there are none.
            List<DeclarationTVA> declarationsAnterieures = this.ObtenirDeclarationsAnterieures(declarationCourante);
            return declarationsAnterieures.IsNullOrEmpty()
                ? null
                : declarationsAnterieures.OrderByDescending(decl => decl.DateDeclaration).FirstOrDefault();
        }

        #region Chargements

        /// <summary>
        /// Chargement des informations de l'entreprise.
        /// </summary>
        /// <returns>Réussite.</returns>
        private bool ChargerPeriodiciteEntreprise()
        {
            // Vérifier que le dossier courant n'est pas un étalon
            var contexteDossierCourant = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // A template (étalon) dossier only gets a warning and returns false, so
            // Manager_LoadExecuted skips the list load.
            if (contexteDossierCourant.DossierCourant.EstEtalon)
            {
                // Dossier étalon, on renvoi un warning et on ferme l'ecran.
                DialogBox.Warning(
                    Cst_ResourcesContext + Cst_DeclTvaInacessibleSurEtalon,
                    System.Windows.MessageBoxButton.OK);
            }
            else
            if (contexteDossierCourant.Entreprise == null
                || contexteDossierCourant.Entreprise.Id.IsNullOrEmpty()
                || contexteDossierCourant.Entreprise.Description == null
                || contexteDossierCourant.Entreprise.Description.InformationsTva == null
                || !contexteDossierCourant.Entreprise.Description.InformationsTva.PeriodiciteTVAId.HasValue)
            {
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Partenaire)
                {
                    DialogBox.Warning(Cst_ResourcesContext + Cst_PartenaireInfosTvaNonRenseigne, System.Windows.MessageBoxButton.OK);
                }
                else if (DialogBox.Warning(Cst_ResourcesContext + Cst_AccederFicheEntrepriseQuestion,
                                      System.Windows.MessageBoxButton.OKCancel)
                    == System.Windows.MessageBoxResult.OK)
                {
                    CommandMenuManager.FicheEntrepriseClientAssociesCommand.Execute(LanceurEntreprise.CstFicheEntrepriseClientNoeudTVA);
                }
            }
            else
            {
                // The company's exigibility type, periodicity, periodicity start and exigibility
                // start are copied into the fields used by validation, default values and the
                // exigibility checks. The type becomes null when no exigibility id is set.
                this.TypeExigibiliteTVADossierPermanent = contexteDossierCourant.Entreprise.Description.InformationsTva.ExigibiliteTVAId != null
                 ? (TypeExigibiliteTVA?)contexteDossierCourant.Entreprise.Description.InformationsTva.ExigibiliteTVAId.Value
                 : null;
                this.periodiciteTVADossierPermanent = contexteDossierCourant.Entreprise.Description.InformationsTva.PeriodiciteTVAId.Value;
                this.datePeriodiciteTVADossierPermanent = contexteDossierCourant.Entreprise.Description.InformationsTva.PeriodiciteDateDebut;
                this.dateExigibiliteDossierPermanent = contexteDossierCourant.Entreprise.Description.InformationsTva.ExigibiliteDateDebut;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Chargement d'une déclaration TVA.
        /// </summary>
        /// <param name="uptadingDeclarationTva">Déclaration TVA modifiée</param>
        /// <returns>Résultat de l'opération</returns>
        private BusinessResult ChargerDeclarationTVA(DeclarationTVA uptadingDeclarationTva)
        {
            // With no selected declaration nothing is loaded and an empty result is returned.
            BusinessResult result = new BusinessResult();
            if (this.CurrentItems.CurrentItem != null)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // The level is Entete and Acomptes, plus Montants when details are visible.
                    // When they are hidden, the extra term ORs Entete again and adds nothing.
                    NiveauContenuDeclarationTVA niveauContenu = NiveauContenuDeclarationTVA.Entete | NiveauContenuDeclarationTVA.Acomptes | (this.EstDetailMontantsVisible ? NiveauContenuDeclarationTVA.Montants : NiveauContenuDeclarationTVA.Entete);
                    DeclarationTVA declarationTvaChargee = null;

                    // Chargement des canceaux de la déclaration
                    if (estChargementListeEnCours)
                    {
                        // Chargement des acomptes uniquement, la déclaration venant d'être chargée avec la liste
                        declarationTvaChargee = this.CurrentItems.CurrentItem.Entity;
                        // During a list load the header has just come with the list, so only the
                        // acomptes are fetched and attached to the current entity.
                        BusinessResult<List<AcompteTVA>> resultat = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeAcompte(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.CurrentItems.CurrentItem.Id, true);
                        result.Merge(resultat);
                        if (result.IsSuccess)
                        {
                            declarationTvaChargee.ListeAcompte = resultat.Value;
                        }
                    }
                    else
                    {
                        //Chargement de la déclaration
                        BusinessResult<DeclarationTVA> resultat = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.CurrentItems.CurrentItem.Id, niveauContenu);
                        result.Merge(resultat);
                        if (result.IsSuccess)
                        {
                            declarationTvaChargee = resultat.Value;
                        }
                    }
                    if (result.IsSuccess)
                    {
                        // Au cas ou l'état de la déclaration TVA est généré mais que le formulaire n'a pas encore été reçu.
                        if (CurrentItems.CurrentItem.EtatDecl == EtatDeclarationTVA.Genere && CurrentItems.CurrentItem.FormulaireTVACode.IsNullOrEmpty())
                        {
                            var formulaireCorrespondant = this.FormulaireDataProvider.ChargerListeFormulairePourUnePeriodicite(
                                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                                this.CurrentItems.CurrentItem.Periodicite,
                                this.CurrentItems.CurrentItem.DateDeclaration.Value);
                            result.Merge(formulaireCorrespondant);
                            if (result.IsSuccess && formulaireCorrespondant.Value.IsNotNullOrEmpty())
                            {
                                // Pour forcer le service à recevoir le code du formulaire à la définition du formulaire correspondant
                                var resultEnregistrement = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVACloturee(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.Id, formulaireCorrespondant.Value);
                                result.Merge(resultEnregistrement);
                                if (result.IsSuccess && !resultEnregistrement.Value.IsNullOrEmpty())
                                {
                                    this.CurrentItems.CurrentItem.SetValueWithoutEdit(
                                        DeclarationTVAView.FormulaireTVACodeProperty, resultEnregistrement.Value
                                        );
                                }
                            }
                        }
                        else
                        {
                            // In every other case the rules check whether the declaration has to
                            // change after form or settings updates; this path can delete acomptes
                            // and save.
                            result.Merge(this.GererModificationsDeclarationTVA());
                        }
                    }
                    if (result.IsSuccess && declarationTvaChargee != null)
                    {
                        // The edit passed in is replayed only when the result has no violations
                        // and the loaded declaration is not Genere. Otherwise null is passed and
                        // only the loaded server values are copied.
                        this.SetValuesDeclTvaView(result.HasViolations() || declarationTvaChargee.EtatDecl == EtatDeclarationTVA.Genere ? null : uptadingDeclarationTva, declarationTvaChargee, niveauContenu);
                    }
                }
                finally
                {
                    // The wait status is turned off in finally, so a failed service call does not
                    // leave it on.
                    Wait.DisableWaitStatus();
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode de mise à jour de la déclaration TVA en fonction des modifications du formulaireTVA
        /// </summary>
        /// <returns>Résultat de l'appel</returns>
        private BusinessResult GererModificationsDeclarationTVA()
        {
            // The preferences must load before the rule runs. The rule receives the current row,
            // the whole list, the company periodicity fields, the fiscal years and the
            // preferences, and reports through supprimerAcompte whether acomptes must go.
            BusinessResult result = new BusinessResult();
            var tvaPreferences = this.TVAPrefDataProvider.ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
            result.Merge(tvaPreferences);
            if (result.IsSuccess)
            {
                bool supprimerAcompte = false;
                result.Merge(DeclarationTVAUIRules.GererMiseAjourDeclarationTVA(this.CurrentItems.CurrentItem, CurrentItems, this.periodiciteTVADossierPermanent, this.datePeriodiciteTVADossierPermanent, this.Exercices, tvaPreferences.Value?.CalculPointageExistantAutorise, tvaPreferences.Value, out supprimerAcompte));
                // Only a successful result that carries violations leads to acompte deletion and a
                // save. The save's own return value is not checked here.
                if (result.IsSuccess && result.HasViolations())
                {
                    if (supprimerAcompte)
                    {
                        result.Merge(this.SupprimerAcomptesChgtPeriodicite());
                    }

                    if (result.IsSuccess)
                    {
                        this.Manager.SaveExecutedDefault(this);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Supprimer les acomptes TVA lors d'un changement de périodicité
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        private BusinessResult SupprimerAcomptesChgtPeriodicite()
        {
            var result = new BusinessResult();
            // The rule lists the acompte ids that no longer fit the periodicity; an empty list
            // returns an empty result without calling the service.
            var listeAcpteASupprimer = DeclarationTVARules.ObtenirListeAcpteASupprimerSuiteChgtPeriodicite(this.CurrentItems.CurrentItem.UpdatingEntity);
            if (listeAcpteASupprimer.IsNotNullOrEmpty())
            {
                result = ServiceProviderHelper<IDeclarationTVAService>.Instance.SupprimerListeAcompteTVA(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.Id, listeAcpteASupprimer);
                if (result.IsSuccess)
                {
                    // The PreviewDeleteItems handler is detached while the rows are removed
                    // locally, so its dialogs and its own service deletion are not triggered for
                    // acomptes already deleted on the server. It is reattached straight
                    // afterwards.
                    DeclarationTVAView.ListeAcompteProperty.PreviewDeleteItems -= ListeAcompteProperty_PreviewDeleteItems;
                    this.CurrentItems.CurrentItem.ListeAcompte.RemoveWhere(acpt => listeAcpteASupprimer.Contains(acpt.Id));
                    DeclarationTVAView.ListeAcompteProperty.PreviewDeleteItems += ListeAcompteProperty_PreviewDeleteItems;
                }
            }

            return result;
        }

        /// <summary>
        /// Chargement de la liste des déclarations TVA
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public bool ChargerListeDeclaration()
        {
            BusinessResult result = new BusinessResult();
            Wait.EnableWaitStatus();
            // The flag stays set for the whole load, so the selection changes caused by LoadFrom
            // and the moves below do not each reload the details.
            estChargementListeEnCours = true;
            try
            {
                DeclarationTVA declTvaCourante = null;
                bool estEncours = false;
                bool estAjout = false;
                // Before reloading, the edit and add state of the selected declaration and its
                // edited entity are kept, then the edit is cancelled so the list can be replaced.
                if (this.CurrentEntities.Count != 0 && this.CurrentItems.CurrentItem != null)
                {
                    estEncours = this.CurrentItems.CurrentItem.IsEditing;
                    estAjout = this.CurrentItems.CurrentItem.IsAdding;
                    declTvaCourante = this.CurrentItems.CurrentItem.UpdatingEntity;
                    this.CancelEdit();
                }

                // The provider is emptied first so the load reads from the server. Montants are
                // requested only when details are visible.
                this.DeclarationsTVADataProvider.Clear();
                BusinessResult<List<DeclarationTVA>> resultat = this.DeclarationsTVADataProvider.ChargerDeclarationsEntrepriseParNiveau(
                   UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise,
                   NiveauContenuDeclarationTVA.Entete | (this.EstDetailMontantsVisible ? NiveauContenuDeclarationTVA.Montants : NiveauContenuDeclarationTVA.Entete));
                result.Merge(resultat);

                if (result.IsSuccess && resultat.Value != null)
                {
                    this.CurrentEntities.LoadFrom(resultat.Value);
                    // The last row is selected first. If a declaration was current before, it is
                    // selected again, and its editing state is kept only if it was found and the
                    // move succeeded.
                    this.CurrentItems.MoveCurrentToLast();
                    if (declTvaCourante != null)
                    {
                        DeclarationTVAView declTVAView = CurrentItems.FirstOrDefault(decl => decl.Id.IsEqual(declTvaCourante.Id));
                        estEncours = (declTVAView != null && CurrentItems.MoveCurrentTo(declTVAView)) && estEncours;
                    }

                    // The wait status is turned off around the follow-up step and turned on again
                    // afterwards, so the outer finally turns off a status that is on.
                    Wait.DisableWaitStatus();
                    try
                    {
                        // A declaration that was being added is put back as a committed row with
                        // its unsaved entity. Otherwise the details are reloaded, replaying the
                        // edited entity when it was being edited.
                        if (estAjout)
                        {
                            CurrentItems.AddEntity(declTvaCourante, ListViewAddState.Committed);
                        }
                        else
                        {
                            result.Merge(this.ChargerDeclarationTVA(estEncours ? declTvaCourante : null));
                        }
                    }
                    finally
                    {
                        Wait.EnableWaitStatus();
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
                // The flag is reset in finally, so a failed load does not block later reloads on
                // selection change.
                estChargementListeEnCours = false;
            }

            // Errors are reported here, and success is returned to Manager_LoadExecuted or to the
            // other callers.
            return this.CheckBusinessResult(result);
        }

        /// <summary>
        /// Met à jour la déclaration TVA view avec le résultat du chargement
        /// </summary>
        /// <param name="declarationModifiee">Déclaration TVA modifiée</param>
        /// <param name="declarationChargee">Déclaration TVA chargée</param>
        /// <param name="niveauContenuCharge">Niveau de contenu chargé</param>
        private void SetValuesDeclTvaView(DeclarationTVA declarationModifiee, DeclarationTVA declarationChargee, NiveauContenuDeclarationTVA niveauContenuCharge)
        {
            // Nothing happens when both arguments are null. The row is found by the loaded
            // declaration's id, or by the edited one's id when nothing was loaded; if it is not in
            // the list, nothing happens.
            if (declarationChargee == null && declarationModifiee == null)
            {
                return;
            }
            Guid declarationId = (declarationChargee ?? declarationModifiee).Id;
            DeclarationTVAView declarationView = CurrentItems.FirstOrDefault(decl => decl.Id.IsEqual(declarationId));
            if (declarationView == null)
            {
                return;
            }

            // Valeurs chargées.
            if (declarationChargee != null)
            {
                // Server-owned values such as state, send state, generation and closing dates,
                // regularisation entry ids and control flags are written without edit, so the row
                // is not put into edit mode.
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EtatDeclProperty, declarationChargee.EtatDecl);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EtatEnvoiProperty, declarationChargee.EtatEnvoi);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.DtGenerationProperty, declarationChargee.DtGeneration);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.DtGenerationRembtProperty, declarationChargee.DtGenerationRembt);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.DateClotureProperty, declarationChargee.DateCloture);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EcriRegulIdProperty, declarationChargee.EcriRegulId);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EstCalculEncaisProperty, declarationChargee.EstCalculEncais);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EstControleEcartOkProperty, declarationChargee.EstControleEcartOk);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EstControleEncaisOkProperty, declarationChargee.EstControleEncaisOk);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EstControleMouvementOkProperty, declarationChargee.EstControleMouvementOk);
                declarationView.SetValueWithoutEdit(DeclarationTVAView.EcriRegulEncaisIdProperty, declarationChargee.EcriRegulEncaisId);

                // Acomptes are copied only when the level contains that flag, sorted by DtAcompte.
                // A null list becomes an empty one.
                if ((niveauContenuCharge & NiveauContenuDeclarationTVA.Acomptes) == NiveauContenuDeclarationTVA.Acomptes)
                {
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.ListeAcompteProperty, declarationChargee.ListeAcompte == null ? new List<AcompteTVA>() : declarationChargee.ListeAcompte.OrderBy(e => e.DtAcompte).ToList());
                }
                // Amounts are copied only when Montants was requested, so with details hidden the
                // amounts already in the view are left as they are.
                if ((niveauContenuCharge & NiveauContenuDeclarationTVA.Montants) == NiveauContenuDeclarationTVA.Montants)
                {
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.MontantADecaisserProperty, declarationChargee.MontantADecaisser);
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.MontantARembourserProperty, declarationChargee.MontantARembourser);
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.MontantAReporterProperty, declarationChargee.MontantAReporter);
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.MontantTVABruteProperty, declarationChargee.MontantTVABrute);
                    declarationView.SetValueWithoutEdit(DeclarationTVAView.MontantTVADeductibleProperty, declarationChargee.MontantTVADeductible);
                }
            }

            // Modification véhiculée par processus TVA.
            if (declarationModifiee != null)
            {
                // The edited values are replayed through the normal setters inside BeginEdit, so
                // their Changed handlers run while validation is suspended by the flag.
                // Periodicite is set before DateDeclaration because the date handler reads the
                // periodicity to recompute the reference date and may blank the form code set
                // above.
                declarationView.ModificationAutomatiqueEnCours = true;
                declarationView.BeginEdit();
                declarationView.FormulaireTVACode = declarationModifiee.FormulaireTVACode;
                declarationView.EstCalculAPartirPtageExistant = declarationModifiee.EstCalculAPartirPtageExistant;
                declarationView.EstCalculEncaisManuel = declarationModifiee.EstCalculEncaisManuel;
                declarationView.ModeCalcul = declarationModifiee.ModeCalcul;
                declarationView.EstANouveauxExclus = declarationModifiee.EstANouveauxExclus;
                declarationView.DateDebutRecherche = declarationModifiee.DateDebutRecherche;
                declarationView.Periodicite = declarationModifiee.Periodicite;
                declarationView.DateDeclaration = declarationModifiee.DateDeclaration;
                declarationView.ModificationAutomatiqueEnCours = false;
            }
        }

        #endregion

        #region Notifications mono/multidossier

        /// <summary>
        /// Notification associé à une modification/création/suppression d'une déclaration TVA.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first use and listens only to CaracteristiqueDeclTVA
                // messages.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.CaracteristiqueDeclTVA;
                }
                return _notificationManager;
            }
        }
        
        /// <summary>
        /// Déclencher alerte notification
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Public entry that asks the notification manager to process the messages it has
            // received.
            NotificationManager.TraiterMessages();
        }

        private NotificationManager _notificationManager;

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
        }

        /// <summary>
        /// Ajoute la notification associé à une modification/création d'une déclaration TVA.
        /// </summary>
        private void AjouterNotificationCaracDeclTVA()
        {            
            // Queues a characteristics message; it is sent with the others at the end of
            // Manager_SaveExecuted.
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.CaracteristiqueDeclTVA);
        }

        /// <summary>
        /// Ajoute la notification associé à une modification ou une validation du pointage TVA.
        /// </summary>
        private void AjouterNotificationPointageTVA()
        {
            // Queued once for each deleted declaration in Manager_SaveExecuted.
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.PointageTVA);
        }
        #endregion

        #endregion

        #endregion

        #region Autorisation modificaiton de la date de début de recherche

        /// <summary>
        /// Commande d'autoriser la modificaiton de la date de début de recherche
        /// </summary>
        /// <unitTest>SaisieDeclarationTVAModuleTest.AutoriserModificationDateDebRechercheCommandTest</unitTest>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand AutoriserModificationDateDebRechercheCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(AutoriserModificationDateDebRechercheCommandProperty);
            }
        }
        /// <summary>
        /// Champ de liaison de <see cref="AutoriserModificationDateDebRechercheCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<SaisieDeclarationTVAModule> AutoriserModificationDateDebRechercheCommandProperty
            = new ViewCommandProperty<SaisieDeclarationTVAModule>("AutoriserModificationDateDebRechercheCommand", AutoriserModificationDateDebRechercheCommandProperty_Execute, AutoriserModificationDateDebRechercheCommandProperty_CanExecute);
        private static void AutoriserModificationDateDebRechercheCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Allowed only when a declaration is selected and its state still allows changes.
            e.CanExecute = e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.CurrentItem != null
                && DeclarationTVARules.EstPossibleModifierDeclarationTVA(e.EntityView.CurrentItems.CurrentItem.EtatDecl);

        }
        private static void AutoriserModificationDateDebRechercheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieDeclarationTVAModule> e)
        {
            // Unlocks editing of the search start date on the selected declaration, then refreshes
            // the command.
            e.EntityView.CurrentItems.CurrentItem.EstPossibleModifierDateDebRecherche = true;
            e.Command.Refresh();
        }
        #endregion

        #region Rafraîchissement
        /// <summary>
        /// Commande de rafraichissement des données TVa liées à l'entreprise en cours.
        /// </summary>
        public ViewCommand RafraichirDeclarationCommand { get { return this.GetValue(RafraichirDeclarationCommandProperty); } }
        /// <summary>
        /// Champ de liaison de <see cref="RafraichirDeclarationCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<SaisieDeclarationTVAModule> RafraichirDeclarationCommandProperty
            = new ViewCommandProperty<SaisieDeclarationTVAModule>("RafraichirDeclarationCommand", RafraichirDeclarationCommandProperty_Execute);
        /// <summary>
        /// Action a effectué pour la commande <see cref="RafraichirDeclarationCommandProperty"/>
        /// </summary>
        /// <param name="sender">L'objet qui a envoyé l'évenement.</param>
        /// <param name="e">Les arguments relatifs à l'action.</param>
        private static void RafraichirDeclarationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieDeclarationTVAModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                // Any pending edit is cancelled before the reload.
                if (e.EntityView.IsEditing)
                {
                    e.EntityView.Manager.CancelExecutedDefault(sender);
                }
                // The deadline of the current declaration is kept so it can be compared after the
                // company data is read again.
                DateTime? dateLimiteDeclaration = null;
                if (e.EntityView.CurrentItems.CurrentItem != null)
                {
                    dateLimiteDeclaration = e.EntityView.CurrentItems.CurrentItem.DateLimiteDepotDeclaration;
                }

                // The company in the dossier context is invalidated, so the reload through
                // LoadExecutedDefault reads its VAT settings again before reloading the list.
                e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderEntreprise();
                e.EntityView.Manager.LoadExecutedDefault(sender);

                // After the reload, the deadline of the current declaration is compared with the
                // saved one using object.Equals, which treats two null values as equal. Only a
                // difference is written back to the server.
                if (e.EntityView.CurrentItems.CurrentItem != null
                    && !object.Equals(dateLimiteDeclaration, e.EntityView.CurrentItems.CurrentItem.DateLimiteDepotDeclaration))
                {
                    // Mise a jour dans la declaration TVA
                    e.EntityView.CheckBusinessResult(
                        ServiceProviderHelper<IDeclarationTVAService>.Instance.MettreAJourDateLimiteDepotDeclarationTVA(
                            e.EntityView.CurrentItems.CurrentItem.DossierId,
                            e.EntityView.CurrentItems.CurrentItem.Id,
                            e.EntityView.CurrentItems.CurrentItem.DateLimiteDepotDeclaration)
                            );
                }

                // The dossier's dictionaries are updated on every refresh; the result is only
                // reported.
                e.EntityView.CheckBusinessResult(
                    ServiceProviderHelper<IEntrepriseService>.Instance.MettreAJourDictionnaires(
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId));

            }
            finally
            {
                // The wait status is turned off in finally, so a failed step does not leave it on.
                Wait.DisableWaitStatus();
            }
        }
        #endregion
    }
}
