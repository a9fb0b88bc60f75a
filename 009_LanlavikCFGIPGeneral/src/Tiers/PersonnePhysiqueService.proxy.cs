/*
 * Closes the generic service helper over the natural-person contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class PersonnePhysiqueServiceProxy : ServiceModel.ServiceProviderHelper<IPersonnePhysiqueService>
    {
    }
}
