/*
 * Declaration parameters extended with an optional VAT id, rate and discrepancy filter.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class ParametreDeclarationTVACodeTauxEcart : ParametreDeclarationTVA
    {
        public Guid? TvaId { get; set; }
        public decimal? TauxTva { get; set; }
        public bool? EstAvecEcart { get; set; }
    }
}
