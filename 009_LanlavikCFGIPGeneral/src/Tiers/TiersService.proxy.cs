/*
 * Closes the generic service helper over the third-party contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class TiersServiceProxy : ServiceModel.ServiceProviderHelper<ITiersService>
    {
    }
}
