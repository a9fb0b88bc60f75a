/*
 * Closes the generic helper over the third-party streaming contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class TiersStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ITiersStreamingService>
    {
    }
}
