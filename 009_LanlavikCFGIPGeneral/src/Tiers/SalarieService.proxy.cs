/*
 * Closes the generic service helper over the employee contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class SalarieServiceProxy : ServiceModel.ServiceProviderHelper<ISalarieService>
    {
    }
}
