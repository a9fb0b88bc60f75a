/*
 * Carries a single EnumRoleTiers value naming the chosen tiers role.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    public class ChoixRoleTiersUI
    {
        public EnumRoleTiers RoleTiers {  get; set; }
    }
}
