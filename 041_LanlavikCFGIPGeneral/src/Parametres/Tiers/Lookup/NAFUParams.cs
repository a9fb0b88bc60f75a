/*
 * Lookup parameter object holding a single CategorieRevenus string, null by default.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class NAFUParams
    {
        public string CategorieRevenus { get; set; }
    }
}
