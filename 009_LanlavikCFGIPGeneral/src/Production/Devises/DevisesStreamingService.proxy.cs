/*
 * Closes the generic helper over the currency streaming contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Production.Devises
{
    public class DevisesStreamingServiceProxy : ServiceModel.ServiceProviderHelper<Production.Devises.IDevisesStreamingService>
    {
    }
}
