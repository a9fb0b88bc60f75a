/*
 * Closes the generic helper over the third-party logo streaming contract, adding nothing.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class TiersLogoStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ITiersLogoStreamingService>
    {
    }
}
