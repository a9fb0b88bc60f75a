/*
 * Drives the editing of an unpaid-VAT line and its split list (ListeEclatement), where each row
 * carries a VAT code, a rate, TTC debit or credit amounts and a share percentage. The constructor
 * hooks handlers onto the detail and header views, and MetAJourContexte must run first: it stores
 * the exercise, recomputes amounts, loads the entity and sets up totals and sorting. Edits to TTC,
 * percentage or code on a row are turned into recomputed values by RepartitionTVANonRegleeRules
 * and pushed back into the row view. The split's running totals feed SoldeMontantTTCDejaReparti,
 * which the header validation and new-row preview use for the balance check.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class SaisieLigneTVANonRegleeModule : UIItemModule<LigneTVANonReglee, SaisieLigneTVANonReglee.LigneTVANonRegleeView>
    {

        /// <summary>
        /// True only while SupprimerRepartition runs, so the header Validating handler skips the
        /// balance check during that method's own Validate call.
        /// </summary>
        private bool ModeSuppressionEnCours = false;

        /// <summary>
        /// Stays null until MetAJourContexte runs; the code lookup passes it on as its exercise
        /// filter.
        /// </summary>
        private Guid? exerciceIdCourant;
        /// <summary>
        /// Resolved again through InstanceFor on every access rather than kept in a field.
        /// </summary>
        private TVADataProvider TVADataProvider
        {
            get { return this.InstanceFor<TVADataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider.Description); }
        }

        /// <summary>
        /// The handlers are attached to the detail and header view descriptions, so they fire on
        /// every row or header edit. Both TTC properties share one handler, which tells debit from
        /// credit by e.Property.
        /// </summary>
        public SaisieLigneTVANonRegleeModule()
            : base()
        {
            LigneTVANonRegleeDetailView.MontantTTCDebitProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>>(MontantTTCProperty_Changed);
            LigneTVANonRegleeDetailView.MontantTTCCreditProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>>(MontantTTCProperty_Changed);
            LigneTVANonRegleeDetailView.PourcentageRepartitionProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>>(PourcentageRepartitionProperty_Changed);
            LigneTVANonRegleeDetailView.TvaIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid>>(TvaIdProperty_Changed);
            LigneTVANonRegleeDetailView.LigneTVANonRegleeDetailViewInstance.SetDefaultValues += LigneTVANonRegleeDetailViewInstance_SetDefaultValues;
            LigneTVANonRegleeDetailView.LigneTVANonRegleeDetailViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>>(LigneTVANonRegleeDetailViewInstance_Validating);
            CodeTVALookupModule.LookupEvents[LigneTVANonRegleeDetailView.TvaIdProperty].Initialize += this.CodeTVALookup_Initialize;
            TauxTVALookupModule.LookupEvents[LigneTVANonRegleeDetailView.TauxTvaProperty].Initialize += this.TauxTVALookup_Initialize;
            LigneTVANonRegleeView.LigneTVANonRegleeViewInstance.Validating += LigneTVANonRegleeViewInstance_Validating;
            LigneTVANonRegleeView.ListeEclatementProperty.PreviewAddItem += LigneRepartitionProperty_PreviewAddItem;
        }

        /// <summary>
        /// Limits the code lookup to the current dossier and exercise. It does not accept codes
        /// that are not in the list but does allow automatic creation.
        /// </summary>
        private void CodeTVALookup_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ExerciceId = this.exerciceIdCourant;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// The rate lookup depends on the code of the split row being edited. With no code, no
        /// TVAId is set and e.Handled is cleared. Either way, both ends of the date range are the
        /// line's entry date.
        /// </summary>
        private void TauxTVALookup_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            Guid? tvaId = this.CurrentItem.ListeEclatement.CurrentItem.UpdatingEntity.TvaId;
            if (tvaId.IsNullOrEmpty())
            {
                e.Handled = false;
            }
            else
            {
                e.Params.TVAId = tvaId.Value;
            }
            e.Params.DateDebut = this.CurrentItem.DateEcriture;
            e.Params.DateFin = this.CurrentItem.DateEcriture;
        }

        /// <summary>
        /// A debit amount takes priority: if MontantAutreDebit has a value the split is a debit of
        /// that amount, otherwise it is a credit of MontantAutreCredit or 0. For example, with
        /// debit null and credit 250, the result is credit and 250. The steps run in order: amounts
        /// to split, TTC from HT and TVA, then each row's percentage against the new amounts to
        /// split.
        /// </summary>
        internal void MetAJourContexte(LigneTVANonReglee ligneTVANonReglee, Guid exericeId)
        {
            exerciceIdCourant = exericeId;

            var estDebit = ligneTVANonReglee?.MontantAutreDebit.HasValue ?? false;
            var montantCredit = ligneTVANonReglee?.MontantAutreCredit ?? 0;

            decimal montantPourRepartition = estDebit ? ligneTVANonReglee.MontantAutreDebit.Value : montantCredit;
                        
            if (!TestUiFormProxy)
            {
                RepartitionTVANonRegleeRules.MettreAJourMontantARepartir(ligneTVANonReglee, estDebit, montantPourRepartition, false);

                RepartitionTVANonRegleeRules.MettreAJourMontantTTCAvecHTetTVA(ligneTVANonReglee);

                foreach(var repartition in ligneTVANonReglee.ListeEclatement)
                {
                    RepartitionTVANonRegleeRules.MettreAJourPourcentageRepartition(repartition, ligneTVANonReglee.MontantARepartirDebit, ligneTVANonReglee.MontantARepartirCredit, repartition.MontantTTCDebit, repartition.MontantTTCCredit);
                }

                // Assigned before the totals and sort setup, because both read the list through
                // CurrentItem.
                this.CurrentEntity = ligneTVANonReglee;

                InitializeDataTotalListeEclatement();

                InitializeSortDescription();
            }
        }
        
        /// <summary>
        /// The IsInitialized guard stops repeated calls from adding the same sums twice. The column
        /// names must match the strings read back through GetTotal below.
        /// </summary>
        private void InitializeDataTotalListeEclatement()
        {
            if (!this.CurrentItem.ListeEclatement.DataTotal.IsInitialized)
            {
                this.CurrentItem.ListeEclatement.DataTotal.AddSum("MontantTTCDebit");
                this.CurrentItem.ListeEclatement.DataTotal.AddSum("MontantTTCCredit");
                this.CurrentItem.ListeEclatement.DataTotal.AddSum("PourcentageRepartition");
                this.CurrentItem.ListeEclatement.InitTotals();   
            }
        }
        
        /// <summary>
        /// The list is cleared first so repeated calls do not stack sort keys. Rows are ordered by
        /// VAT code, then by rate.
        /// </summary>
        private void InitializeSortDescription()
        {
            this.CurrentItem.ListeEclatement.SortDescriptions.Clear();
            this.CurrentItem.ListeEclatement.SortDescriptions.Add(new SortDescription(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee.LigneTVANonRegleeDetailView.TvaIdProperty.Name, ListSortDirection.Ascending));
            this.CurrentItem.ListeEclatement.SortDescriptions.Add(new SortDescription(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee.LigneTVANonRegleeDetailView.TauxTvaProperty.Name, ListSortDirection.Ascending));
        }
        /// <summary>
        /// Asks for confirmation first. On OK it empties the split, resets totals, nulls both other
        /// amounts and returns the header's validation result. On cancel it returns false. The
        /// finally block resets the flag even if the dialog or validation throws.
        /// </summary>
        internal bool SupprimerRepartition()
        {
            ModeSuppressionEnCours = true;

            try
            {
                var clickSuppressionRepartition = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonRegleeForm.ConfirmationSuppressionRepartition"));

                if (clickSuppressionRepartition == MessageBoxResult.OK)
                {
                    this.CurrentItem.ListeEclatement.Clear();

                    this.CurrentItem.ListeEclatement.InitTotals();

                    this.CurrentItem.MontantAutreDebit = null;
                    this.CurrentItem.MontantAutreCredit = null;

                    return this.CurrentItem.Validate(CultureInfo.CurrentUICulture);
                }
                return false;
            }
            finally
            {
                ModeSuppressionEnCours = false;
            }
            
        }

        /// <summary>
        /// Collects the entities of every split row whose EditState is not New, which gives the
        /// comparison set for the code/rate uniqueness check.
        /// </summary>
        private List<LigneTVANonRegleeDetail>  DonneListeEclatementSansLigneCourante()
        {
            List<LigneTVANonRegleeDetail> ligneTVA = new List<LigneTVANonRegleeDetail>();

            foreach(var repartition in this.CurrentItem.ListeEclatement)
            {
                if(repartition.EditState != EditState.New)
                {
                    ligneTVA.Add(repartition.Entity);
                }
            }
            return ligneTVA;
        }

        /// <summary>
        /// Nets the split's TTC totals in the header's direction, with missing totals counted as 0.
        /// For example, if the debit total is 300, the credit total is 50 and the header has no TTC
        /// credit, the result is 300 − 50 = 250. With a TTC credit the same figures give −250.
        /// </summary>
        public decimal SoldeMontantTTCDejaReparti
        {
            get
            {
                decimal montantCreditDejaRepartit = this.CurrentItem.ListeEclatement.DataTotal.GetTotal("MontantTTCCredit") ?? 0;
                decimal montantDebitDejaRepartit = this.CurrentItem.ListeEclatement.DataTotal.GetTotal("MontantTTCDebit") ?? 0;

                if(this.CurrentItem.MontantTTCCredit == null)
                {
                    return montantDebitDejaRepartit - montantCreditDejaRepartit;
                }
                else
                {
                    return montantCreditDejaRepartit - montantDebitDejaRepartit;
                }

            }
        }

        /// <summary>
        /// When true, MetAJourContexte only records the exercise and skips every recomputation and
        /// the entity load.
        /// </summary>
        public bool TestUiFormProxy { get; set; }

        #region Handlers de contrôles

        /// <summary>
        /// The row's VAT code is loaded first. The further checks run only if that load succeeded,
        /// since the uniqueness check needs the loaded VAT. Those checks are: code entered,
        /// code/rate pair not already used by another non-new row, and row balanced.
        /// </summary>
        private void LigneTVANonRegleeDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView> e)
        {
            var BusinessResutLigneTva = TVADataProvider.ChargerTVA(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.TvaId);
            e.BusinessResult.Merge(BusinessResutLigneTva);
             
            if(e.BusinessResult.IsSuccess)
            {
                e.BusinessResult.Merge(RepartitionTVANonRegleeRules.ControlerCodeTVARenseigne(e.EntityView.UpdatingEntity));

                var listeEclatementSansLigneCourante = DonneListeEclatementSansLigneCourante();
                e.BusinessResult.Merge(RepartitionTVANonRegleeRules.ControlerCoupleCodeTauxTVAUnique(listeEclatementSansLigneCourante, e.EntityView.UpdatingEntity, BusinessResutLigneTva.Value));

                e.BusinessResult.Merge(RepartitionTVANonRegleeRules.ControlerLigneRepartitionEquilibree(e.EntityView.UpdatingEntity));
            }           
        }

        private void LigneTVANonRegleeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneTVANonReglee, LigneTVANonRegleeView> e)
        {
            //On teste pas lors de la suppression de la répartition
            if (!ModeSuppressionEnCours)
            {
                // Le montant de l'ensemble des ligneTVANonRegleeDetail doit être equilibré 
                decimal montantARepartir = e.EntityView.MontantARepartirDebit.HasValue ? e.EntityView.MontantARepartirDebit.GetValueOrDefault() : e.EntityView.MontantARepartirCredit.GetValueOrDefault();
                // The amount to split is the debit one when present, else the credit one or 0. It
                // is checked against the net already split.
                e.BusinessResult.Merge(RepartitionTVANonRegleeRules.ControlerRepartitionEquilibree(e.EntityView.UpdatingEntity, montantARepartir, SoldeMontantTTCDejaReparti));
            }
        }

        /// <summary>
        /// A cleared amount is ignored. Only the side that changed is passed to the percentage rule
        /// and the other side is null, so setting TTC debit to 100 passes (100, null). The HT/TVA
        /// split is then recomputed from that TTC, and SetValues copies the updated entity back
        /// into the row view.
        /// </summary>
        private void MontantTTCProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> e)
        {
            if (e.CurrentValue != null)
            {

                Nullable<decimal> oldValueTTCDebit = e.Property == LigneTVANonRegleeDetailView.MontantTTCDebitProperty ? e.CurrentValue : null;
                Nullable<decimal> oldValueTTCCredit = e.Property == LigneTVANonRegleeDetailView.MontantTTCCreditProperty ? e.CurrentValue : null;
                var repartition = e.EntityView.UpdatingEntity;

                RepartitionTVANonRegleeRules.MettreAJourPourcentageRepartition(repartition, this.CurrentItem.MontantARepartirDebit, this.CurrentItem.MontantARepartirCredit, oldValueTTCDebit, oldValueTTCCredit);

                bool estDebit = e.Property == LigneTVANonRegleeDetailView.MontantTTCDebitProperty;
                RepartitionTVANonRegleeRules.MettreAJourEclatementHTTVAParTTC(repartition, estDebit, e.CurrentValue);

                e.EntityView.SetValues(repartition);
            }
        }

        /// <summary>
        /// A cleared percentage is ignored. Otherwise the row's TTC is recomputed from the
        /// percentage and the header's amounts to split, then copied back into the view.
        /// </summary>
        private void PourcentageRepartitionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> e)
        {
            if (!e.CurrentValue.HasValue)
            {
                return;
            }

            var repartition = e.EntityView.UpdatingEntity;
            RepartitionTVANonRegleeRules.MettreAJourMontantTTCLigne(repartition, this.CurrentItem.MontantARepartirDebit, this.CurrentItem.MontantARepartirCredit, e.CurrentValue.Value);

            e.EntityView.SetValues(repartition);
        }

        /// <summary>
        /// The rate is read before the code change is applied so it can be compared afterwards. An
        /// empty code clears the rate. Otherwise the single rate valid on the entry date is
        /// fetched, and if that call fails the rate is left as it was. The fetch reads
        /// DateEcriture.Value, so the entry date must be set.
        /// </summary>
        private void TvaIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid> e)
        {
            Nullable<decimal> oldTauxTVA = e.EntityView.TauxTva;

            if (e.EntityView.TvaId.IsNullOrEmpty())
            {
                e.EntityView.TauxTva = null;
            }
            else
            {
                var tauxUnique = TVADataProvider.DonneTauxUniquePourCodeTVAADate(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.TvaId, CurrentItem.DateEcriture.Value);
                if (this.CheckBusinessResult(tauxUnique))
                {
                    e.EntityView.TauxTva = tauxUnique.Value;
                }
            }

            Nullable<decimal> newTauxTVA = e.EntityView.TauxTva;

            // The HT/TVA split is recomputed here only when the rate is unchanged, for example
            // when a new code has the same rate as the old one.
            if (oldTauxTVA == newTauxTVA)
            {
                var repartition = e.EntityView.UpdatingEntity;
                RepartitionTVANonRegleeRules.MettreAJourEclatementHTTVAParTaux(repartition, e.EntityView.TauxTva );
                e.EntityView.SetValues(repartition);
            }            
        }
        #endregion

        #region Handler ListeEclatement

        /// <summary>
        /// With an empty split the check is skipped. Otherwise, if the rows already balance the
        /// amount to split, e.Handled is set on the add request.
        /// </summary>
        private void LigneRepartitionProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<LigneTVANonRegleeDetailView> e)
        {
            if (CurrentItem.ListeEclatement.Any())
            {
                decimal montantARepartir = this.CurrentItem.MontantARepartirDebit.HasValue ? this.CurrentItem.MontantARepartirDebit.GetValueOrDefault() : this.CurrentItem.MontantARepartirCredit.GetValueOrDefault();
                var soldeIofferedResult = RepartitionTVANonRegleeRules.ControlerRepartitionEquilibree(this.CurrentItem.UpdatingEntity, montantARepartir, SoldeMontantTTCDejaReparti);
                if (soldeIofferedResult.IsSuccess)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A new row is initialised from the header's amounts to split and the current TTC debit
        /// and credit totals, which may be null. The result is then copied back into the row view.
        /// </summary>
        private void LigneTVANonRegleeDetailViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView> e)
        {
            var repartition = e.EntityView.UpdatingEntity;

            RepartitionTVANonRegleeRules.InitialiserNouvelleLigneRepartition(repartition, CurrentItem.MontantARepartirDebit, CurrentItem.MontantARepartirCredit, this.CurrentItem.ListeEclatement.DataTotal.GetTotal("MontantTTCDebit"), this.CurrentItem.ListeEclatement.DataTotal.GetTotal("MontantTTCCredit"));

            e.EntityView.SetValues(repartition);
        }
        #endregion
    }
}
