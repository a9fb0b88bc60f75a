/*
 * Closes the generic service helper over the contact contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class ContactServiceProxy : ServiceModel.ServiceProviderHelper<IContactService>
    {
    }
}
