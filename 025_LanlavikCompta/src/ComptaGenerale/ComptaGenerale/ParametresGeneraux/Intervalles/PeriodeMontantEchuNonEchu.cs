/*
 * Names due and not-due amounts for periods P1 to P5, implicitly valued 0 to 9 in declaration
 * order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Enumération PeriodeMontantEchuNonEchu (valeurs nommées par le code).
    /// </summary>
    public enum PeriodeMontantEchuNonEchu
    {
        MontantEchuP1,
        MontantEchuP2,
        MontantEchuP3,
        MontantEchuP4,
        MontantEchuP5,
        /// <summary>
        /// Value 5, so each not-due member is its due twin plus five.
        /// </summary>
        MontantNonEchuP1,
        MontantNonEchuP2,
        MontantNonEchuP3,
        MontantNonEchuP4,
        MontantNonEchuP5
    }
}
