/*
 * Closes the generic helper over the address-update streaming contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class MAJAdresseServiceProxy : ServiceModel.ServiceProviderHelper<IMAJAdresseStreamingService>
    {
    }
}
