/*
 * Supplies a distributor entity, wrapped in a business result, and takes no arguments.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur
{
    public interface IFournisseurDistributeur
    {
        BusinessResult<CFGIP.General.Tiers.Distributeur> DonnerDistributeur();
    }
}
