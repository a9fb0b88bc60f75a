/*
 * Top-level VAT settings holder wrapping a CodeTVAUI, which is null until assigned.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class ParametrageTVAUI
    {
        public CodeTVAUI CodeTVA { get; set; }
    }
}
