/*
 * Closes the generic service helper over the cooperator contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class CooperateurServiceProxy : ServiceModel.ServiceProviderHelper<ICooperateurService>
    {
    }
}
