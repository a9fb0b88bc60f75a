/*
 * Partner filter with no DataContract. EstPartenairesActifs is a plain bool, so it is never unset
 * and defaults to false.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using System;

    public class FiltrePartenaire
    {
        public TypePartenaire? TypePartenaire { get; set; }
        public String Nom { get; set; }
        public String Telephone { get; set; }
        public String CPVille { get; set; }
        public bool EstPartenairesActifs { get; set; }
    }
}
