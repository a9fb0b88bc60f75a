/*
 * Closes the generic service helper over the partner contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    public class PartenaireServiceProxy : ServiceModel.ServiceProviderHelper<IPartenaireService>
    {
    }
}
