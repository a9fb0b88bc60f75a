/*
 * Supplies the fixed-asset gap totals for an exercise by asking the native side through
 * ImmosInteropUIServiceSender, keyed on the exercise's Code. It copies the three totals into a
 * TotauxCtrlEcartImmo. The ledger balance and fixed-asset balance calculations are not offered by
 * this provider and throw NotSupportedException.
 */
using Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop
{
    public class FournisseurTotauxControleEcartImmobilisationsInterop : IFournisseurTotauxControleEcartImmobilisations
    {
        private readonly Exercice _exercice;

        public FournisseurTotauxControleEcartImmobilisationsInterop(Exercice exercice)
        {
            this._exercice = exercice;
        }

        public BusinessResult<TotauxCtrlEcartImmo> DonnerTotauxControleEcartImmobilisations()
        {
            BusinessResult<TotauxCtrlEcartImmo> businessResult = new BusinessResult<TotauxCtrlEcartImmo>();

            // The using block disposes the sender once the totals have been read.
            using (ImmosInteropUIServiceSender client = new ImmosInteropUIServiceSender())
            {
                TotauxCtrlEcartImmoInterop bruteResult = client.RecupererTotauxControleEcartImmobilisation(_exercice.Code);
                // When nothing comes back, the result carries neither a value nor a violation, so
                // callers see success with an empty Value.
                if (bruteResult != null)
                {
                    businessResult.Value = new TotauxCtrlEcartImmo()
                    {
                        TotalComptaGenerale = bruteResult.TotalComptaGenerale,
                        TotalImmo = bruteResult.TotalImmo,
                        TotalEcart = bruteResult.TotalEcart
                    };
                }
            }

            return businessResult;
        }

        public BusinessResult<List<ResultatCalculCptBalance>> CalculerBalanceComptaGenerale(ParamCalculCptBalance paramCalculBalance, List<IntervalleDeCompte> listeIntervalleDeCpt)
        {
            // Callers that need a ledger balance must use the non-interop provider; this one
            // always throws.
            throw new NotSupportedException();
        }

        public BusinessResult<decimal> CalculerSoldeImmobilisation()
        {
            throw new NotSupportedException();
        }
    }
}
