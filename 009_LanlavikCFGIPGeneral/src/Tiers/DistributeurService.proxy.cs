/*
 * Closes the generic service helper over the distributor contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class DistributeurServiceProxy : ServiceModel.ServiceProviderHelper<IDistributeurService>
    {
    }
}
