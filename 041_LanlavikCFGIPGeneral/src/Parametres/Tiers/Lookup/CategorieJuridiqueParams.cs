/*
 * Lookup parameter with an optional TypeDenomination; null leaves it unspecified.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class CategorieJuridiqueParams
    {
        public TypeDenomination? TypeDenomination { get; set; }
    }
}
