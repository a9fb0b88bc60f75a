/*
 * Kind of parameterised import: journal, balance, chart of accounts or Coftw, numbered 0 to 3.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeInterfaceParametrableV1
    {
        Journal = 0,
        Balance = 1,
        PlanComptable = 2,
        Coftw = 3
    }
}
