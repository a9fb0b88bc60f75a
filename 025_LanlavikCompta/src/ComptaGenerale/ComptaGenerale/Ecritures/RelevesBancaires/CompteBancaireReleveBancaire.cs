/*
 * Pairs a bank account id with its label and ledger account number, and carries no serialization
 * attributes.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class CompteBancaireReleveBancaire
    {
        [Lanlavik.Data.Key]
        public Guid CompteBancaireId { get; set; }

        public string Libelle { get; set; }

        public string NumeroCompteComptable { get; set; }
    }
}
