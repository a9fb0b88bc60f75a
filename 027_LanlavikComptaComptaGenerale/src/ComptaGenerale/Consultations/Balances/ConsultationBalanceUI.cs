/*
 * Packages a balance consultation result: a keyed container with per-account rows in Comptes and,
 * in Resultats, six overall results for the fiscal, management and analytic views at P and P-1.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Résultat d'une consultation de balance comptable.
    /// </summary>
    public class ConsultationBalanceUI
    {
        [Key]
        public Guid Key { get; set; }

        public ResultatConsultationBalanceUI Resultats { get; set; }

        public List<CompteConsultationBalanceUI> Comptes { get; set; }
    }

    public class ResultatConsultationBalanceUI
    {
        [Key]
        public Guid Key { get; set; }
        /// <summary>
        /// These are non-nullable decimals, so a result that was not computed reads as 0, unlike
        /// the nullable account amounts.
        /// </summary>
        public decimal ResultatFiscalP { get; set; }
        public decimal ResultatFiscalPMoins1 { get; set; }
        public decimal ResultatGestionP { get; set; }
        public decimal ResultatGestionPMoins1 { get; set; }
        public decimal ResultatAnalytiqueP { get; set; }
        public decimal ResultatAnalytiquePMoins1 { get; set; }
    }
}
