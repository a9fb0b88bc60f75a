/*
 * Compares the general-ledger balance of fixed-asset account ranges with the fixed-asset module's
 * own balance, both supplied by the injected provider. CalculerEcartImmobilisations drives a
 * two-step progress gauge. It first sums the ledger balance over the given ranges for the
 * exercise's dossier and id. Only if that succeeds does it fetch the asset balance, and it then
 * stores both totals with their difference. Errors from each step are merged into one result,
 * while ControlerEcartImmobilisations simply returns the provider's ready-made totals.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System.Collections.Generic;
using System;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart
{
    public class ControleEcartImmobilisationsRules
    {
        private readonly IFournisseurTotauxControleEcartImmobilisations _fournisseur;
        private readonly Exercice _exercice;

        /// <summary>
        /// Exercice must not be null by the time a calculation runs, because its DossierId and Id
        /// are read to build the balance parameters.
        /// </summary>
        public ControleEcartImmobilisationsRules
            (Exercice exercice, IFournisseurTotauxControleEcartImmobilisations fournisseur)
        {
            _exercice = exercice;
            _fournisseur = fournisseur;
        }

        public BusinessResult<TotauxCtrlEcartImmo>
            ControlerEcartImmobilisations()
        {
            return _fournisseur.DonnerTotauxControleEcartImmobilisations();
        }

        public BusinessResult<TotauxCtrlEcartImmo>
            CalculerEcartImmobilisations(List<IntervalleDetail> listeIntervalleImmo)
        {
            var businessResult = new BusinessResult<TotauxCtrlEcartImmo>();
            var wait = new Lanlavik.Wait();
            // The gauge is sized for two steps, the ledger load and the asset load. It is stopped
            // in the finally block, so the dialog closes even when a step throws.
            wait.Start(Lanlavik.WaitDialogMode.Jauge, Lanlavik.WaitOptions.None, 2, string.Empty,
                ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.ControleEcart.ControleEcartImmobilisations.ChargementSoldeComptaGenerale"));

            try
            {
                var calculBalanceRes = CalculerBalanceComptaGenerale(listeIntervalleImmo);

                wait.ProgressOne();
                wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.ControleEcart.ControleEcartImmobilisations.ChargementSoldeImmobilisations");
                businessResult.Merge(calculBalanceRes);

                // Starts as an empty result so the variable is assigned when the ledger step
                // fails; its Value is then never read.
                var calculSoldeImmoRes = new BusinessResult<decimal>();
                if (businessResult.IsSuccess)
                {
                    calculSoldeImmoRes = CalculerSoldeImmobilisation();
                    businessResult.Merge(calculSoldeImmoRes);
                }

                if (businessResult.IsSuccess)
                {
                    // Value is filled only when both steps succeeded. Example: ledger 10,000 and
                    // assets 9,500 give TotalEcart 500, and a negative gap means the asset balance
                    // is the larger one.
                    businessResult.Value = new TotauxCtrlEcartImmo
                    {
                        TotalComptaGenerale = calculBalanceRes.Value,
                        TotalImmo = calculSoldeImmoRes.Value,
                        TotalEcart = calculBalanceRes.Value - calculSoldeImmoRes.Value
                    };
                }
            }
            finally
            {
                wait.Stop();
            }
            return businessResult;
        }

        private BusinessResult<decimal>
            CalculerBalanceComptaGenerale(List<IntervalleDetail> listeIntervalleImmo)
        {
            var businessResult = new BusinessResult<decimal>();
            var response =
                _fournisseur.CalculerBalanceComptaGenerale(DonnerParamCalculBalance(), DonnerListeInvervalCompte(listeIntervalleImmo));
            businessResult.Merge(response);

            // When the provider fails or returns no lines, the merged errors are passed on and
            // Value is not set here.
            if (response.IsSuccessAndNotNull)
            {
                // Zero-balance lines are removed from the provider's own collection before the
                // totals are taken.
                response.Value.RemoveWhere(x => x.SoldeMontant.Equals(decimal.Zero));

                var montantCorrigeCredit = response.Value.Where(x => x.TypeSoldeMontant.Equals(TypeSoldeAttendu.Credit)).Select(x => x.SoldeMontant).Sum();
                var montantCorrigeDebit = response.Value.Where(x => x.TypeSoldeMontant.Equals(TypeSoldeAttendu.Debit)).Select(x => x.SoldeMontant).Sum();

                // Net debit position: debit balances of 12,000 and credit balances of 500 give
                // 11,500. Lines whose TypeSoldeMontant is neither Debit nor Credit fall into
                // neither sum.
                businessResult.Value = montantCorrigeDebit - montantCorrigeCredit;
            }
            return businessResult;
        }

        /// <summary>
        /// Keeps only the start and end account of each range, in the same order; an empty list
        /// gives an empty list.
        /// </summary>
        private List<IntervalleDeCompte> DonnerListeInvervalCompte(List<IntervalleDetail> listeIntervalleImmo)
        {
            var result = new List<IntervalleDeCompte>();
            foreach (var intervalle in listeIntervalleImmo)
            {
                result.Add(new IntervalleDeCompte
                {
                    CompteDebut = intervalle.CompteDebut,
                    CompteFin = intervalle.CompteFin
                });
            }
            return result;
        }

        private ParamCalculCptBalance
            DonnerParamCalculBalance()
        {
            // Asks for the balance in Etat mode over the whole exercise, with no end date and
            // without quantities.
            return new ParamCalculCptBalance
            {
                CalculerQte = false,
                DateFin = null,
                DossierId = _exercice.DossierId,
                ExerciceId = _exercice.Id,
                ModeCalcul = ModeCalculCptBalance.Etat
            };
        }

        private BusinessResult<decimal>
            CalculerSoldeImmobilisation()
        {
            return _fournisseur.CalculerSoldeImmobilisation();
        }
    }
}
