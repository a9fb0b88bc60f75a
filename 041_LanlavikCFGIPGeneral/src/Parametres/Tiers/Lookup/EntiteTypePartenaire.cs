/*
 * Entity whose only member, a nullable TypePartenaire, is marked as key.
 */
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class EntiteTypePartenaire
	{
        [Key]
        public TypePartenaire? TypePartenaire { get; set; }
    }
}
