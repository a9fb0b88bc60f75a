/*
 * Runs a balance calculation through a streaming service, converts the result for display, and
 * either loads it into the module's current entity or resets that entity. It also holds the totals
 * shown with the balance and recomputes them from the account lines. CalculerBalance drives the
 * flow: it sets the data it wants returned, calls the service, checks the business result twice,
 * and then calls AffecterCurrentEntity or InitialiserCurrentEntity, advancing the wait window at
 * each stage. When a current entity already exists, both paths clear its account lists through
 * ViderCurrentEntityComptes and refill or zero it instead of replacing it. CalculerDataTotaux sums
 * per-account TotalGen values into local accumulators and writes each total property once at the
 * end, and ValoriserVisibiliteNavigateur shows the cycle or class navigator only for some balance
 * types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

using IWBus = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs.ConsultationBalanceAdaptateur;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public partial class ConsultationBalanceModule
    {
        #region Methodes privées

        #region ConsultationBalance

        /// <summary>
        /// Advances the wait window a different number of times depending on how far it gets. Full
        /// success gives five steps (after the call, after starting the data provider load, after
        /// conversion, after the second check, and at the end). If the first check fails there are
        /// two steps, and if the second fails there are four. Any change to this count must match
        /// what the wait window expects.
        /// </summary>
        private void CalculerBalance(ParamCalculBalance paramCalcul, Wait fenetreAttente)
        {
            // Turns on three inclusion flags in the caller's paramCalcul object itself, so they
            // stay set for the converter and for FinChargementConsultationBalance, which receive
            // the same instance.
            paramCalcul.DonneesDemandees.InclureResultatPPMoins1 = true;
            paramCalcul.DonneesDemandees.InclureDonneeExtraComptable = true;
            paramCalcul.DonneesDemandees.InclureInfosCompte = true;

            // The streaming result is disposed when this block ends, so the conversion that reads
            // it must stay inside the block.
            using (var result = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerBalance(paramCalcul))
            {
                fenetreAttente.ProgressOne();

                // Only when the service's business result passes are the data provider load and
                // the conversion run; otherwise the entity is reset at the else branch.
                if (CheckBusinessResult(result.Br))
                {
                    // Starts loading the result information from the current view, the working
                    // periods and the extra-accounting flag; its return value is not used here,
                    // and the conversion below does not wait on it in this method.
                    _resultatBalanceDataProvider.ChargerInfosResultatBalanceAsync(TransformerViewVersEntiteUI(), Filtres.ListePeriodeTravail, Filtres.EstCalculExtraComptable);
                    fenetreAttente.ProgressOne();

                    // Turns the raw calculation result into the display model, using the request
                    // plus PeriodeId, PossedeIsarevise and PossedeJnlGestion; a second business
                    // check on this conversion follows.
                    var businessResult = IWBus.ConvertirResultatCalculBalanceVersConsultationBalanceVisuel(result, paramCalcul, PeriodeId, PossedeIsarevise, PossedeJnlGestion);
                    fenetreAttente.ProgressOne();

                    if (CheckBusinessResult(businessResult))
                    {
                        fenetreAttente.ProgressOne();
                        try
                        {
                            // The subtotal update state is added only around AffecterCurrentEntity
                            // and only when subtotals are requested.
                            if (Filtres.EstInclusSousTotaux)
                            {
                                States.Include(ConsultationBalanceUIView.EtatMajSousTotal);
                            }

                            AffecterCurrentEntity(businessResult.Value);
                        }
                        finally
                        {
                            // The finally block removes the state even when assignment throws, so
                            // it cannot stay set. The exclude pairs with the include only because
                            // the same filter flag is read both times.
                            if (Filtres.EstInclusSousTotaux)
                            {
                                States.Exclude(ConsultationBalanceUIView.EtatMajSousTotal);
                            }
                        }

                        // Reached only when both checks pass; the failure branches skip this
                        // end-of-load step.
                        FinChargementConsultationBalance(paramCalcul);
                    }
                    else
                    {
                        // If either check fails, an entity that is already loaded is emptied, so
                        // the old balance is not shown as the result of this calculation. An
                        // empty one is created when none exists yet, so the view always has
                        // something to bind to.
                        InitialiserCurrentEntity();
                    }
                }
                else
                {
                    // The service result failed its check, so neither the data provider load nor
                    // the conversion was started.
                    InitialiserCurrentEntity();
                }
            }

            // Runs after the result is disposed, on every path that does not throw.
            fenetreAttente.ProgressOne();
        }

        /// <summary>
        /// Keeps the existing CurrentEntity instance when there is one, so anything holding it or
        /// its Comptes list sees the new data. Its accounts are emptied and refilled from entity,
        /// and its results are copied field by field. This path needs CurrentEntity.Comptes and
        /// entity.Resultats to be non-null: the clearing step tolerates a null Comptes, but
        /// AddRange and the copy lines do not.
        /// </summary>
        private void AffecterCurrentEntity(ConsultationBalanceUI entity)
        {
            if (CurrentEntity != null)
            {
                ViderCurrentEntityComptes();
                CurrentEntity.Comptes.AddRange(entity.Comptes);
                // Resultats is created if missing, then seven fields including Key are copied one
                // by one. A field added to ResultatConsultationBalanceUI must be added here too,
                // or it keeps its old value.
                if(CurrentEntity.Resultats == null)
                {
                    CurrentEntity.Resultats = new ResultatConsultationBalanceUI();
                }
                CurrentEntity.Resultats.Key = entity.Resultats.Key;
                CurrentEntity.Resultats.ResultatAnalytiqueP = entity.Resultats.ResultatAnalytiqueP;
                CurrentEntity.Resultats.ResultatAnalytiquePMoins1 = entity.Resultats.ResultatAnalytiquePMoins1;
                CurrentEntity.Resultats.ResultatFiscalP = entity.Resultats.ResultatFiscalP;
                CurrentEntity.Resultats.ResultatFiscalPMoins1 = entity.Resultats.ResultatFiscalPMoins1;
                CurrentEntity.Resultats.ResultatGestionP = entity.Resultats.ResultatGestionP;
                CurrentEntity.Resultats.ResultatGestionPMoins1 = entity.Resultats.ResultatGestionPMoins1;
            }
            else
            {
                // With no current entity, the converted object itself becomes the current entity.
                CurrentEntity = entity;
            }
        }

        /// <summary>
        /// Empties each account's two per-period lists, skipping null ones, before clearing the
        /// account list itself. It does nothing if either CurrentEntity or its Comptes is null.
        /// </summary>
        private void ViderCurrentEntityComptes()
        {
            if (CurrentEntity != null && CurrentEntity.Comptes != null)
            {
                foreach (var item in CurrentEntity.Comptes)
                {
                    if (item.CptPerioVisaStreamings != null)
                    {
                        item.CptPerioVisaStreamings.Clear();
                    }

                    if (item.ListeCptPerioVisa != null)
                    {
                        item.ListeCptPerioVisa.Clear();
                    }
                }

                CurrentEntity.Comptes.Clear();
            }
        }

        /// <summary>
        /// Chooses its branch on CurrentItem, not on CurrentEntity. When CurrentItem is set, it
        /// assumes CurrentEntity and its Resultats are non-null: it empties the accounts, gives
        /// Resultats a new Key and sets all six result amounts to zero. Otherwise it builds a new
        /// entity with new keys, an empty account list and an empty Resultats.
        /// </summary>
        private void InitialiserCurrentEntity()
        {
            SortDescriptionCollection sdcBackup = null;

            if (CurrentItem != null)
            {
                // Copies the current sort descriptions before the accounts are emptied; they are
                // put back at the end of the method.
                sdcBackup = CloneableManager.DeepCopy(CurrentItem.Comptes.SortDescriptions);

                ViderCurrentEntityComptes();
                // A new Guid makes the reset results carry a key different from the previous
                // calculation's.
                CurrentEntity.Resultats.Key = Guid.NewGuid();
                CurrentEntity.Resultats.ResultatAnalytiqueP = Decimal.Zero;
                CurrentEntity.Resultats.ResultatAnalytiquePMoins1 = Decimal.Zero;
                CurrentEntity.Resultats.ResultatFiscalP = Decimal.Zero;
                CurrentEntity.Resultats.ResultatFiscalPMoins1 = Decimal.Zero;
                CurrentEntity.Resultats.ResultatGestionP = Decimal.Zero;
                CurrentEntity.Resultats.ResultatGestionPMoins1 = Decimal.Zero;
            }
            else
            {
                CurrentEntity = new ConsultationBalanceUI { Key = Guid.NewGuid() };
                CurrentEntity.Comptes = new List<CompteConsultationBalanceUI>();
                CurrentEntity.Resultats = new ResultatConsultationBalanceUI { Key = Guid.NewGuid() };
            }

            // sdcBackup is set only in the CurrentItem branch, so a newly built entity gets no
            // sort restoration. The collection is cleared first so the restored order does not mix
            // with any entries present after the reset.
            if (sdcBackup != null)
            {
                CurrentItem.Comptes.SortDescriptions.Clear();
                foreach (var sortDescription in sdcBackup)
                {
                    CurrentItem.Comptes.SortDescriptions.Add(sortDescription);
                }
            }
        }

        #endregion

        #region SelectionPeriodeTravail

        /// <summary>
        /// Shows the cycle or class navigator only for General and Auxiliaire balances. For any
        /// other type it hides the navigator and also clears the cycle list to null and the code to
        /// 0, so a selection that can no longer be seen is not kept in the filters.
        /// </summary>
        private void ValoriserVisibiliteNavigateur()
        {
            if (Filtres.TypeBalance.Equals(TypeBalance.General) ||
                Filtres.TypeBalance.Equals(TypeBalance.Auxiliaire))
            {
                Filtres.VisibiliteNavCycleClasse = Visibility.Visible;
            }
            else
            {
                Filtres.VisibiliteNavCycleClasse = Visibility.Collapsed;
                Filtres.ListeIntervCptCycleRevision = null;
                Filtres.CodeIntervCyclesOuClassesBalance = (short)0;
            }
        }

        #endregion SelectionPeriodeTravail

        #region Total

        /// <summary>
        /// Each total property wraps a registered property through GetValue and SetValue, so
        /// setting it notifies the bound view. In this file, CalculerDataTotaux is the only code
        /// that writes the Total properties.
        /// </summary>
        public decimal TotalANCreditP
        {
            get { return GetValue<decimal>(TotalANCreditPProperty); }
            set { SetValue(TotalANCreditPProperty, value); }
        }

        public decimal TotalANDebitP
        {
            get { return GetValue<decimal>(TotalANDebitPProperty); }
            set { SetValue(TotalANDebitPProperty, value); }
        }

        public decimal TotalANSoldeP
        {
            get { return GetValue<decimal>(TotalANSoldePProperty); }
            set { SetValue(TotalANSoldePProperty, value); }
        }

        public decimal TotalMvtsDebitP
        {
            get { return GetValue<decimal>(TotalMvtsDebitPProperty); }
            set { SetValue(TotalMvtsDebitPProperty, value); }
        }

        public decimal TotalMvtsCreditP
        {
            get { return GetValue<decimal>(TotalMvtsCreditPProperty); }
            set { SetValue(TotalMvtsCreditPProperty, value); }
        }

        public decimal TotalCumulDebitP
        {
            get { return GetValue<decimal>(TotalCumulDebitPProperty); }
            set { SetValue(TotalCumulDebitPProperty, value); }
        }

        public decimal TotalCumulCreditP
        {
            get { return GetValue<decimal>(TotalCumulCreditPProperty); }
            set { SetValue(TotalCumulCreditPProperty, value); }
        }

        public decimal TotalSoldeDebitP
        {
            get { return GetValue<decimal>(TotalSoldeDebitPProperty); }
            set { SetValue(TotalSoldeDebitPProperty, value); }
        }

        public decimal TotalSoldeCreditP
        {
            get { return GetValue<decimal>(TotalSoldeCreditPProperty); }
            set { SetValue(TotalSoldeCreditPProperty, value); }
        }

        /// <summary>
        /// Overall balance for period P, summed from each account's SoldePTotalGen.
        /// </summary>
        public decimal TotalSoldeP
        {
            get { return GetValue<decimal>(TotalSoldePProperty); }
            set { SetValue(TotalSoldePProperty, value); }
        }

        public decimal TotalCumulDebitPPlus1
        {
            get { return GetValue<decimal>(TotalCumulDebitPPlus1Property); }
            set { SetValue(TotalCumulDebitPPlus1Property, value); }
        }

        public decimal TotalCumulCreditPPlus1
        {
            get { return GetValue<decimal>(TotalCumulCreditPPlus1Property); }
            set { SetValue(TotalCumulCreditPPlus1Property, value); }
        }

        public decimal TotalSoldeDebitPPlus1
        {
            get { return GetValue<decimal>(TotalSoldeDebitPPlus1Property); }
            set { SetValue(TotalSoldeDebitPPlus1Property, value); }
        }

        public decimal TotalSoldeCreditPPlus1
        {
            get { return GetValue<decimal>(TotalSoldeCreditPPlus1Property); }
            set { SetValue(TotalSoldeCreditPPlus1Property, value); }
        }

        public decimal TotalSoldePPlus1
        {
            get { return GetValue<decimal>(TotalSoldePPlus1Property); }
            set { SetValue(TotalSoldePPlus1Property, value); }
        }

        public decimal TotalCumulDebitPMoins1
        {
            get { return GetValue<decimal>(TotalCumulDebitPMoins1Property); }
            set { SetValue(TotalCumulDebitPMoins1Property, value); }
        }

        public decimal TotalCumulCreditPMoins1
        {
            get { return GetValue<decimal>(TotalCumulCreditPMoins1Property); }
            set { SetValue(TotalCumulCreditPMoins1Property, value); }
        }

        public decimal TotalSoldeDebitPMoins1
        {
            get { return GetValue<decimal>(TotalSoldeDebitPMoins1Property); }
            set { SetValue(TotalSoldeDebitPMoins1Property, value); }
        }

        public decimal TotalSoldeCreditPMoins1
        {
            get { return GetValue<decimal>(TotalSoldeCreditPMoins1Property); }
            set { SetValue(TotalSoldeCreditPMoins1Property, value); }
        }

        public decimal TotalSoldePMoins1
        {
            get { return GetValue<decimal>(TotalSoldePMoins1Property); }
            set { SetValue(TotalSoldePMoins1Property, value); }
        }

        /// <summary>
        /// The P minus 2 to P minus 5 balances have only a balance total, with no debit or credit
        /// split.
        /// </summary>
        public decimal TotalSoldePMoins2
        {
            get { return GetValue<decimal>(TotalSoldePMoins2Property); }
            set { SetValue(TotalSoldePMoins2Property, value); }
        }

        public decimal TotalSoldePMoins3
        {
            get { return GetValue<decimal>(TotalSoldePMoins3Property); }
            set { SetValue(TotalSoldePMoins3Property, value); }
        }

        public decimal TotalSoldePMoins4
        {
            get { return GetValue<decimal>(TotalSoldePMoins4Property); }
            set { SetValue(TotalSoldePMoins4Property, value); }
        }

        public decimal TotalSoldePMoins5
        {
            get { return GetValue<decimal>(TotalSoldePMoins5Property); }
            set { SetValue(TotalSoldePMoins5Property, value); }
        }

        /// <summary>
        /// The fiscal and gestion totals from here to the end of the region are filled only when
        /// PossedeJnlGestion is true, and are otherwise reset to zero.
        /// </summary>
        public decimal TotalCumulDebitFiscalP
        {
            get { return GetValue<decimal>(TotalCumulDebitFiscalPProperty); }
            set { SetValue(TotalCumulDebitFiscalPProperty, value); }
        }

        public decimal TotalCumulCreditFiscalP
        {
            get { return GetValue<decimal>(TotalCumulCreditFiscalPProperty); }
            set { SetValue(TotalCumulCreditFiscalPProperty, value); }
        }

        public decimal TotalSoldeFiscalP
        {
            get { return GetValue<decimal>(TotalSoldeFiscalPProperty); }
            set { SetValue(TotalSoldeFiscalPProperty, value); }
        }

        public decimal TotalSoldeFiscalPMoins1
        {
            get { return GetValue<decimal>(TotalSoldeFiscalPMoins1Property); }
            set { SetValue(TotalSoldeFiscalPMoins1Property, value); }
        }

        public decimal TotalCumulDebitGestionP
        {
            get { return GetValue<decimal>(TotalCumulDebitGestionPProperty); }
            set { SetValue(TotalCumulDebitGestionPProperty, value); }
        }

        public decimal TotalCumulCreditGestionP
        {
            get { return GetValue<decimal>(TotalCumulCreditGestionPProperty); }
            set { SetValue(TotalCumulCreditGestionPProperty, value); }
        }

        public decimal TotalSoldeGestionP
        {
            get { return GetValue<decimal>(TotalSoldeGestionPProperty); }
            set { SetValue(TotalSoldeGestionPProperty, value); }
        }

        public decimal TotalSoldeGestionPMoins1
        {
            get { return GetValue<decimal>(TotalSoldeGestionPMoins1Property); }
            set { SetValue(TotalSoldeGestionPMoins1Property, value); }
        }

        /// <summary>
        /// Sum of each account's EcartFiscalGestionTotalGen, gated by PossedeJnlGestion like the
        /// other fiscal and gestion totals.
        /// </summary>
        public decimal TotalEcartFiscalGestionP
        {
            get { return GetValue<decimal>(TotalEcartFiscalGestionPProperty); }
            set { SetValue(TotalEcartFiscalGestionPProperty, value); }
        }

        public decimal TotalEcartFiscalGestionPMoins1
        {
            get { return GetValue<decimal>(TotalEcartFiscalGestionPMoins1Property); }
            set { SetValue(TotalEcartFiscalGestionPMoins1Property, value); }
        }

        #region Utils

        /// <summary>
        /// Sums the TotalGen values of every account line that passes the secondary filter and is
        /// not a subtotal line. A null value counts as zero. Example: visible accounts with
        /// CumulDebitTotalGen 100 and null, plus a visible subtotal line carrying 100, give
        /// TotalCumulDebitP = 100, so subtotals are never counted twice.
        /// </summary>
        private void CalculerDataTotaux()
        {
            decimal calculTotalANCreditP = 0,
                    calculTotalANDebitP = 0,
                    calculTotalANSoldeP = 0,
                    calculTotalMvtsDebitP = 0,
                    calculTotalMvtsCreditP = 0,
                    calculTotalCumulDebitP = 0,
                    calculTotalCumulCreditP = 0,
                    calculTotalSoldeDebitP = 0,
                    calculTotalSoldeCreditP = 0,
                    calculTotalSoldeP = 0,
                    calculTotalCumulDebitPPlus1 = 0,
                    calculTotalCumulCreditPPlus1 = 0,
                    calculTotalSoldeDebitPPlus1 = 0,
                    calculTotalSoldeCreditPPlus1 = 0,
                    calculTotalSoldePPlus1 = 0,
                    calculTotalCumulDebitPMoins1 = 0,
                    calculTotalCumulCreditPMoins1 = 0,
                    calculTotalSoldeDebitPMoins1 = 0,
                    calculTotalSoldeCreditPMoins1 = 0,
                    calculTotalSoldePMoins1 = 0,
                    calculTotalSoldePMoins2 = 0,
                    calculTotalSoldePMoins3 = 0,
                    calculTotalSoldePMoins4 = 0,
                    calculTotalSoldePMoins5 = 0,
                    calculTotalCumulDebitFiscalP = 0,
                    calculTotalCumulCreditFiscalP = 0,
                    calculTotalSoldeFiscalP = 0,
                    calculTotalSoldeFiscalPMoins1 = 0,
                    calculTotalCumulDebitGestionP = 0,
                    calculTotalCumulCreditGestionP = 0,
                    calculTotalSoldeGestionP = 0,
                    calculTotalSoldeGestionPMoins1 = 0,
                    calculTotalEcartFiscalGestionP = 0,
                    calculTotalEcartFiscalGestionPMoins1 = 0;

            // Reads CurrentItem.Comptes without a null check, so CurrentItem must be set before
            // this runs, unlike InitialiserCurrentEntity, which tests it.
            foreach (var item in CurrentItem.Comptes)
            {
                // EstVisibleFiltreSecondaire must have a value on every line; reading Value on a
                // null nullable throws InvalidOperationException. Lines hidden by the secondary
                // filter add nothing.
                if(item.EstVisibleFiltreSecondaire.Value)
                {
                    // A line whose subtotal flag is null is treated as an ordinary account and is
                    // counted.
                    if(item.EstLigneSousTotal.HasValue)
                    {
                        if(item.EstLigneSousTotal.Value)
                        {
                            continue;
                        }
                    }

                    calculTotalANCreditP += item.ANCreditPTotalGen ?? 0;
                    calculTotalANDebitP += item.ANDebitPTotalGen ?? 0;
                    calculTotalANSoldeP += item.ANSoldeTotalGen ?? 0;
                    calculTotalMvtsDebitP += item.MvtsDebitTotalGen ?? 0;
                    calculTotalMvtsCreditP += item.MvtsCreditTotalGen ?? 0;
                    calculTotalCumulDebitP += item.CumulDebitTotalGen ?? 0;
                    calculTotalCumulCreditP += item.CumulCreditTotalGen ?? 0;
                    calculTotalSoldeDebitP += item.SoldeDebitTotalGen ?? 0;
                    calculTotalSoldeCreditP += item.SoldeCreditPTotalGen ?? 0;
                    calculTotalSoldeP += item.SoldePTotalGen ?? 0;
                    calculTotalCumulDebitPPlus1 += item.CumulDebitPPlus1TotalGen ?? 0;
                    calculTotalCumulCreditPPlus1 += item.CumulCreditPPlus1TotalGen ?? 0;
                    calculTotalSoldeDebitPPlus1 += item.SoldeDebitPPlus1TotalGen ?? 0;
                    calculTotalSoldeCreditPPlus1 += item.SoldeCreditPPlus1TotalGen ?? 0;
                    calculTotalSoldePPlus1 += item.SoldePPlus1TotalGen ?? 0;
                    calculTotalCumulDebitPMoins1 += item.CumulDebitPMoins1TotalGen ?? 0;
                    calculTotalCumulCreditPMoins1 += item.CumulCreditPMoins1TotalGen ?? 0;
                    calculTotalSoldeDebitPMoins1 += item.SoldeDebitPMoins1TotalGen ?? 0;
                    calculTotalSoldeCreditPMoins1 += item.SoldeCreditPMoins1TotalGen ?? 0;
                    calculTotalSoldePMoins1 += item.SoldePMoins1TotalGen ?? 0;
                    calculTotalSoldePMoins2 += item.SoldePMoins2TotalGen ?? 0;
                    calculTotalSoldePMoins3 += item.SoldePMoins3TotalGen ?? 0;
                    calculTotalSoldePMoins4 += item.SoldePMoins4TotalGen ?? 0;
                    calculTotalSoldePMoins5 += item.SoldePMoins5TotalGen ?? 0;

                    // Without the gestion journal, the ten fiscal and gestion accumulators stay at
                    // zero.
                    if (PossedeJnlGestion)
                    {
                        calculTotalCumulDebitFiscalP += item.CumulDebitFiscalTotalGen ?? 0;
                        calculTotalCumulCreditFiscalP += item.CumulCreditFiscalTotalGen ?? 0;
                        calculTotalSoldeFiscalP += item.SoldeFiscalTotalGen ?? 0;
                        calculTotalSoldeFiscalPMoins1 += item.SoldeFiscalPMoins1TotalGen ?? 0;
                        calculTotalCumulDebitGestionP += item.CumulDebitGestionTotalGen ?? 0;
                        calculTotalCumulCreditGestionP += item.CumulCreditGestionTotalGen ?? 0;
                        calculTotalSoldeGestionP += item.SoldeGestionTotalGen ?? 0;
                        calculTotalSoldeGestionPMoins1 += item.SoldeGestionPMoins1TotalGen ?? 0;
                        calculTotalEcartFiscalGestionP += item.EcartFiscalGestionTotalGen ?? 0;
                        calculTotalEcartFiscalGestionPMoins1 += item.EcartFiscalGestionPMoins1TotalGen ?? 0;
                    }
                }
            }

            // The totals are written only after the loop, so each property changes once per
            // computation rather than once per line.
            TotalANCreditP = calculTotalANCreditP;
            TotalANDebitP = calculTotalANDebitP;
            TotalANSoldeP = calculTotalANSoldeP;
            TotalMvtsDebitP = calculTotalMvtsDebitP;
            TotalMvtsCreditP = calculTotalMvtsCreditP;
            TotalCumulDebitP = calculTotalCumulDebitP;
            TotalCumulCreditP = calculTotalCumulCreditP;
            TotalSoldeDebitP = calculTotalSoldeDebitP;
            TotalSoldeCreditP = calculTotalSoldeCreditP;
            TotalSoldeP = calculTotalSoldeP;
            TotalCumulDebitPPlus1 = calculTotalCumulDebitPPlus1;
            TotalCumulCreditPPlus1 = calculTotalCumulCreditPPlus1;
            TotalSoldeDebitPPlus1 = calculTotalSoldeDebitPPlus1;
            TotalSoldeCreditPPlus1 = calculTotalSoldeCreditPPlus1;
            TotalSoldePPlus1 = calculTotalSoldePPlus1;
            TotalCumulDebitPMoins1 = calculTotalCumulDebitPMoins1;
            TotalCumulCreditPMoins1 = calculTotalCumulCreditPMoins1;
            TotalSoldeDebitPMoins1 = calculTotalSoldeDebitPMoins1;
            TotalSoldeCreditPMoins1 = calculTotalSoldeCreditPMoins1;
            TotalSoldePMoins1 = calculTotalSoldePMoins1;
            TotalSoldePMoins2 = calculTotalSoldePMoins2;
            TotalSoldePMoins3 = calculTotalSoldePMoins3;
            TotalSoldePMoins4 = calculTotalSoldePMoins4;
            TotalSoldePMoins5 = calculTotalSoldePMoins5;
            // When PossedeJnlGestion is false these receive zero, which also clears values left by
            // a previous computation.
            TotalCumulDebitFiscalP = calculTotalCumulDebitFiscalP;
            TotalCumulCreditFiscalP = calculTotalCumulCreditFiscalP;
            TotalSoldeFiscalP = calculTotalSoldeFiscalP;
            TotalSoldeFiscalPMoins1 = calculTotalSoldeFiscalPMoins1;
            TotalCumulDebitGestionP = calculTotalCumulDebitGestionP;
            TotalCumulCreditGestionP = calculTotalCumulCreditGestionP;
            TotalSoldeGestionP = calculTotalSoldeGestionP;
            TotalSoldeGestionPMoins1 = calculTotalSoldeGestionPMoins1;
            TotalEcartFiscalGestionP = calculTotalEcartFiscalGestionP;
            TotalEcartFiscalGestionPMoins1 = calculTotalEcartFiscalGestionPMoins1;
        }

        #endregion Utils
        #endregion Total

        #region Selection

        /// <summary>
        /// Totals for the selection, kept in separate properties from the overall totals above and
        /// built with the same GetValue and SetValue pattern. CalculerDataTotaux does not write to
        /// them.
        /// </summary>
        public decimal TotalANCreditPSelection
        {
            get { return GetValue<decimal>(TotalANCreditPSelectionProperty); }
            set { SetValue(TotalANCreditPSelectionProperty, value); }
        }

        public decimal TotalANDebitPSelection
        {
            get { return GetValue<decimal>(TotalANDebitPSelectionProperty); }
            set { SetValue(TotalANDebitPSelectionProperty, value); }
        }

        public decimal TotalANSoldePSelection
        {
            get { return GetValue<decimal>(TotalANSoldePSelectionProperty); }
            set { SetValue(TotalANSoldePSelectionProperty, value); }
        }

        public decimal TotalMvtsDebitPSelection
        {
            get { return GetValue<decimal>(TotalMvtsDebitPSelectionProperty); }
            set { SetValue(TotalMvtsDebitPSelectionProperty, value); }
        }

        public decimal TotalMvtsCreditPSelection
        {
            get { return GetValue<decimal>(TotalMvtsCreditPSelectionProperty); }
            set { SetValue(TotalMvtsCreditPSelectionProperty, value); }
        }

        public decimal TotalCumulDebitPSelection
        {
            get { return GetValue<decimal>(TotalCumulDebitPSelectionProperty); }
            set { SetValue(TotalCumulDebitPSelectionProperty, value); }
        }
        #endregion
        
        #endregion
    }
}
