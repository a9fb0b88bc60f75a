using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Cumuls échus et non échus d'un compte de tiers, par période (P1 à P5), pour l'édition du suivi des tiers.
    /// </summary>
    public class CompteMontantEchuNonEchu
    {
        public decimal MontantTotalEchu { get; set; }
        public decimal MontantTotalNonEchu { get; set; }
        public decimal MontantEchuP1 { get; set; }
        public decimal MontantEchuP2 { get; set; }
        public decimal MontantEchuP3 { get; set; }
        public decimal MontantEchuP4 { get; set; }
        public decimal MontantEchuP5 { get; set; }
        public decimal MontantNonEchuP1 { get; set; }
        public decimal MontantNonEchuP2 { get; set; }
        public decimal MontantNonEchuP3 { get; set; }
        public decimal MontantNonEchuP4 { get; set; }
        public decimal MontantNonEchuP5 { get; set; }
    }
}
