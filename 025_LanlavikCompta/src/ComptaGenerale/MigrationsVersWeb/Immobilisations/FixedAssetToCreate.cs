/*
 * Input for creating a fixed asset: acquisition date and amount, account, label, property type,
 * VAT amount, optional quantity and attached documents.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Documents;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class FixedAssetToCreate
    {
        public DateTimeOffset AcquisitionDate { get; set; }

        public decimal AcquisitionAmount { get; set; }

        public string AccountNumber { get; set; }
                
        public string Label { get; set; }
                          
        public IEnumerable<Document> Documents { get; set; }

        public int PropertyType { get; set; }

        public decimal VATAmount { get; set; }

        /// <summary>
        /// The only optional value here; the amounts are not nullable and read as 0 when unset.
        /// </summary>
        public decimal? Quantity { get; set; }
    }
}
