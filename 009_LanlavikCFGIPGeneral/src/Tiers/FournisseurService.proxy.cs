/*
 * Closes the generic service helper over the supplier contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class FournisseurServiceProxy : ServiceModel.ServiceProviderHelper<IFournisseurService>
    {
    }
}
