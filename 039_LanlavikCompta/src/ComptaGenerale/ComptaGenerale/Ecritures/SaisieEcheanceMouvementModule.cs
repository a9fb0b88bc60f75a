/*
 * Drives the grid where the due-date lines of one accounting movement are entered. Every business
 * rule is delegated to SaisieEcrituresMvtUIRulesBase and SaisieEcrituresRulesBase. The constructor
 * subscribes to static events of EcheanceMouvementUIView and to this module's list and manager
 * events, and OnInitialized adds the account and payment-mode lookup hooks. The handlers read
 * ParamEcheanceMvt, which stays null until Initialiser supplies it, and several of them do nothing
 * while it is null. Loading fills the grid from the parameter's list, new lines take defaults from
 * the movement or from the previous line, and amount, rate and total checks all measure against
 * the movement amount.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using IsDev = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using IsLook = Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Views;
using Lanlavik.Compta.Common;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieEcheanceMouvementModule : UIListModule<EcheanceMouvementUI, EcheanceMouvementUIView>
    {
        /// <summary>
        /// The instance and property events are static members of EcheanceMouvementUIView, so they
        /// are shared by every module instance. The list and manager events belong to this instance
        /// only.
        /// </summary>
        public SaisieEcheanceMouvementModule()
            : base()
        {
            EcheanceMouvementUIView.EcheanceMouvementUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView>>(EcheanceMouvementUIViewInstance_SetDefaultValues);
            EcheanceMouvementUIView.EcheanceMouvementUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView>>(EcheanceMouvementUIViewInstance_Validating);
            EcheanceMouvementUIView.EcheanceMouvementUIViewInstance.PreviewEdit += new EventHandler<EntityInstancePropertyBaseEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView>>(EcheanceMouvementUIViewInstance_PreviewEdit);
            EcheanceMouvementUIView.EcheanceMouvementUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView>>(EcheanceMouvementUIViewInstance_Initialized);
            EcheanceMouvementUIView.TauxProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, decimal?>>(TauxProperty_Changed);
            EcheanceMouvementUIView.MontantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, decimal?>>(MontantProperty_Changed);
            EcheanceMouvementUIView.ModeReglementIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, Guid?>>(ModeReglementIdProperty_Changed);
            EcheanceMouvementUIView.DateEcheanceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, DateTime?>>(DateEcheanceProperty_Changing);

            CurrentItemsProperty.PreviewAddItem += new EventHandler<PreviewAddItemEventArgs<EcheanceMouvementUIView>>(CurrentItemsProperty_PreviewAddItem);
            CurrentItemsProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<EcheanceMouvementUIView>>(CurrentItemsProperty_PreviewDeleteItems);

            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
        }

        /// <summary>
        /// Lookup events are keyed by the view property the lookup edits, so the CompteReglementId
        /// and ModeReglementId lookups each get their own Initialize handler.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            CompteLookupModule.LookupEvents[EcheanceMouvementUIView.CompteReglementIdProperty].Initialize += new EventHandler<IsLook.InitializeLookupModuleEventArgs<CompteLookupParams>>(SaisieEcheanceMouvementModule_Initialize);
            ModeReglementLookupModule.LookupEvents[EcheanceMouvementUIView.ModeReglementIdProperty].Initialize += new EventHandler<IsLook.InitializeLookupModuleEventArgs<ModeReglementLookupParams>>(LookupModeReglement_Initialize);
        }

        /// <summary>
        /// Resolved through InstanceFor on every access with the default description. It is only
        /// passed to the payment-mode update rule.
        /// </summary>
        private FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get
            {
                return this.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription);
            }
        }
        /// <summary>
        /// Combines the integer-part amount format with the currency precision from the parameters,
        /// so it requires ParamEcheanceMvt to be set before it is read.
        /// </summary>
        public String FormatMontants
        {
            get
            {
                return Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, this.ParamEcheanceMvt.PrecisionDevise);
            }
        }

        private void EcheanceMouvementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView> e)
        {
            // Toute ligne, chargée ou ajoutée, reçoit le format des montants à sa première
            // initialisation (la copie de valeurs garde le format déjà posé). Ce format dépend de
            // la précision de la devise portée par les paramètres.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues || ParamEcheanceMvt == null)
                return;

            e.EntityView.FormatMontant = this.FormatMontants;
        }

        /// <summary>
        /// When the existing lines already add up to the movement amount, the add is cancelled
        /// through Handled and a save is queued instead. For example, a movement of 1000 with lines
        /// of 600 and 400 saves rather than opening a third line.
        /// </summary>
        private void CurrentItemsProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<EcheanceMouvementUIView> e)
        {
            // The lambda below captures this list reference, so the deferred save receives the
            // list as it was read here.
            List<EcheanceMouvementUI> listeEch = this.UpdatingEntity.CurrentItems;

            //S?curit? contre la violation d'acc?s m?moire. La x64  + .NET 4.0, provoque le
            //lancement d'un ex?cution avec instance nulle lors du 3?me passage dans le contructeur du module.
            if (ParamEcheanceMvt != null)
            {
                if (ParamEcheanceMvt.MontantMouvement.Equals(SaisieEcrituresMvtUIRulesBase.CalculerCumulMontantEcheance(listeEch)))
                {
                    e.Handled = true;
                    //ON force la sauvegarde et on remonte la fen?tre. SaveExecuted indique si probl?me pour bien ex?cuter
                    //le CheckBusinessResult
                    ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.Manager.SaveExecutedDefault(listeEch);
                    }), System.Windows.Threading.DispatcherPriority.Input, null);
                }
            }
        }

        /// <summary>
        /// A line without an amount skips this check. Otherwise the line is checked against all
        /// current lines and the movement amount, and the result is reported on the line's view.
        /// ParamEcheanceMvt is not null-checked here.
        /// </summary>
        private void EcheanceMouvementUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView> e)
        {
            if (e.EntityView.Montant.HasValue)
            {
                Lanlavik.Data.BusinessResult businessResult = SaisieEcrituresMvtUIRulesBase.ControlerEcheance(this.UpdatingEntity.CurrentItems, e.EntityView.UpdatingEntity, ParamEcheanceMvt.MontantMouvement);
                e.EntityView.CheckBusinessResult(businessResult);
            }
        }

        /// <summary>
        /// A null or empty mode is ignored. The rule updates the entity from the data provider, and
        /// the updated values are copied back into the view only when the result passes.
        /// </summary>
        private void ModeReglementIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, Guid?> e)
        {
            if (!e.EntityView.ModeReglementId.IsNullOrEmpty())
            {
                EcheanceMouvementUI updatingEcheanceMvt = e.EntityView.UpdatingEntity;

                Lanlavik.Data.BusinessResult businessResult = SaisieEcrituresMvtUIRulesBase.MAJChangementModeReglement(updatingEcheanceMvt, this.FournisseurDonneesEcriture);
                if (e.EntityView.CheckBusinessResult(businessResult))
                    e.EntityView.SetValues(updatingEcheanceMvt, false);
            }
        }

        /// <summary>
        /// Runs before the new date is committed, checking the proposed value rather than the
        /// current one. Whether a failed check blocks the change depends on CheckBusinessResult.
        /// </summary>
        private void DateEcheanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, DateTime?> e)
        {
            Lanlavik.Data.BusinessResult businessResult = SaisieEcrituresMvtUIRulesBase.ControlerDateEcheance(e.EntityView.UpdatingEntity, e.ProposedValue);
            e.EntityView.CheckBusinessResult(businessResult);
        }

        /// <summary>
        /// Runs after a save, and only when the grid has a current line. It checks that the
        /// cumulative amount of the module entity's lines matches the movement amount.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (base.CurrentItems != null && base.CurrentItems.CurrentItem != null)
            {
                Lanlavik.Data.BusinessResult businessResult = SaisieEcrituresMvtUIRulesBase.ControlerCumulMontantListeEcheance(this.Entity.CurrentItems, ParamEcheanceMvt.MontantMouvement);
                this.CheckBusinessResult(businessResult);
            }
        }

        /// <summary>
        /// The rule adjusts the entity from the new amount and the movement amount, and the whole
        /// entity is then copied back so the view shows every recomputed field.
        /// </summary>
        private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, decimal?> e)
        {
            EcheanceMouvementUI updatingEntity = e.EntityView.UpdatingEntity;

            SaisieEcrituresMvtUIRulesBase.MAJMontantEcheanceMvt(updatingEntity, ParamEcheanceMvt.MontantMouvement);
            e.EntityView.SetValues(updatingEntity, false);
        }

        /// <summary>
        /// Same path as the amount handler, but the rate is the input and the currency precision is
        /// passed along, so the derived amount is rounded to the currency's decimals.
        /// </summary>
        private void TauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView, decimal?> e)
        {
            EcheanceMouvementUI updatingEntity = e.EntityView.UpdatingEntity;

            SaisieEcrituresMvtUIRulesBase.MAJTauxEcheanceMvt(updatingEntity, ParamEcheanceMvt.MontantMouvement, ParamEcheanceMvt.PrecisionDevise);
            e.EntityView.SetValues(updatingEntity, false);
        }

        /// <summary>
        /// The grid's entities come from the list carried by the parameter. Nothing is loaded when
        /// either the parameter or its list is null.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            //S?curit? contre la violation d'acc?s m?moire. La x64  + .NET 4.0, provoque le
            //lancement d'un ex?cution avec instance nulle lors du 3?me passage dans le contructeur du module.
            if (ParamEcheanceMvt != null && ParamEcheanceMvt.ListeEcheanceMvtUI != null)
            {
                base.CurrentEntities.LoadFrom(ParamEcheanceMvt.ListeEcheanceMvtUI);
            }
        }

        /// <summary>
        /// CurrentEntities already counts the line being added. A count of 1 therefore means the
        /// first line, and the previous line sits at index count minus 2; for example, with two
        /// existing lines the count is 3 and index 1 is read.
        /// </summary>
        private void EcheanceMouvementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView> e)
        {

            if (ParamEcheanceMvt != null)//S?curit? contre la violation d'acc?s m?moire.
            {
                // Each new line is recordable, gets a fresh Guid, and carries the movement's
                // dossier, exercise and movement ids. It starts unblocked and not lettered.
                e.IsRecordable = true;
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.DossierId = ParamEcheanceMvt.DossierId;
                e.NewEntity.ExerciceId = ParamEcheanceMvt.ExerciceId;
                e.NewEntity.MouvementId = ParamEcheanceMvt.MouvementId;
                e.NewEntity.EstBloquee = false;
                e.NewEntity.StatutReglement = StatutReglementEcheance.NonLettree;
                int countEch = this.CurrentEntities.Count;

                if (countEch == 1)
                {
                    // The first line takes the movement's preset account, date and payment mode,
                    // and the whole movement amount at a rate of 100.
                    e.NewEntity.CompteReglementId = ParamEcheanceMvt.VPDCompteReglementIdPremiereLigneEcheance;

                    // The preset date is applied only when it has a value, so the new entity
                    // otherwise keeps its existing date.
                    if (ParamEcheanceMvt.VPDDateEcheancePremiereLigneEcheance.HasValue)
                    {
                        e.NewEntity.DateEcheance = ParamEcheanceMvt.VPDDateEcheancePremiereLigneEcheance.Value;
                    }

                    e.NewEntity.ModeReglementId = ParamEcheanceMvt.VPDModeReglementIdPremiereLigneEcheance;
                    e.NewEntity.Montant = ParamEcheanceMvt.MontantMouvement;
                    e.NewEntity.Taux = 100m;
                }
                else
                {
                    EcheanceMouvementUI previousEcheance = this.CurrentItems[countEch - 2].UpdatingEntity;

                    // Later lines repeat the previous line's payment mode and account.
                    e.NewEntity.ModeReglementId = previousEcheance.ModeReglementId;
                    e.NewEntity.CompteReglementId = previousEcheance.CompteReglementId;
                    // The next due date is derived from the previous line's date and the
                    // movement's account.
                    e.NewEntity.DateEcheance = SaisieEcrituresUIRulesBase.InitialiserDateEcheanceSuivante(previousEcheance.DateEcheance, ParamEcheanceMvt.CompteMouvement);
                    //Initializes the montant and taux according to remains.
                    e.NewEntity.Montant = SaisieEcrituresMvtUIRulesBase.CalculerMontantEcheance(this.CurrentEntities, ParamEcheanceMvt.MontantMouvement, ParamEcheanceMvt.PrecisionDevise);
                    // The rate is what the existing lines leave over, matching the amount computed
                    // on the line above.
                    e.NewEntity.Taux = SaisieEcrituresMvtUIRulesBase.CalculerTauxRestantEcheanceMvt(this.CurrentEntities);
                }
            }
        }

        /// <summary>
        /// Restricts the account lookup to the parameter's dossier and exercise. Accounts may be
        /// created automatically or manually, but unknown codes cannot be typed in, and the account
        /// is optional.
        /// </summary>
        private void SaisieEcheanceMouvementModule_Initialize(object sender, IsLook.InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            //S?curit? contre la violation d'acc?s m?moire. La x64  + .NET 4.0, provoque le
            //lancement d'un ex?cution avec instance nulle lors du 3?me passage dans le contructeur du module.
            if (ParamEcheanceMvt != null)
            {
                e.Params.Filtres.FiltreCompte.DossierId = ParamEcheanceMvt.DossierId;
                e.Params.Filtres.FiltreCompte.ExerciceId = ParamEcheanceMvt.ExerciceId;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseSaisieInexistant = false;
                e.Params.AutoriseCreationAutomatique = true;
                e.Params.AutoriseCreationManuelle = true;
                e.Params.EstCompteObligatoire = false;
            }
        }

        /// <summary>
        /// Restricts the payment-mode lookup to the parameter's dossier and exercise.
        /// </summary>
        private void LookupModeReglement_Initialize(object sender, IsLook.InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
        {
            //S?curit? contre la violation d'acc?s m?moire. La x64  + .NET 4.0, provoque le
            //lancement d'un ex?cution avec instance nulle lors du 3?me passage dans le contructeur du module.
            if (ParamEcheanceMvt != null)
            {
                e.Params.DossierId = ParamEcheanceMvt.DossierId;
                e.Params.ExerciceId = ParamEcheanceMvt.ExerciceId;
            }
        }

        /// <summary>
        /// Only existing lines are checked, because lines being added skip this block.
        /// ParamEcheanceMvt is not null-checked here.
        /// </summary>
        private void EcheanceMouvementUIViewInstance_PreviewEdit(object sender, EntityInstancePropertyBaseEventArgs<EcheanceMouvementUI, EcheanceMouvementUIView> e)
        {
            //Interdit de modifier une ?ch?ance lettr?e.
            if (!e.EntityView.IsAdding)
            {
                // The entry's origin is checked first, and the line's settlement state is merged
                // in only if that check passes, with true marking an edit.
                Lanlavik.Data.BusinessResult result = SaisieEcrituresRulesBase.ControlerModificationEcheanceEcritureGC(this.ParamEcheanceMvt.ProvenanceEcriture);
                if (result.IsSuccess)
                {
                    result.Merge(SaisieEcrituresMvtUIRulesBase.ControlerModificationSuppressionEcheanceRglt(e.EntityView.UpdatingEntity, true));
                }

                // On failure, every violation message is shown in a warning and the edit is
                // cancelled through Handled. On success, any remaining messages go to the line
                // view.
                if (!result.IsSuccess)
                {
                    Lanlavik.Windows.DialogBox.Warning(result.GetAllViolationMessages());
                    e.Handled = true;
                    return;
                }
                e.EntityView.CheckBusinessResult(result);
            }
        }

        /// <summary>
        /// Same sequence as the edit check, but with false marking a deletion. The result is
        /// reported at module level.
        /// </summary>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<EcheanceMouvementUIView> e)
        {
            //S?curit? contre la violation d'acc?s m?moire. La x64  + .NET 4.0, provoque le
            //lancement d'un ex?cution avec instance nulle lors du 3?me passage dans le contructeur du module.
            if (ParamEcheanceMvt != null)
            {
                //Interdit de supprimer une ?ch?ance lettr?e.
                Lanlavik.Data.BusinessResult result = SaisieEcrituresRulesBase.ControlerModificationEcheanceEcritureGC(this.ParamEcheanceMvt.ProvenanceEcriture);
                if (result.IsSuccess)
                {
                    // Only the grid's current line is checked, not each item carried by the event
                    // arguments.
                    result.Merge(SaisieEcrituresMvtUIRulesBase.ControlerModificationSuppressionEcheanceRglt(this.CurrentItems.CurrentItem.UpdatingEntity, false));
                }

                if (!result.IsSuccess)
                {
                    Lanlavik.Windows.DialogBox.Warning(result.GetAllViolationMessages());
                    e.Handled = true;
                    return;
                }
                this.CheckBusinessResult(result);
            }
        }

        #region R?g?n?RationUIAvecCrit?res

        /// <summary>
        /// The total tree, keyed by Id with sums of Taux and Montant, is built only once.
        /// InitTotals runs on every call.
        /// </summary>
        public void InitialiserDataTotal()
        {
            #region DataTotal
            if (!base.CurrentItems.DataTotal.IsInitialized)
            {
                base.CurrentItems.DataTotal.InitTree(EcheanceMouvementUIView.IdProperty.Name);
                base.CurrentItems.DataTotal.AddSum(EcheanceMouvementUIView.TauxProperty.Name);
                base.CurrentItems.DataTotal.AddSum(EcheanceMouvementUIView.MontantProperty.Name);
            }
            #endregion
            base.CurrentItems.InitTotals();
        }

        /// <summary>
        /// Call after opening, so that a movement with no due dates starts directly on a new line.
        /// </summary>
        public void PasserEnCreationSuiteOuverture()
        {
            //S'il n'y a pas de ligne d'ech?ance, on passe en cr?ation automatiquement.
            if (this.CurrentEntities.Count == 0)
            {
                this.Manager.AppendExecutedDefault(this.CurrentItems);
            }
        }

        /// <summary>
        /// A null argument leaves the previous parameter in place.
        /// </summary>
        public void Initialiser(ParamEcheanceMouvement parametre)
        {
            if (parametre != null)
                this.ParamEcheanceMvt = parametre;
        }
        #endregion

        #region R?g?n?RationUIAvecCrit?res
        /// <summary>
        /// Supplies the movement amount, currency precision, dossier, exercise, first-line defaults
        /// and the list to load. It is null until Initialiser sets it.
        /// </summary>
        private ParamEcheanceMouvement ParamEcheanceMvt { get; set; }

        #endregion
    }
}
