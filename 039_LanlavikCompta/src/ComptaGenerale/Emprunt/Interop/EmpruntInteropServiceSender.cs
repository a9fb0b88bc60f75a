/*
 * Builds a per-account table of loan amounts in a round trip with the native side.
 * TransfererPourLiasse first sends a container holding only the exercise code and the default
 * currency, then deserializes the reply over it. The reply's ListeComptes gives the account
 * ranges, and its Items are the rows to fill. The method then loads loan accounts, preferences,
 * computed charges and per-exercise installment totals. For each loan whose account falls in a
 * returned range, it adds amounts into an 80-slot Montants row keyed by account number, and
 * finally sends the filled container back. All lookups go through one lazily created
 * ObjectContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    public class EmpruntInteropServiceSender : CONativeObjectBase
    {
        #region Proprietes

        private ComponentModel.ObjectContext _context;

        /// <summary>
        /// The ObjectContext is created on first use and then reused, so every InstanceFor lookup
        /// in this sender works on the same context.
        /// </summary>
        private ComponentModel.ObjectContext Context
        {
            get
            {
                if (this._context == null)
                {
                    this._context = new ComponentModel.ObjectContext(null);
                }
                return this._context;
            }
        }

        #endregion Proprietes

        #region constructeurs

        public EmpruntInteropServiceSender()
            : base("TEmpruntInteropServiceReceiver")
        {

        }

        #endregion constructeurs

        #region Gestion du récepteur (de Delphi)

        /// <summary>
        /// This sends a command with an empty argument string and returns the native reply.
        /// brDelphi receives the result of that call.
        /// </summary>
        public string ObtenirLibelleLiasse(out BusinessResult brDelphi)
        {
            return ExecuteToNativeWorld("ObtenirLibelleLiasse", string.Empty, out brDelphi);
        }

        /// <summary>
        /// The method returns the number of account rows sent, or 0 when a step fails, with br
        /// describing the failure. exercice must not be null. dossierId is used only for the
        /// exercise-dates query; the other loads read the current dossier from the context.
        /// </summary>
        public int TransfererPourLiasse(Guid dossierId, Exercice exercice, DateTime dateFin, out BusinessResult br)
        {
            // The rounding precision is read once here and then applied to each echeance amount
            // before it is added to a row.
            int nombreDecimLigne = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

            BusinessResult<Devise> devise = this.Context.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
            // A failed read or a missing default currency stops the method before anything is
            // sent. The caller gets the currency result as br.
            if (!devise.IsSuccess || devise.Value == null)
            {
                br = devise;
                return 0;
            }

            // Items and ListeComptes are sent empty. The deserialization below replaces this
            // container with the native side's version.
            TransfertLiasseInteropCollectionContainerEmprunt container = new TransfertLiasseInteropCollectionContainerEmprunt();
            container.Exercice = exercice.Code;
            container.Devise = devise.Value.Id;
            container.Items = new List<TransfertLiasseInteropEmprunt>();
            container.ListeComptes = new List<TransfertLiasseInteropEmpruntCompte>();

            string serializedContainer = SoapFormater.Serialize(container);
            var serializedResult = ExecuteToNativeWorld("TransfererComptesPourLiasse", serializedContainer, out br);
            if (br.HasViolations())
            {
                return 0;
            }

            // The reply overwrites the local container. Any rows already in its Items are added to
            // by the account-number lookup below, rather than duplicated.
            SoapFormater.DeserializeString(serializedResult, out container);

            BusinessResult brComptes;
            // EtendueComplete loads every loan account of the current dossier. Its result is
            // merged into br, so earlier warnings are kept.
            List<CompteEmprunt> listeComptes = ServiceProviderHelper<ICompteEmpruntService>.Instance.ChargerListeCompteEmprunt(EnumCriteresEtendueCompteEmprunt.EtendueComplete, this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, out brComptes);
            br.Merge(brComptes);
            if (br.IsSuccess)
            {
                // The preference value loaded here is passed unchanged into the charge
                // computation.
                var syntheseEmpruntPreferenceResult = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
                br.Merge(syntheseEmpruntPreferenceResult);
                if (br.IsSuccess)
                {
                    List<Emprunt> listeEmprunts;
                    List<DonneesCalculeesEmpruntConsultationEmprunt> donneesCalculees;
                    // The same range, from exercise start to dateFin, is passed for both date
                    // pairs. Through its out parameters the call fills the loan list and the
                    // per-loan computed data used in the loop.
                    br.Merge(ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesPassageEcritures(
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                               exercice.Id,
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                               this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                               syntheseEmpruntPreferenceResult.Value,
                               exercice.DtDeb,
                               dateFin,
                               exercice.DtDeb,
                               dateFin,
                               false,
                               false,
                               out listeEmprunts,
                               out donneesCalculees,
                               null,
                               EnumStadeRemboursementEmprunt.Tous));

                    // br still holds every merged violation when it is returned.
                    if (br.HasViolations())
                    {
                        return 0;
                    }

                    var exercices = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                            .ObtenirDatesDebutExercicesNMoins3ANPlus10(dossierId, exercice, dateFin);

                    // A fresh BusinessResult replaces br here, so only the exercise-dates failure
                    // is reported and earlier merged messages are dropped.
                    if (!exercices.IsSuccess)
                    {
                        br = new BusinessResult();
                        br.Merge(exercices);
                        return 0;
                    }

                    // The out parameter overwrites br rather than merging into it, so from here on
                    // br reflects only this call. The dossier id here comes from the UI context,
                    // not from ContextDossierCourant.
                    var cumuls = ServiceProviderHelper<IEmpruntService>.Instance
                        .ObtenirCumulsEcheancesParExercice(
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        exercices.Value,
                        out br);

                    if (br.HasViolations())
                    {
                        return 0;
                    }

                    foreach (Emprunt emprunt in listeEmprunts)
                    {
                        // The loan is matched to its account through Description.CompteEmpruntId.
                        CompteEmprunt compteEmprunt = listeComptes.Find(delegate(CompteEmprunt cpt) { return GuidHelper.IsEqual(cpt.Id, emprunt.Description.CompteEmpruntId); });
                        // This takes the first returned range (CompteDebut to CompteFin) that
                        // contains the account number. A loan whose account is in no range adds
                        // nothing to the table.
                        TransfertLiasseInteropEmpruntCompte compteParam = container.ListeComptes.Where(compteParametrage => IntervalleRules.TesterAppartenanceCompteAIntervalle(compteParametrage.CompteDebut, compteParametrage.CompteFin, compteEmprunt.CaracteristiqueCompteEmprunt.Compte)).FirstOrDefault();
                        if (compteParam != null)
                        {
                            // Rows are keyed by account number with ordinal equality, so loans
                            // that share an account add into the same row.
                            TransfertLiasseInteropEmprunt ligneCompteEmprunt = container.Items.Where(ligneCompte => string.Equals(ligneCompte.NumeroCompte, compteEmprunt.CaracteristiqueCompteEmprunt.Compte)).FirstOrDefault();
                            if (ligneCompteEmprunt == null)
                            {
                                ligneCompteEmprunt = new TransfertLiasseInteropEmprunt();
                                ligneCompteEmprunt.NumeroCompte = compteEmprunt.CaracteristiqueCompteEmprunt.Compte;
                                // The array has 80 slots: slots 0 to 15 hold single totals, and 16
                                // to 79 hold four values for each of the 16 columns. For example,
                                // column 15 fills slots 76 to 79.
                                ligneCompteEmprunt.Montants = new decimal[4 + 19 * 4];
                                container.Items.Add(ligneCompteEmprunt);
                            }

                            // If a loan has no computed data, the capital and echeance slots below
                            // are skipped, but the installment totals further down are still
                            // added.
                            DonneesCalculeesEmpruntConsultationEmprunt rowEmprunt = donneesCalculees.Find(delegate(DonneesCalculeesEmpruntConsultationEmprunt d) { return GuidHelper.IsEqual(d.Id, emprunt.Id); });

                            if (rowEmprunt != null)
                            {
                                // EstEmpruntMoins1An decides which block receives the same three
                                // capital amounts: slots 1 to 3 when true, slots 4 to 6 otherwise.
                                // These capital amounts are added without rounding.
                                if (EmpruntRules.EstEmpruntMoins1An(emprunt))
                                {
                                    ligneCompteEmprunt.Montants[1] += rowEmprunt.MontantCapitalMoins1An;
                                    ligneCompteEmprunt.Montants[2] += rowEmprunt.MontantCapital1A5ans;
                                    ligneCompteEmprunt.Montants[3] += rowEmprunt.MontantCapitalPlus5Ans;
                                }
                                else
                                {
                                    ligneCompteEmprunt.Montants[4] += rowEmprunt.MontantCapitalMoins1An;
                                    ligneCompteEmprunt.Montants[5] += rowEmprunt.MontantCapital1A5ans;
                                    ligneCompteEmprunt.Montants[6] += rowEmprunt.MontantCapitalPlus5Ans;
                                }
                                // Each amount is rounded to nombreDecimLigne before it is added. A
                                // row total is therefore the sum of per-loan rounded values.
                                ligneCompteEmprunt.Montants[7] += rowEmprunt.ValeursModuleEmprunt.MontantNouveauxFinancements.ArrondirMontant(nombreDecimLigne);
                                ligneCompteEmprunt.Montants[8] += rowEmprunt.EcheancesRealisees.MontantCapital.ArrondirMontant(nombreDecimLigne);
                                ligneCompteEmprunt.Montants[9] += rowEmprunt.EcheancesRetard.MontantCapital.ArrondirMontant(nombreDecimLigne);
                                ligneCompteEmprunt.Montants[12] += rowEmprunt.EcheancesRealisees.MontantInterets.ArrondirMontant(nombreDecimLigne);
                                ligneCompteEmprunt.Montants[13] += rowEmprunt.EcheancesRealisees.MontantAssurances.ArrondirMontant(nombreDecimLigne);
                                ligneCompteEmprunt.Montants[15] += rowEmprunt.EcheancesRealisees.MontantAutresFrais.ArrondirMontant(nombreDecimLigne);
                            }

                            // The per-exercise totals for this loan are matched by IdEmprunt. They
                            // are read as a table of four rows with at least 16 columns.
                            TransfertLiasseEmprunt cumulExercice = cumuls.Find(delegate(TransfertLiasseEmprunt emp) { return GuidHelper.IsEqual(emp.IdEmprunt, emprunt.Id); });

                            decimal totalCapitalEcheancesExercice = 0;
                            decimal totalFondRoulementEcheancesExercice = 0;
                            decimal totalDeficitEcheancesExercice = 0;

                            // Columns 5 to 15, eleven in all, of rows 1, 2 and 3 are summed. The
                            // three sums go to slots 10, 11 and 14.
                            for (int i = 5; i <= 15; i++)
                            {
                                totalCapitalEcheancesExercice += cumulExercice.CumulsEcheancesExercice[1][i];
                                totalFondRoulementEcheancesExercice += cumulExercice.CumulsEcheancesExercice[2][i];
                                totalDeficitEcheancesExercice += cumulExercice.CumulsEcheancesExercice[3][i];
                            }

                            ligneCompteEmprunt.Montants[10] += totalCapitalEcheancesExercice;
                            ligneCompteEmprunt.Montants[11] += totalFondRoulementEcheancesExercice;
                            ligneCompteEmprunt.Montants[14] += totalDeficitEcheancesExercice;

                            // Row r of column i goes to slot 16 + i*4 + r. For example, column 2
                            // of row 3 lands in slot 16 + 8 + 3 = 27.
                            for (int i = 0; i <= 15; i++)
                            {
                                ligneCompteEmprunt.Montants[16 + i * 4] += cumulExercice.CumulsEcheancesExercice[0][i];
                                ligneCompteEmprunt.Montants[17 + i * 4] += cumulExercice.CumulsEcheancesExercice[1][i];
                                ligneCompteEmprunt.Montants[18 + i * 4] += cumulExercice.CumulsEcheancesExercice[2][i];
                                ligneCompteEmprunt.Montants[19 + i * 4] += cumulExercice.CumulsEcheancesExercice[3][i];
                            }
                        }
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            // Runs only when the loan and preference loads succeeded; br then holds only this final
            // call's result.
            var serializedContainerRetour = SoapFormater.Serialize(container);
            ExecuteToNativeWorld("TransfererPourLiasse", serializedContainerRetour, out br);
            // The row count is returned even when the final send reported violations, so the
            // caller must check br as well.
            return container.Items.Count;
        }

        #endregion Gestion du récepteur (de Delphi)
    }
}
