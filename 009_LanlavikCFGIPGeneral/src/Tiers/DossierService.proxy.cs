/*
 * Closes the generic service helper over the file contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class DossierServiceProxy : ServiceModel.ServiceProviderHelper<IDossierService>
    {
    }
}
