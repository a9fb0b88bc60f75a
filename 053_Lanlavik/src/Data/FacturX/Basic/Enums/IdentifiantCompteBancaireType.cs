/*
 * Two bank account identifier kinds, IBAN or Proprietaire, valued 0 and 1.
 */
namespace Lanlavik.Data.FacturX.Basic.Enums
{
    public enum IdentifiantCompteBancaireType
    {
        IBAN,
        Proprietaire
    }

}
