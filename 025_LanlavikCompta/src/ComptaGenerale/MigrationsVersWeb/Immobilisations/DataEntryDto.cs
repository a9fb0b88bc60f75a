/*
 * Describes an accounting entry for a fixed asset. DataEntryDto holds the header (asset account,
 * label, date and assignment flag) and a list of EntryDetailsDto lines. Each line carries an
 * account, an optional debit or credit, a label and a quantity.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class EntryDetailsDto
    {
        public string AccountNumber { get; set; }
        public decimal? CreditAmount { get; set; }
        public decimal? DebitAmount { get; set; }
        public string MovementLabel { get; set; }
        public decimal? Quantity { get; set; }
    }

    public class DataEntryDto
    {
        public string AccountFixedAsset { get; set; }
        public string EntryLabel { get; set; }
        public DateTimeOffset EntryDate { get; set; }
        public bool IsAssignement { get; set; }
        public List<EntryDetailsDto> Details { get; set; }
    }
}
