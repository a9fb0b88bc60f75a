/*
 * Input for repaying one loan installment: the loan, the installment, a date, the loan account and
 * nullable total, capital, interest, insurance and fee amounts. The total is stored as given and
 * is not checked against the parts.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	public class RemboursementEmpruntVisuel
	{
        #region Proprietes métier
        public Emprunt Emprunt { get; set; }
        public EcheanceEmprunt EcheanceARembourser { get; set; }
        public DateTime DateRemboursement { get; set; }
        public decimal? MontantTotalRembourse { get; set; }
        public decimal? MontantCapitalRembourse { get; set; }
        public decimal? MontantInteretRembourse { get; set; }
        public decimal? MontantAssuranceRembourse { get; set; }
        public decimal? MontantFraisRembourse { get; set; }
        public CompteEmprunt CptEmprunt { get; set; }
        #endregion

        public string CompteComptable { get; set; }
	}
}
