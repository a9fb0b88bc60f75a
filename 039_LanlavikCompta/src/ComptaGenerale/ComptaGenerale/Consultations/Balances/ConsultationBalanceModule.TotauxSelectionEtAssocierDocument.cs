/*
 * Computes totals over the accounts selected in the balance consultation grid, and lets the user
 * attach documents to the current account. CalculerDataTotauxSelectedItems adds up each selected
 * row's amounts, skipping subtotal rows. It writes the sums into the Selection properties, which
 * read and write through the GetValue/SetValue property store. It then reads three of those
 * properties back to work out variations between periods through ConsultationBalanceRules, so the
 * assignments must come before the variation calls. The associate-document command is split into a
 * static CanExecute gate and a static Execute handler. Execute forwards to AssocierDocument, which
 * checks the access right and the period, calls GEDHelper, and then updates the row's
 * PossedeDocumentAssocie flag from the documents returned.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public partial class ConsultationBalanceModule
    {
        #region Propriétés
        /// <summary>
        /// Each Selection property has no backing field; it reads and writes the module's property
        /// store through its matching ...Property descriptor, so every assignment in
        /// CalculerDataTotauxSelectedItems goes through SetValue.
        /// </summary>
        public decimal TotalCumulCreditPSelection
        {
            get { return this.GetValue<decimal>(TotalCumulCreditPSelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulCreditPSelectionProperty, value); }
        }

        public decimal TotalSoldeDebitPSelection
        {
            get { return this.GetValue<decimal>(TotalSoldeDebitPSelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeDebitPSelectionProperty, value); }
        }

        public decimal TotalSoldeCreditPSelection
        {
            get { return this.GetValue<decimal>(TotalSoldeCreditPSelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeCreditPSelectionProperty, value); }
        }

        public decimal TotalSoldePSelection
        {
            get { return this.GetValue<decimal>(TotalSoldePSelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePSelectionProperty, value); }
        }

        /// <summary>
        /// The P+1 and P-1 groups repeat the split used for period P: debit and credit cumuls,
        /// debit and credit balances, and a net balance. Each is filled from the matching
        /// PPlus1/PMoins1 TotalGen value of every counted row.
        /// </summary>
        public decimal TotalCumulDebitPPlus1Selection
        {
            get { return this.GetValue<decimal>(TotalCumulDebitPPlus1SelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulDebitPPlus1SelectionProperty, value); }
        }

        public decimal TotalCumulCreditPPlus1Selection
        {
            get { return this.GetValue<decimal>(TotalCumulCreditPPlus1SelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulCreditPPlus1SelectionProperty, value); }
        }

        public decimal TotalSoldeDebitPPlus1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeDebitPPlus1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeDebitPPlus1SelectionProperty, value); }
        }

        public decimal TotalSoldeCreditPPlus1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeCreditPPlus1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeCreditPPlus1SelectionProperty, value); }
        }

        public decimal TotalSoldePPlus1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePPlus1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePPlus1SelectionProperty, value); }
        }

        public decimal TotalCumulDebitPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalCumulDebitPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulDebitPMoins1SelectionProperty, value); }
        }

        public decimal TotalCumulCreditPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalCumulCreditPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulCreditPMoins1SelectionProperty, value); }
        }

        public decimal TotalSoldeDebitPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeDebitPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeDebitPMoins1SelectionProperty, value); }
        }

        public decimal TotalSoldeCreditPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeCreditPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeCreditPMoins1SelectionProperty, value); }
        }

        public decimal TotalSoldePMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePMoins1SelectionProperty, value); }
        }

        /// <summary>
        /// Periods P-2 to P-5 carry only a net balance total, with no cumul or debit/credit split.
        /// P-2 also serves as the older side of the P-1 versus P-2 variation.
        /// </summary>
        public decimal TotalSoldePMoins2Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePMoins2SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePMoins2SelectionProperty, value); }
        }

        public decimal TotalSoldePMoins3Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePMoins3SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePMoins3SelectionProperty, value); }
        }

        public decimal TotalSoldePMoins4Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePMoins4SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePMoins4SelectionProperty, value); }
        }

        public decimal TotalSoldePMoins5Selection
        {
            get { return this.GetValue<decimal>(TotalSoldePMoins5SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldePMoins5SelectionProperty, value); }
        }

        /// <summary>
        /// The quantity totals are summed from the rows' PQuantite1 and PQuantite2 values, not from
        /// TotalGen fields.
        /// </summary>
        public decimal TotalQuantite1Selection
        {
            get { return this.GetValue<decimal>(TotalQuantite1SelectionProperty); }
            set { this.SetValue<decimal>(TotalQuantite1SelectionProperty, value); }
        }

        public decimal TotalQuantite2Selection
        {
            get { return this.GetValue<decimal>(TotalQuantite2SelectionProperty); }
            set { this.SetValue<decimal>(TotalQuantite2SelectionProperty, value); }
        }

        /// <summary>
        /// The fiscal and gestion totals only grow when PossedeJnlGestion is true. Otherwise the
        /// method still assigns them, so they are reset to 0.
        /// </summary>
        public decimal TotalCumulDebitFiscalPSelection
        {
            get { return this.GetValue<decimal>(TotalCumulDebitFiscalPSelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulDebitFiscalPSelectionProperty, value); }
        }

        public decimal TotalCumulCreditFiscalPSelection
        {
            get { return this.GetValue<decimal>(TotalCumulCreditFiscalPSelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulCreditFiscalPSelectionProperty, value); }
        }

        public decimal TotalSoldeFiscalPSelection
        {
            get { return this.GetValue<decimal>(TotalSoldeFiscalPSelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeFiscalPSelectionProperty, value); }
        }

        public decimal TotalSoldeFiscalPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeFiscalPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeFiscalPMoins1SelectionProperty, value); }
        }

        public decimal TotalCumulDebitGestionPSelection
        {
            get { return this.GetValue<decimal>(TotalCumulDebitGestionPSelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulDebitGestionPSelectionProperty, value); }
        }

        public decimal TotalCumulCreditGestionPSelection
        {
            get { return this.GetValue<decimal>(TotalCumulCreditGestionPSelectionProperty); }
            set { this.SetValue<decimal>(TotalCumulCreditGestionPSelectionProperty, value); }
        }

        public decimal TotalSoldeGestionPSelection
        {
            get { return this.GetValue<decimal>(TotalSoldeGestionPSelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeGestionPSelectionProperty, value); }
        }

        public decimal TotalSoldeGestionPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalSoldeGestionPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalSoldeGestionPMoins1SelectionProperty, value); }
        }

        public decimal TotalEcartFiscalGestionPSelection
        {
            get { return this.GetValue<decimal>(TotalEcartFiscalGestionPSelectionProperty); }
            set { this.SetValue<decimal>(TotalEcartFiscalGestionPSelectionProperty, value); }
        }

        public decimal TotalEcartFiscalGestionPMoins1Selection
        {
            get { return this.GetValue<decimal>(TotalEcartFiscalGestionPMoins1SelectionProperty); }
            set { this.SetValue<decimal>(TotalEcartFiscalGestionPMoins1SelectionProperty, value); }
        }

        /// <summary>
        /// These variation totals are nullable, unlike the sums above, so they can be left without
        /// a value. They are the only Selection values derived from other totals rather than summed
        /// from rows.
        /// </summary>
        public decimal? TotalVarPPlus1PValSelection
        {
            get { return this.GetValue<decimal?>(TotalVarPPlus1PValSelectionProperty); }
            set { this.SetValue<decimal?>(TotalVarPPlus1PValSelectionProperty, value); }
        }

        public decimal? TotalVarPPMoins1ValSelection
        {
            get { return this.GetValue<decimal?>(TotalVarPPMoins1ValSelectionProperty); }
            set { this.SetValue<decimal?>(TotalVarPPMoins1ValSelectionProperty, value); }
        }

        public decimal? TotalVarPMoins1PMoins2ValSelection
        {
            get { return this.GetValue<decimal?>(TotalVarPMoins1PMoins2ValSelectionProperty); }
            set { this.SetValue<decimal?>(TotalVarPMoins1PMoins2ValSelectionProperty, value); }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Calcule les totaux de ligne en tenant compte des comptes que l'utilisateur a sélectionnés dans la grille.
        /// </summary>
        private void CalculerDataTotauxSelectedItems()
        {
            // The totals are recomputed only when more than one row is selected. With zero or one
            // row selected, the method does nothing, and every Selection property keeps whatever
            // value it last held.
            if (this.CurrentItem.Comptes.SelectedItems.Count > 1)
            {
                // Every accumulator starts at 0. If the selection contains only subtotal rows, all
                // sums therefore come out as 0 and are still written to the properties.
                decimal totalANCredit = 0;
                decimal totalANDebit = 0;
                decimal totalANSolde = 0;
                decimal totalMvtsDebit = 0;
                decimal totalMvtsCredit = 0;
                decimal totalCumulDebit = 0;
                decimal totalCumulCredit = 0;
                decimal totalSoldeCreditDebit = 0;
                decimal totalSoldeCreditCredit = 0;
                decimal totalSolde = 0;
                decimal totalCumulDebitPPlus1 = 0;
                decimal totalCumulCreditPPlus1 = 0;
                decimal totalSoldeCreditDebitPPlus1 = 0;
                decimal totalSoldeCreditCreditPPlus1 = 0;
                decimal totalSoldePPlus1 = 0;
                decimal totalCumulDebitPMoins1 = 0;
                decimal totalCumulCreditPMoins1 = 0;
                decimal totalSoldeCreditDebitPMoins1 = 0;
                decimal totalSoldeCreditCreditPMoins1 = 0;
                decimal totalSoldePMoins1 = 0;
                decimal totalSoldePMoins2 = 0;
                decimal totalSoldePMoins3 = 0;
                decimal totalSoldePMoins4 = 0;
                decimal totalSoldePMoins5 = 0;
                decimal totalQuantite1 = 0;
                decimal totalQuantite2 = 0;
                decimal totalCumulDebitFiscal = 0;
                decimal totalCumulCreditFiscal = 0;
                decimal totalSoldeFiscal = 0;
                decimal totalSoldeFiscalPMoins1 = 0;
                decimal totalCumulDebitGestion = 0;
                decimal totalCumulCreditGestion = 0;
                decimal totalSoldeGestion = 0;
                decimal totalSoldeGestionPMoins1 = 0;
                decimal totalEcartFiscalGestion = 0;
                decimal totalEcartFiscalGestionPMoins1 = 0;

                // The loop walks the grid's selected items in collection order. Addition does not
                // depend on order, so only which rows are included affects the result.
                foreach (var compte in this.CurrentItem.Comptes.SelectedItems)
                {
                    // EstLigneSousTotal is nullable. Only an explicit true skips the row, while
                    // null or false counts it. For example, selecting two accounts showing 100 and
                    // 50 plus their subtotal row showing 150 gives 150, not 300.
                    if (compte.EstLigneSousTotal.HasValue)
                    {
                        if (compte.EstLigneSousTotal.Value) continue;
                    }

                    // GetValueOrDefault turns a missing amount into 0. A row with
                    // ANCreditPTotalGen null and another with 40 therefore give totalANCredit =
                    // 40, and no null ever reaches the decimal sums.
                    totalANCredit += compte.ANCreditPTotalGen.GetValueOrDefault();
                    totalANDebit += compte.ANDebitPTotalGen.GetValueOrDefault();
                    totalANSolde += compte.ANSoldeTotalGen.GetValueOrDefault();
                    totalMvtsDebit += compte.MvtsDebitTotalGen.GetValueOrDefault();
                    totalMvtsCredit += compte.MvtsCreditTotalGen.GetValueOrDefault();
                    totalCumulDebit += compte.CumulDebitTotalGen.GetValueOrDefault();
                    totalCumulCredit += compte.CumulCreditTotalGen.GetValueOrDefault();
                    // Despite its name, totalSoldeCreditDebit accumulates the debit balance
                    // (SoldeDebitTotalGen) and is later written to TotalSoldeDebitPSelection.
                    // Likewise totalSoldeCreditCredit holds the credit balance.
                    totalSoldeCreditDebit += compte.SoldeDebitTotalGen.GetValueOrDefault();
                    totalSoldeCreditCredit += compte.SoldeCreditPTotalGen.GetValueOrDefault();
                    totalSolde += compte.SoldePTotalGen.GetValueOrDefault();
                    totalCumulDebitPPlus1 += compte.CumulDebitPPlus1TotalGen.GetValueOrDefault();
                    totalCumulCreditPPlus1 += compte.CumulCreditPPlus1TotalGen.GetValueOrDefault();
                    totalSoldeCreditDebitPPlus1 += compte.SoldeDebitPPlus1TotalGen.GetValueOrDefault();
                    totalSoldeCreditCreditPPlus1 += compte.SoldeCreditPPlus1TotalGen.GetValueOrDefault();
                    totalSoldePPlus1 += compte.SoldePPlus1TotalGen.GetValueOrDefault();
                    totalCumulDebitPMoins1 += compte.CumulDebitPMoins1TotalGen.GetValueOrDefault();
                    totalCumulCreditPMoins1 += compte.CumulCreditPMoins1TotalGen.GetValueOrDefault();
                    totalSoldeCreditDebitPMoins1 += compte.SoldeDebitPMoins1TotalGen.GetValueOrDefault();
                    totalSoldeCreditCreditPMoins1 += compte.SoldeCreditPMoins1TotalGen.GetValueOrDefault();
                    totalSoldePMoins1 += compte.SoldePMoins1TotalGen.GetValueOrDefault();
                    totalSoldePMoins2 += compte.SoldePMoins2TotalGen.GetValueOrDefault();
                    totalSoldePMoins3 += compte.SoldePMoins3TotalGen.GetValueOrDefault();
                    totalSoldePMoins4 += compte.SoldePMoins4TotalGen.GetValueOrDefault();
                    totalSoldePMoins5 += compte.SoldePMoins5TotalGen.GetValueOrDefault();
                    totalQuantite1 += compte.PQuantite1.GetValueOrDefault();
                    totalQuantite2 += compte.PQuantite2.GetValueOrDefault();
                    // The PossedeJnlGestion check is made inside the loop for each row, but it
                    // reads a module-level value, so for one run either every counted row adds its
                    // ten fiscal/gestion amounts or none does.
                    if (this.PossedeJnlGestion)
                    {
                        totalCumulDebitFiscal += compte.CumulDebitFiscalTotalGen.GetValueOrDefault();
                        totalCumulCreditFiscal += compte.CumulCreditFiscalTotalGen.GetValueOrDefault();
                        totalSoldeFiscal += compte.SoldeFiscalTotalGen.GetValueOrDefault();
                        totalSoldeFiscalPMoins1 += compte.SoldeFiscalPMoins1TotalGen.GetValueOrDefault();
                        totalCumulDebitGestion += compte.CumulDebitGestionTotalGen.GetValueOrDefault();
                        totalCumulCreditGestion += compte.CumulCreditGestionTotalGen.GetValueOrDefault();
                        totalSoldeGestion += compte.SoldeGestionTotalGen.GetValueOrDefault();
                        totalSoldeGestionPMoins1 += compte.SoldeGestionPMoins1TotalGen.GetValueOrDefault();
                        totalEcartFiscalGestion += compte.EcartFiscalGestionTotalGen.GetValueOrDefault();
                        totalEcartFiscalGestionPMoins1 += compte.EcartFiscalGestionPMoins1TotalGen.GetValueOrDefault();
                    }
                }

                // The sums are published only after the loop finishes, so bound views never see a
                // partly accumulated total. Each assignment goes through the property setter and
                // the property store.
                this.TotalANCreditPSelection = totalANCredit;
                this.TotalANDebitPSelection = totalANDebit;
                this.TotalANSoldePSelection = totalANSolde;
                this.TotalMvtsDebitPSelection = totalMvtsDebit;
                this.TotalMvtsCreditPSelection = totalMvtsCredit;
                this.TotalCumulDebitPSelection = totalCumulDebit;
                this.TotalCumulCreditPSelection = totalCumulCredit;
                this.TotalSoldeDebitPSelection = totalSoldeCreditDebit;
                this.TotalSoldeCreditPSelection = totalSoldeCreditCredit;
                this.TotalSoldePSelection = totalSolde;
                this.TotalCumulDebitPPlus1Selection = totalCumulDebitPPlus1;
                this.TotalCumulCreditPPlus1Selection = totalCumulCreditPPlus1;
                this.TotalSoldeDebitPPlus1Selection = totalSoldeCreditDebitPPlus1;
                this.TotalSoldeCreditPPlus1Selection = totalSoldeCreditCreditPPlus1;
                this.TotalSoldePPlus1Selection = totalSoldePPlus1;
                this.TotalCumulDebitPMoins1Selection = totalCumulDebitPMoins1;
                this.TotalCumulCreditPMoins1Selection = totalCumulCreditPMoins1;
                this.TotalSoldeDebitPMoins1Selection = totalSoldeCreditDebitPMoins1;
                this.TotalSoldeCreditPMoins1Selection = totalSoldeCreditCreditPMoins1;
                this.TotalSoldePMoins1Selection = totalSoldePMoins1;
                this.TotalSoldePMoins2Selection = totalSoldePMoins2;
                this.TotalSoldePMoins3Selection = totalSoldePMoins3;
                this.TotalSoldePMoins4Selection = totalSoldePMoins4;
                this.TotalSoldePMoins5Selection = totalSoldePMoins5;
                this.TotalQuantite1Selection = totalQuantite1;
                this.TotalQuantite2Selection = totalQuantite2;
                this.TotalCumulDebitFiscalPSelection = totalCumulDebitFiscal;
                this.TotalCumulCreditFiscalPSelection = totalCumulCreditFiscal;
                this.TotalSoldeFiscalPSelection = totalSoldeFiscal;
                this.TotalSoldeFiscalPMoins1Selection = totalSoldeFiscalPMoins1;
                this.TotalCumulDebitGestionPSelection = totalCumulDebitGestion;
                this.TotalCumulCreditGestionPSelection = totalCumulCreditGestion;
                this.TotalSoldeGestionPSelection = totalSoldeGestion;
                this.TotalSoldeGestionPMoins1Selection = totalSoldeGestionPMoins1;
                this.TotalEcartFiscalGestionPSelection = totalEcartFiscalGestion;
                this.TotalEcartFiscalGestionPMoins1Selection = totalEcartFiscalGestionPMoins1;

                // The variations read back TotalSoldePPlus1Selection, TotalSoldePSelection,
                // TotalSoldePMoins1Selection and TotalSoldePMoins2Selection, which were just
                // assigned. Moving this block above the assignments would compute them from the
                // previous selection. The newer period is always passed first (P+1 against P, P
                // against P-1, P-1 against P-2), and every call uses TypeSoldeAttendu.Debiteur.
                this.TotalVarPPlus1PValSelection = ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.TotalSoldePPlus1Selection, this.TotalSoldePSelection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);
                this.TotalVarPPMoins1ValSelection = ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.TotalSoldePSelection, this.TotalSoldePMoins1Selection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);
                this.TotalVarPMoins1PMoins2ValSelection = ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.TotalSoldePMoins1Selection, this.TotalSoldePMoins2Selection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);

                // The percentage variations use the same three period pairs, the same argument
                // order and the same Debiteur type as the value variations above. They are written
                // to the VarPPlus1PPrcSelection, VarPPMoins1PrcSelection and
                // VarPMoins1PMoins2PrcSelection properties.
                this.VarPPlus1PPrcSelection = ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(this.TotalSoldePPlus1Selection, this.TotalSoldePSelection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);
                this.VarPPMoins1PrcSelection = ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(this.TotalSoldePSelection, this.TotalSoldePMoins1Selection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);
                this.VarPMoins1PMoins2PrcSelection = ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(this.TotalSoldePMoins1Selection, this.TotalSoldePMoins2Selection, Consultations.Enumerations.TypeSoldeAttendu.Debiteur);
            }
        }

        /// <summary>
        /// The command is enabled only when three conditions hold. The current account must be
        /// non-null, and that test comes first so the &amp;&amp; short-circuit prevents reading
        /// EstLigneSousTotal on null. The account must not be a subtotal row, with a null flag
        /// counted as false. And EstPossibleManipulerDocumentCompte must be true on the module.
        /// </summary>
        private static void AssocierDocumentCommandProperty_CanExecute(Object sender, global::Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = (e.EntityView.CurrentItem.Comptes.CurrentItem != null) && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault() &&
                e.EntityView.EstPossibleManipulerDocumentCompte;
        }
        /// <summary>
        /// The handler is static and reaches the module through e.EntityView. It does no checks of
        /// its own and relies on AssocierDocument to repeat the null checks.
        /// </summary>
        private static void AssocierDocumentCommandProperty_Execute(Object sender, global::Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            e.EntityView.AssocierDocument();
        }

        /// <summary>
        /// Attaches documents to the current account for the period returned by DonnerPeriodeId. It
        /// then records on the grid row whether that account now has at least one associated
        /// document.
        /// </summary>
        private void AssocierDocument()
        {
            // If the account collection is null or empty, or has no current item, the method
            // returns silently with no message.
            if (this.CurrentItem.Comptes != null && this.CurrentItem.Comptes.HasElement() && this.CurrentItem.Comptes.CurrentItem != null)
            {
                // Only the Update right allows association. Any other value of DroitAssociationDoc
                // shows the resource message MsgAssociationDocNonDispo and stops there.
                if (this.DroitAssociationDoc == Rights.RightType.Update)
                {
                    // If DonnerPeriodeId yields a null or empty Guid, nothing is attached and no
                    // message is shown, even though the right check passed.
                    Guid periodeId = DonnerPeriodeId();
                    if (!GuidHelper.IsNullOrEmpty(periodeId))
                    {
                        // The association is keyed by the folder id from the current
                        // EntreeComptaUIContext, the current account's CompteId and the period id.
                        // It passes the association type Compte, the ConsultationBalance caller,
                        // the flags true and false, cheminGedComptaGene and null as the last
                        // argument.
                        BusinessResult<List<GED.Document>> result = Common.GEDHelper.AssocierDocument(Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this).DossierId, this.CurrentItem.Comptes.CurrentItem.CompteId,
                            periodeId, GED.Enumerations.TypeAssociationDocument.Compte, GED.Enumerations.GEDModuleAppelant.ConsultationBalance, true, false, cheminGedComptaGene, null);

                        // When CheckBusinessResult rejects the result, the row's
                        // PossedeDocumentAssocie flag is left unchanged.
                        if (this.CheckBusinessResult(result))
                        {
                            // The flag follows the document list that comes back. A non-empty list
                            // sets it to true, while a null or empty list sets it to false, so a
                            // successful call returning no documents clears a flag that was
                            // previously true.
                            if (result.Value != null && result.Value.HasElement())
                            {
                                // The flag is written through SetValueWithoutEdit on
                                // CompteConsultationBalanceUIView rather than through the property
                                // setter.
                                this.CurrentItem.Comptes.CurrentItem.SetValueWithoutEdit<CompteConsultationBalanceUIView, Boolean?>(CompteConsultationBalanceUIView.PossedeDocumentAssocieProperty, true);
                            }
                            else
                            {
                                this.CurrentItem.Comptes.CurrentItem.SetValueWithoutEdit<CompteConsultationBalanceUIView, Boolean?>(CompteConsultationBalanceUIView.PossedeDocumentAssocieProperty, false);
                            }
                        }
                    }
                }
                else
                {
                    DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.MsgAssociationDocNonDispo"));
                }
            }
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// The command declares a dependency on CurrentItem.Comptes.CurrentPosition. This matches
        /// the CanExecute handler, which reads Comptes.CurrentItem and that item's
        /// EstLigneSousTotal.
        /// </summary>
        [Data.DependOn("CurrentItem.Comptes.CurrentPosition")]
        public ViewCommand AssocierDocumentCommand { get { return GetValue<ViewCommand>(AssocierDocumentCommandProperty); } }

        #endregion
    }
}
