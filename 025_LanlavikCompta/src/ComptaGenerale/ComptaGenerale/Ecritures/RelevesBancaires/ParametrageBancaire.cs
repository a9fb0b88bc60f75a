/*
 * Gathers a ledger account and a bank account, both ids optional, with the bank identifiers held
 * as plain strings: IBAN, account number, branch code and bank code.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	public class ParametrageBancaire
	{
        public System.Nullable<System.Guid> CompteId { get; set; }

        public string NumeroCompteComptable { get; set; }

        public System.Nullable<System.Guid> CompteBancaireId { get; set; }

        public string Iban { get; set; }

        public string NumeroCompteBancaire { get; set; }

        public string CodeGuichet { get; set; }

        public string CodeBanque { get; set; }
    }
}
