/*
 * Closes the generic service helper over the company contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class EntrepriseServiceProxy : ServiceModel.ServiceProviderHelper<IEntrepriseService>
    {
    }
}
