/*
 * Describes one movement line of a lettrage difference: the account code and Guid, debit and
 * credit in base and in foreign currency, a currency id, a short line index, a label, an invoice
 * number, an optional rate and a Guid key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class EcartLettrageMvtUI
    {
        public string CompteCode { get; set; }

        public Guid CompteId { get; set; }

        public decimal? Credit { get; set; }

        public decimal? CreditDevise { get; set; }

        public decimal? Debit { get; set; }

        public decimal? DebitDevise { get; set; }

        public string DeviseId { get; set; }

        public short IndexMvt { get; set; }

        [Data.Key]
        public Guid Key { get; set; }

        public string LibelleMvt { get; set; }

        public string NumeroFacture { get; set; }

        public decimal? TauxChange { get; set; }
    }
}
