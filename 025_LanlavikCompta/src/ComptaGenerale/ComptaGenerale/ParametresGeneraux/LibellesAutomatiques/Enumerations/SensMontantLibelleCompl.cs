/*
 * Lists eight amount directions for a complementary label, implicitly valued 0
 * (ImputationTVACreditImputationTVADebit) to 7 (Inchange); reordering members shifts their numeric
 * values.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Sens des montants d'un libellé complémentaire.
    /// </summary>
    public enum SensMontantLibelleCompl
    {
        ImputationTVACreditImputationTVADebit,
        ImputationTVADebitImputationTVACredit,
        Credit,
        Debit,
        ImputationHTDebitImputationHTCredit,
        Auto,
        Differents,
        Inchange
    }
}
