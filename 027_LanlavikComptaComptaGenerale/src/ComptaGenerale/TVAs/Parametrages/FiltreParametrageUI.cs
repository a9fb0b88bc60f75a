/*
 * Wraps the VAT code filter; FiltreCodeTVA is null until assigned.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class FiltreParametrageUI
    {
        public FiltreCodeTVAUI FiltreCodeTVA { get; set; }
    }
}
