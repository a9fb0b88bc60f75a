/*
 * Picks between the Montant and Solde readings of imported balances.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeBalanceV1
    {
        Montant = 0,
        Solde = 1
    }
}
