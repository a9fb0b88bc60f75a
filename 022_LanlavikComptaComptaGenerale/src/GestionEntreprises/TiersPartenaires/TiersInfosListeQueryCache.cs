/*
 * Key for the tier list query cache. The provider matches cached queries on role, code, name,
 * postal code, commune and telephone.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    public class TiersInfosListeQueryCache
    {
		public EnumRoleTiers RoleTiers { get; set; }
		public string Code { get; set; }
		public string Nom { get; set; }
		public string CodePostal { get; set; }
		public string Commune { get; set; }
		public string Telephone { get; set; }
		public bool AfficherTiersMasques { get; set; }
	}
}
